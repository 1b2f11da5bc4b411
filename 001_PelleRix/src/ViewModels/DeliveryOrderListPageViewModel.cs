/*
 * A view model for a page that lists delivery orders handed to it through navigation and sends the
 * chosen one back to the previous page under the "selectedOrder" key. On navigating to the page,
 * it resolves the routine, applies configuration, translates the column headers, adds client UI
 * and loads the orders. On navigated to, it preselects the first order when a hardware keyboard is
 * in use, then activates itself. Activate and Deactivate attach and detach its key, scan and
 * go-back handlers on shared singleton instances. An order whose "locked" value is "1" or "true",
 * and whose "lockedby" differs from the logged-in full name, cannot be chosen; the name of whoever
 * locked it is shown instead.
 */
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class DeliveryOrderListPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;

        /// <summary>
        /// The setter also drives ShowLockedBy, so assigning an empty or whitespace-only string
        /// hides the locked-by label and any other text shows it.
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

        private bool _showLockedBy = false;
        public bool ShowLockedBy
        {
            get { return _showLockedBy; }
            set { SetProperty(ref _showLockedBy, value); }
        }

        /// <summary>
        /// These initial widths (25, 0, 60, 15, 0, 0 across the six columns) match
        /// SetDefaultConfig, which reassigns them on every ApplyConfig before config overrides are
        /// read.
        /// </summary>
        private GridLength _ordernoColumnWidth = Extensions.GetGridLength(25);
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

        private GridLength _customernoColumnWidth = Extensions.GetGridLength(0);
        public GridLength CustomernoColumnWidth
        {
            get { return _customernoColumnWidth; }
            set { SetProperty(ref _customernoColumnWidth, value); }
        }

        private string _customernoColumnHeader;
        public string CustomernoColumnHeader
        {
            get { return _customernoColumnHeader; }
            set { SetProperty(ref _customernoColumnHeader, value); }
        }

        private GridLength _customernameColumnWidth = Extensions.GetGridLength(60);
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

        private GridLength _orderlinesColumnWidth = Extensions.GetGridLength(15);
        public GridLength OrderlinesColumnWidth
        {
            get { return _orderlinesColumnWidth; }
            set { SetProperty(ref _orderlinesColumnWidth, value); }
        }

        private string _orderlinesColumnHeader;
        public string OrderlinesColumnHeader
        {
            get { return _orderlinesColumnHeader; }
            set { SetProperty(ref _orderlinesColumnHeader, value); }
        }

        private GridLength _packagesColumnWidth = Extensions.GetGridLength(0);
        public GridLength PackagesColumnWidth
        {
            get { return _packagesColumnWidth; }
            set { SetProperty(ref _packagesColumnWidth, value); }
        }

        private string _packagesColumnHeader;
        public string PackagesColumnHeader
        {
            get { return _packagesColumnHeader; }
            set { SetProperty(ref _packagesColumnHeader, value); }
        }

        private GridLength _weightColumnWidth = Extensions.GetGridLength(0);
        public GridLength WeightColumnWidth
        {
            get { return _weightColumnWidth; }
            set { SetProperty(ref _weightColumnWidth, value); }
        }

        private string _weightColumnHeader;
        public string WeightColumnHeader
        {
            get { return _weightColumnHeader; }
            set { SetProperty(ref _weightColumnHeader, value); }
        }

        /// <summary>
        /// Holds one of the dictionaries from Orders, not a copy; KeyDown finds its position with
        /// Orders.IndexOf to move up or down.
        /// </summary>
        private ObservableDictionary<string, object> _selectedOrder;
        public ObservableDictionary<string, object> SelectedOrder
        {
            get { return _selectedOrder; }
            set { SetProperty(ref _selectedOrder, value); }
        }

        /// <summary>
        /// The whole collection is replaced from the "orders" navigation parameter in
        /// OnNavigatingTo rather than filled item by item.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _orders = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Orders
        {
            get { return _orders; }
            set { SetProperty(ref _orders, value); }
        }

        public DeliveryOrderListPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, 
            IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) 
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;

            // Routine keys every configService.GetSetting lookup and the client UI name;
            // OnNavigatingTo may replace it with the session's current routine.
            Routine = "delivery";
            Screen = "delivery";
        }

        #region Commands

        public BxCommand GoBackCommand
        {
            get { return new BxCommand(timeService, GoBack); }
        }

        /// <summary>
        /// A new command instance is created on each read of the property; the tapped row's
        /// dictionary arrives as the parameter.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get { return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped); }
        }

        /// <summary>
        /// Assigns the tapped item only when it differs from the current selection, but still calls
        /// SelectOrder for a non-null selection, so tapping the already selected row confirms it.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedOrder)
                    SelectedOrder = item;

                if (SelectedOrder != null)
                    SelectOrder();
            }
            catch (Exception ex)
            {
                // Errors surface as an alert; the last argument is true unless the system "sounds"
                // setting is exactly "false", a pattern repeated in every catch here.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        #endregion

        /// <summary>
        /// With ShowLock on, the lock is read case-insensitively: "TRUE" becomes "true" and blocks,
        /// while "yes" or "0" does not. A lock held by the current user's own full name does not
        /// block. When blocked, an alert names the locker and no navigation happens; otherwise the
        /// page goes back carrying the selection.
        /// </summary>
        public void SelectOrder()
        {
            if (ShowLock)
            {
                // A missing "locked" entry becomes "" and counts as unlocked.
                var locked = (Extensions.Get(SelectedOrder, "locked") ?? "").ToLower();
                if (locked == "1" || locked == "true")
                {
                    if (CurrentSession.Instance.LoginSettings.FullName != Extensions.Get(SelectedOrder, "lockedby"))
                    {
                        var lockedBy = GetLockedBy(SelectedOrder);
                        deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Locked"), Text("Cannot open order, it is locked by") + " " + lockedBy, "OK", configService.GetSetting("system", "sounds") != "false"); });
                        return;
                    }
                }
            }

            var parameters = new NavigationParameters();
            parameters.Add("selectedOrder", SelectedOrder);
            // Navigation is dispatched to the main thread, and the returned task is not awaited,
            // so SelectOrder returns before the page has gone back.
            deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(parameters); });
        }

        /// <summary>
        /// Uses the same lock test as SelectOrder but only updates the LockedBy label. When
        /// ShowLock is off or nothing is selected, LockedBy keeps its previous text.
        /// </summary>
        public void ShowOrder()
        {
            try
            {
                if (SelectedOrder != null && ShowLock)
                {
                    var locked = (Extensions.Get(SelectedOrder, "locked") ?? "").ToLower();
                    if ((locked == "1" || locked == "true") && CurrentSession.Instance.LoginSettings.FullName != Extensions.Get(SelectedOrder, "lockedby"))
                    {
                        var lockedBy = GetLockedBy(SelectedOrder);
                        LockedBy = Text("Locked by") + " " + lockedBy;
                    }
                    else
                        LockedBy = "";
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Order matters: Routine must be settled before ApplyConfig reads settings keyed by it,
        /// and headers are translated before the page shows.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Sätt routine om det är ett genvägsprogram
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Extensions.EqualsIgnoreCase(Routine, CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                ApplyConfig();
                TranslateText();

                // Add client ui
                AddClientUIToPage(parameters);

                if (parameters != null)
                {
                    if (parameters.ContainsKey("orders"))
                    {
                        // Expects a List<IDictionary<string, object>>, converting each entry with
                        // ToObservable. When "orders" is present, "selectedComboBoxItem" is not
                        // handled on this navigation.
                        var dicts = parameters.GetValue<List<IDictionary<string, object>>>("orders");
                        Orders = new ObservableCollection<ObservableDictionary<string, object>>(dicts.Select(p => p.ToObservable()));
                    }

                    else
                    {
                        if (parameters.ContainsKey("selectedComboBoxItem"))
                            ComboBox_ItemSelected(parameters);
                    }
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Runs only on a NavigationMode.New navigation, so returning to this page from another one
        /// does not invoke AddClientUI again. Name example: Routine "delivery" in any case gives
        /// "DeliveryOrderList"; Routine "pick" gives "pick_DeliveryOrderList". Any exception is
        /// swallowed.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    string routine = Extensions.EqualsIgnoreCase(Routine, "delivery") ? "DeliveryOrderList" : Routine + "_DeliveryOrderList";
                    AddClientUI?.Invoke("SelectedOrder", null, null, routine, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Defaults are restored first, so a setting absent from config falls back to its default
        /// instead of keeping a value applied earlier.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            // A blank value keeps the default true; only exactly "true" enables the lock check,
            // and any other text, including "True", disables it.
            var showLock = configService.GetSetting(Routine, "ShowLock");
            if (!string.IsNullOrWhiteSpace(showLock))
                ShowLock = showLock == "true";

            // Parsing allows only digits and a decimal point under the invariant culture: "12.5"
            // gives 12.5, while "-5", "1,000" or " 10" fail and leave that column at its default.
            // The rowHeight variable is reused for all six widths.
            if (double.TryParse(configService.GetSetting(Routine, "OrdernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double rowHeight))
                OrdernoColumnWidth = Extensions.GetGridLength(rowHeight);
            if (double.TryParse(configService.GetSetting(Routine, "CustomernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out rowHeight))
                CustomernoColumnWidth = Extensions.GetGridLength(rowHeight);
            if (double.TryParse(configService.GetSetting(Routine, "CustomernameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out rowHeight))
                CustomernameColumnWidth = Extensions.GetGridLength(rowHeight);
            if (double.TryParse(configService.GetSetting(Routine, "OrderlinesColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out rowHeight))
                OrderlinesColumnWidth = Extensions.GetGridLength(rowHeight);
            if (double.TryParse(configService.GetSetting(Routine, "PackagesColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out rowHeight))
                PackagesColumnWidth = Extensions.GetGridLength(rowHeight);
            if (double.TryParse(configService.GetSetting(Routine, "WeightColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out rowHeight))
                WeightColumnWidth = Extensions.GetGridLength(rowHeight);
        }

        private void SetDefaultConfig()
        {
            ShowLock = true;
            ShowLockedBy = false;
            OrdernoColumnWidth = Extensions.GetGridLength(25);
            CustomernoColumnWidth = Extensions.GetGridLength(0);
            CustomernameColumnWidth = Extensions.GetGridLength(60);
            OrderlinesColumnWidth = Extensions.GetGridLength(15);
            PackagesColumnWidth = Extensions.GetGridLength(0);
            WeightColumnWidth = Extensions.GetGridLength(0);
        }

        /// <summary>
        /// Header and button texts are looked up through Text using these keys.
        /// </summary>
        public override void TranslateText()
        {
            OrdernoColumnHeader = Text("Ordno");
            CustomernoColumnHeader = Text("Custno");
            CustomernameColumnHeader = Text("Customer");
            OrderlinesColumnHeader = Text("Lines");
            PackagesColumnHeader = Text("Pkgs");
            WeightColumnHeader = Text("Wgt");

            BackButtonText = Text("BACK");
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }

        /// <summary>
        /// The base call runs first. The hardware-keyboard preselection is queued on the main
        /// thread so D-pad navigation has a starting row; errors inside that queued work are
        /// swallowed. IsNavigating is cleared before RunActivation(true).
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
                        try
                        {
                            // With an empty or null Orders list this sets SelectedOrder to null,
                            // and ShowOrder then leaves the label unchanged.
                            SelectedOrder = Orders?.FirstOrDefault();
                            ShowOrder();
                        }
                        catch
                        {
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }

            IsNavigating = false;

            RunActivation(true);
        }

        #region Key and Barcode handler

        /// <summary>
        /// Returns true for the five keys handled below, even when the key causes no change, and
        /// false for any other key or when an exception is caught.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index = 0;
            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // When the selection is not in Orders, IndexOf gives -1, so Up does
                        // nothing while Down moves to the first row.
                        index = Orders.IndexOf(SelectedOrder);
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedOrder = Orders[index - 1];
                                ShowOrder();
                            });
                        }
                        return true;

                    case KeyCode.DpadDown:
                        index = Orders.IndexOf(SelectedOrder);
                        // Example: with 3 orders and the last one selected, index is 2, and 3 > 3
                        // is false, so the selection stays put. The index is captured before the
                        // main-thread lambda runs.
                        if (Orders.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedOrder = Orders[index + 1];
                                ShowOrder();
                            });
                        }
                        return true;

                    // F9, Enter and Back are debounced: a repeat within 300 ms of the last handled
                    // one is still reported as handled but ignored. Up and Down are neither
                    // debounced nor recorded in LastKeyDown.
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

                    case KeyCode.Enter:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            SelectOrder();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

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
        /// Each singleton holds one handler at a time, so whichever page activated last receives
        /// keys, scans and barcode go-back requests until Deactivate clears them.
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

        /// <summary>
        /// Sets the handlers to null rather than checking which page owns them.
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

        public void OnScanned(ScannerData scannerData)
        {
        }

        #endregion
    }
}
