/*
 * Builds and drives a list of picking orders, read from local parked-order JSON files and from the
 * server, merged by their "pickinglist" value and coloured by lock, park and status state. From
 * that list the user can search or scan, select one or several orders, park and release them on
 * the device, send confirmed ones, or open them on PickingOrderPage. OnNavigatingTo applies the
 * routine's settings and texts, OnNavigatedTo loads the rows, and Activate and Deactivate attach
 * and detach the shared key, scanner and barcode-command handlers. Routine, either "pickinglist"
 * or a custom module name, selects the API path, the parked-file directory and the settings
 * section used by almost every method. Searches run on background tasks, so most changes to bound
 * state are sent through deviceService.RunOnMainThread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelleRix.Exceptions;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Each list row is a loose dictionary keyed by field name. Its "pickinglist" value serves as
    /// the row identity in every lookup, duplicate check and parked file name below.
    /// </summary>
    public class PickingMenuPageViewModel : BxViewModel, INavigationAware
    {
        /// <summary>
        /// The class keeps its own references to the injected services, several of which are also
        /// handed to the base constructor.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IFileService fileService;
        private readonly IDataService dataService;
        private readonly IErrorReportService errorReportService;
        private readonly IOrderLockService orderLockService;
        private readonly IKeyboardService keyboardService;

        /// <summary>
        /// Most services are forwarded to BxViewModel, and the ones this class uses directly are
        /// stored in the fields above.
        /// </summary>
        public PickingMenuPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IDialogService dialogService, IApiCallManager apiCallManager, IConfigService configService, IDeviceService deviceService, IFileService fileService, IBxRepository bxRepository, IDataService dataService, IToastService toastService, IErrorReportService errorReportService, IOrderLockService orderLockService, IKeyboardService keyboardService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.configService = configService;
            this.deviceService = deviceService;
            this.fileService = fileService;
            this.dataService = dataService;
            this.errorReportService = errorReportService;
            this.orderLockService = orderLockService;
            this.keyboardService = keyboardService;
            // This default routine applies until OnNavigatingTo replaces it with the session's
            // current routine. Changing Routine changes every API path, file directory and
            // settings section used below.
            Routine = "pickinglist";
            Screen = "pickingmenu";
        }

        /// <summary>
        /// These are hex colour codes without a leading '#', and ColorOrder and ParkOrder write
        /// them into a row's "colorcode". ApplyConfig may override each one from the routine
        /// settings, and SetDefaultConfig restores these same values first.
        /// </summary>
        public string LockedColor { get; set; } = "FF0000";
        public string ParkedColor { get; set; } = "FFAA00";
        public string StartedColor { get; set; } = "FFAA00";
        public string ConfirmedColor { get; set; } = "22BB22";
        /// <summary>
        /// Maximum row count requested in online, multi-pick and open-orders queries. ApplyConfig
        /// replaces it only when the "PickinglistLimit" setting parses as an integer.
        /// </summary>
        public int PickinglistLimit { get; set; } = 100;
        /// <summary>
        /// Decides whether OnNavigatedTo fetches online orders. ApplyConfig recomputes it on every
        /// visit from the AutoRefresh and QuantumOrderSelection settings.
        /// </summary>
        public bool AutoRefresh { get; set; } = true;
        private string _lockedBy = "";
        private bool _showLockedBy;
        private string _multiPick = "";

        /// <summary>
        /// The setter also drives ShowLockedBy, so assigning an empty or whitespace text hides the
        /// locked-by label and any other text shows it.
        /// </summary>
        public string LockedBy
        {
            get => _lockedBy;
            set
            {
                SetProperty(ref _lockedBy, value);
                ShowLockedBy = !string.IsNullOrWhiteSpace(value);
            }
        }

        public bool ShowLockedBy
        {
            get => _showLockedBy;
            set => SetProperty(ref _showLockedBy, value);
        }

        /// <summary>
        /// While this is true, Refresh and Search use only parked files and skip the server.
        /// SetOfflinePicking persists the flag, and ApplyConfig reloads it from GlobalContext on
        /// each visit.
        /// </summary>
        public bool OfflinePicking { get; set; }

        /// <summary>
        /// Holds the "MultiPick" setting. "manual" switches the list to multiple selection. "true"
        /// or "question" make SelectOrder ask the server for related pickinglists. Any other value
        /// keeps single selection without a multi-pick lookup.
        /// </summary>
        public string MultiPick
        {
            get => _multiPick;
            set
            {
                _multiPick = value;
                SelectionMode = value.EqualsIgnoreCase("manual") ? SelectionMode.Multiple : SelectionMode.Single;
            }
        }

        private SelectionMode _selectionMode = SelectionMode.Single;

        public SelectionMode SelectionMode
        {
            get => _selectionMode;
            set => SetProperty(ref _selectionMode, value);
        }

        /// <summary>
        /// When true, online queries and the quantum lock request carry an extra "inject" filter
        /// holding the logged-in employee number.
        /// </summary>
        public bool AddEmployeeFilter { get; set; }
        /// <summary>
        /// When true, OnNavigatedTo opens the quantum dialog. AutoRefresh then defaults to off
        /// unless the AutoRefresh setting is explicitly "true".
        /// </summary>
        public bool QuantumOrderSelection { get; set; }
        private string _searchBarPlaceholder;
        private string _searchText = "";
        private bool _searchFocused;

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

        /// <summary>
        /// When true, the search text survives reloads and visits: it is written to a per-routine
        /// JSON file and restored in OnNavigatedTo. When false, the text is cleared after each
        /// load.
        /// </summary>
        public bool KeepOrderSearch { get; set; }
        /// <summary>
        /// Column widths are built with Extensions.GetGridLength. The defaults 0, 25, 75 and 0 are
        /// reapplied by SetDefaultConfig and can be replaced by the matching ...ColumnWidth
        /// settings.
        /// </summary>
        private GridLength _orderIdColumnWidth = Extensions.GetGridLength(0);
        public GridLength OrderIdColumnWidth { get => _orderIdColumnWidth; set => SetProperty(ref _orderIdColumnWidth, value); }
        private string _orderIdColumnHeader;
        public string OrderIdColumnHeader { get => _orderIdColumnHeader; set => SetProperty(ref _orderIdColumnHeader, value); }
        private GridLength _ordernoColumnWidth = Extensions.GetGridLength(25);
        public GridLength OrdernoColumnWidth { get => _ordernoColumnWidth; set => SetProperty(ref _ordernoColumnWidth, value); }
        private string _ordernoColumnHeader;
        public string OrdernoColumnHeader { get => _ordernoColumnHeader; set => SetProperty(ref _ordernoColumnHeader, value); }
        private GridLength _customernameColumnWidth = Extensions.GetGridLength(75);
        public GridLength CustomernameColumnWidth { get => _customernameColumnWidth; set => SetProperty(ref _customernameColumnWidth, value); }
        private string _customernameColumnHeader;
        public string CustomernameColumnHeader { get => _customernameColumnHeader; set => SetProperty(ref _customernameColumnHeader, value); }
        private GridLength _referenceColumnWidth = Extensions.GetGridLength(0);
        public GridLength ReferenceColumnWidth { get => _referenceColumnWidth; set => SetProperty(ref _referenceColumnWidth, value); }
        private string _referenceColumnHeader;
        public string ReferenceColumnHeader { get => _referenceColumnHeader; set => SetProperty(ref _referenceColumnHeader, value); }
        /// <summary>
        /// Holds the rows chosen in multiple selection mode. Entries are stored as object and cast
        /// back to IDictionary or ObservableDictionary wherever they are read.
        /// </summary>
        private List<object> _selectedItems = new List<object>();
        /// <summary>
        /// Backing state for the in-page quantum dialog. While DialogVisible is true, RunSearch
        /// does nothing and the Enter key confirms the dialog instead of opening the selected row.
        /// </summary>
        private string _dialogName;
        private string _dialogInput;
        private bool _dialogVisible;
        private bool _dialogEntryFocus;
        private bool _unfocusDialogEntry;
        private string _dialogCancelButtonText;
        private string _dialogOkButtonText;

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

        /// <summary>
        /// The current row in single selection mode. UpdateItems and RemoveSentPickinglists set it
        /// to the first row whenever the list is not empty.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;

        /// <summary>
        /// Each of these expression-bodied getters builds a new command object on every read. The
        /// wrapped actions are the private and public methods further down.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(SearchText));
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        public BxCommand SelectOrderCommand => new BxCommand(timeService, () => SelectOrder(SelectedItem));
        public DelegateCommand SelectionChangedCommand => new DelegateCommand(SelectionChanged);
        public BxCommand RefreshCommand => new BxCommand(timeService, () => RunRefresh());
        public BxCommand ParkOrderCommand => new BxCommand(timeService, () => RunParkOrder());
        public BxCommand OpenOrderCommand => new BxCommand(timeService, () => SelectOrder(SelectedItem));
        public BxCommand ReleaseOrderCommand => new BxCommand(timeService, () => ReleaseOrder());
        public BxCommand ParkAllCommand => new BxCommand(timeService, () => ParkAll());
        public BxCommand ReleaseAllCommand => new BxCommand(timeService, () => ReleaseAll());
        public BxCommand ParkingMenuCommand => new BxCommand(timeService, ParkingMenu);
        public BxCommand CancelParkingCommand => new BxCommand(timeService, CancelParking);
        public BxCommand SendAllCommand => new BxCommand(timeService, () => RunSendAll());

        public ObservableDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        public List<object> SelectedItems
        {
            get => _selectedItems;
            set => SetProperty(ref _selectedItems, value);
        }

        /// <summary>
        /// UpdateItems replaces this whole collection rather than editing it. Park, release, send
        /// and return-from-order handling instead change rows in place or remove them.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public DelegateCommand SearchTextChangedCommand => new DelegateCommand(SearchTextChanged);

        public BxCommand DialogCancelCommand => new BxCommand(timeService, DialogCancel);
        public BxCommand DialogOkCommand => new BxCommand(timeService, () => DialogOk());

        private string _parkOrderButtonText;
        private string _openOrderButtonText;
        private string _releaseOrderButtonText;
        private string _parkAllButtonText;
        private bool _showParkAllButton;
        private string _releaseAllButtonText;
        private bool _showReleaseAllButton;
        private string _cancelParkingbuttonText;
        private string _backButtonText;
        private string _refreshButtonText;
        private Color _refreshButtonColor;

        public string ParkOrderButtonText
        {
            get => _parkOrderButtonText;
            set => SetProperty(ref _parkOrderButtonText, value);
        }

        /// <summary>
        /// These button visibility defaults can each be overridden in ApplyConfig from the
        /// routine's matching Show...Button setting.
        /// </summary>
        private bool _showParkOrderButton = true;
        public bool ShowParkOrderButton
        {
            get => _showParkOrderButton;
            set => SetProperty(ref _showParkOrderButton, value);
        }

        public string OpenOrderButtonText
        {
            get => _openOrderButtonText;
            set => SetProperty(ref _openOrderButtonText, value);
        }

        private bool _showOpenOrderButton = true;
        public bool ShowOpenOrderButton
        {
            get => _showOpenOrderButton;
            set => SetProperty(ref _showOpenOrderButton, value);
        }

        public string ReleaseOrderButtonText
        {
            get => _releaseOrderButtonText;
            set => SetProperty(ref _releaseOrderButtonText, value);
        }

        private bool _showReleaseOrderButton = true;
        public bool ShowReleaseOrderButton
        {
            get => _showReleaseOrderButton;
            set => SetProperty(ref _showReleaseOrderButton, value);
        }

        public string ParkAllButtonText
        {
            get => _parkAllButtonText;
            set => SetProperty(ref _parkAllButtonText, value);
        }

        public bool ShowParkAllButton
        {
            get => _showParkAllButton;
            set => SetProperty(ref _showParkAllButton, value);
        }

        public string ReleaseAllButtonText
        {
            get => _releaseAllButtonText;
            set => SetProperty(ref _releaseAllButtonText, value);
        }

        public bool ShowReleaseAllButton
        {
            get => _showReleaseAllButton;
            set => SetProperty(ref _showReleaseAllButton, value);
        }

        /// <summary>
        /// Read from the OfflineMode setting. In this class it only decides whether the PARK ALL
        /// and RELEASE ALL buttons are shown.
        /// </summary>
        public bool OfflineMode { get; set; }

        public string CancelParkingButtonText
        {
            get => _cancelParkingbuttonText;
            set => SetProperty(ref _cancelParkingbuttonText, value);
        }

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

        public Color RefreshButtonColor
        {
            get => _refreshButtonColor;
            set => SetProperty(ref _refreshButtonColor, value);
        }

        private string _sendAllButtonText;
        public string SendAllButtonText
        {
            get => _sendAllButtonText;
            set => SetProperty(ref _sendAllButtonText, value);
        }

        private bool _showSendAllButton;
        public bool ShowSendAllButton
        {
            get => _showSendAllButton;
            set => SetProperty(ref _showSendAllButton, value);
        }

        /// <summary>
        /// ApplyConfig sets this to ShowSendAllButton &amp;&amp; ShowRefreshButton, and then hides
        /// the plain refresh button whenever the send-all button is shown.
        /// </summary>
        private bool _showSendAllRefreshButton;
        public bool ShowSendAllRefreshButton
        {
            get => _showSendAllRefreshButton;
            set => SetProperty(ref _showSendAllRefreshButton, value);
        }

        private string _selectOrderButtonText;
        public string SelectOrderButtonText
        {
            get => _selectOrderButtonText;
            set => SetProperty(ref _selectOrderButtonText, value);
        }

        private bool _showSelectOrderButton = true;
        public bool ShowSelectOrderButton
        {
            get => _showSelectOrderButton;
            set => SetProperty(ref _showSelectOrderButton, value);
        }

        /// <summary>
        /// ShowParkingMenu is toggled by ParkingMenu and closed by CancelParking. The finally
        /// blocks of the park, release and select actions also close it.
        /// </summary>
        private bool _showParkingMenuButton;
        public bool ShowParkingMenuButton
        {
            get => _showParkingMenuButton;
            set => SetProperty(ref _showParkingMenuButton, value);
        }

        private bool _showParkingMenu;
        public bool ShowParkingMenu
        {
            get => _showParkingMenu;
            set => SetProperty(ref _showParkingMenu, value);
        }

        /// <summary>
        /// Clears and hides the quantum dialog. It then points scanner input back at the search
        /// handler, because ShowQuantumOrderSelectionDialog had redirected it to ScannedInDialog.
        /// </summary>
        private void DialogCancel()
        {
            try
            {
                DialogInput = "";
                DialogVisible = false;
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Parses the typed or scanned quantum, asks the server to lock that many orders, and opens
        /// whatever comes back. The busy flag is always cleared in the finally block.
        /// </summary>
        private async System.Threading.Tasks.Task DialogOk()
        {
            try
            {
                // Input that does not parse keeps the dialog open and refocuses the entry. This
                // covers empty text and text like "5a"; "5" gives a quantum of 5.
                if (!int.TryParse(DialogInput, out int quantum))
                {
                    await dialogService.DisplayAlert(Text("Invalid quantum"), Text("A valid number must be entered"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					deviceService.RunOnMainThread(() => { DialogEntryFocus = true; });
                    return;
                }

                // Hiding the dialog, showing busy and closing the keyboard are UI work, so they
                // are queued on the main thread before the network call starts.
                deviceService.RunOnMainThread(() =>
                {
                    UnfocusDialogEntry = true;
                    DialogVisible = false;
                    IsBusy = true;
                    keyboardService.HideKeyboard();
                });

                var orderList = await GetQuantumOfOrders(quantum);

                // An empty result opens nothing, leaves the dialog hidden and gives scans back to
                // the search.
                if (orderList.Count > 0)
                {
                    // Passing true makes SelectOrders skip LockOrders. It also makes SelectOrders
                    // write the multi-pick fields even when only one order came back.
                    await SelectOrders(orderList, true);
                }
                else
                {
                    ScannerService.Instance.Scanned = OnScanned;
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
                // The dialog reopens without resetting DialogInput, so the previous quantum stays
                // in the entry. Scanner input is redirected to ScannedInDialog again.
                ShowQuantumOrderSelectionDialog(false);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Scanner handler used while the quantum dialog is open. A scan that reports an error only
        /// shows an alert and leaves the dialog as it is.
        /// </summary>
        public async void ScannedInDialog(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    await dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                // An "orderQuantum" value from the scan's extra data takes precedence. When Extra
                // is null or yields null, the GTIN text is used, and either way DialogOk parses it
                // as the quantum.
                DialogInput = scannerData.Extra?.Get("orderQuantum") ?? scannerData.GTIN;
                await DialogOk();
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Posts to lockPickinglists, or to lockCustomModule/{Routine} for other routines. The
        /// first parameter set holds the quantum and employee, and the second holds the row limit
        /// plus the optional employee filter. The returned rows come back as a dictionary list.
        /// </summary>
        public async System.Threading.Tasks.Task<List<IDictionary<string, object>>> GetQuantumOfOrders(int quantum)
        {
            var lockUrl = Routine.EqualsIgnoreCase("pickinglist") ? "lockPickinglists" : $"lockCustomModule/{Routine}";
            // Employee falls back to an empty string, so neither the body nor the filter ever
            // carries null. The employee name is sent as it is.
            var employee = CurrentSession.Instance.LoginSettings.Employee ?? "";
            var employeename = CurrentSession.Instance.LoginSettings.Employeename;
            var lockParameters = new Dictionary<string, object>
            {
                {"quantum",  quantum },
                {"employee", employee },
                {"employeename", employeename }
            };

            var orderParameters = new Dictionary<string, object>
            {
                {"limit", PickinglistLimit }
            };

            if (AddEmployeeFilter)
            {
                var filter = new List<UrlFilter>
                {
                    new UrlFilter("employee", employee) {FType = "inject" }
                };

                orderParameters.Add("filter", filter.ToFilterString());
            }

            var quantumResponse = await apiCallManager.Post(lockUrl, "1.0", lockParameters, orderParameters);

            // A failed response is thrown as a BxException carrying the server error, or the
            // status code when no error text came back. DialogOk catches it and reopens the
            // dialog.
            if (!quantumResponse.Success)
                throw new BxException(quantumResponse.Error ?? quantumResponse.StatusCode.ToString());

            return quantumResponse.Data.ToDictionaryList();
        }

        /// <summary>
        /// Saves only when the box has been emptied, so a cleared search is remembered at once. A
        /// non-empty text is saved by SearchFinished after the search runs.
        /// </summary>
        private void SearchTextChanged()
        {
            try
            {
                if (KeepOrderSearch && string.IsNullOrEmpty(SearchText))
                    SaveOrderSearch();
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Sends only rows whose bxstatus is exactly "confirmed", and only after a YES/NO
        /// confirmation. On the normal path IsBusy is cleared by SendConfirmedOrders' finally
        /// block. If anything throws before that, this catch clears it.
        /// </summary>
        private async System.Threading.Tasks.Task RunSendAll()
        {
            try
            {
                var confirmedOrders = Items.Where(o => o.Get("bxstatus") == "confirmed").ToList();
                if (confirmedOrders.Count == 0)
                {
                    await dialogService.DisplayAlert(Text("Warning"), Text("No orders confirmed"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                if (!await dialogService.DisplayAlert(Text("Send?"), Text("Send all confirmed orders?"), Text("YES"), Text("NO")))
                {
                    return;
                }

                IsBusy = true;
                await SendConfirmedOrders(confirmedOrders);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                deviceService.RunOnMainThread(() => { IsBusy = false; });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Sends orders one at a time and stops at the first failure. On success the sent rows are
        /// removed, offline picking is switched off and the list is reloaded. On failure only the
        /// rows already sent are removed, and the error text names both the failed and the sent
        /// pickinglists.
        /// </summary>
        public async System.Threading.Tasks.Task SendConfirmedOrders(List<ObservableDictionary<string, object>> confirmedOrders)
        {
            var pickinglist = "";
            var pickinglists = new List<string>();

            try
            {
                foreach (var order in confirmedOrders)
                {
                    // The pickinglist is captured before the send, so if SendPickinglist throws,
                    // the catch block still knows which one failed.
                    pickinglist = order.Get("pickinglist");
                    await SendPickinglist(order);
                    pickinglists.Add(pickinglist);
                }

                // For example, sending 1001 and 1002 builds an "Orders" prefix with "1001, 1002",
                // while a single order uses "Order", followed by the "sent" text.
                var orderText = pickinglists.Count > 1 ? $"{Text("Orders")}" : $"{Text("Order")}";
                var ordernosText = string.Join(", ", pickinglists);

                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Complete"), $"{orderText} {ordernosText} {Text("sent")}", Text("OK")));
                // Switching offline picking off before Refresh makes Refresh query the server
                // again instead of using only parked files.
                RemoveSentPickinglists(pickinglists);
                SetOfflinePicking(false);
                await Refresh();
                RefreshButtonColor = Color.FromHex("1A237E");
            }
            catch (Exception ex)
            {
                // Orders that went through are still removed from the list after a later one
                // fails. Any error during that cleanup is swallowed, so the original failure is
                // the one reported.
                try
                {
                    RemoveSentPickinglists(pickinglists);
                }
                catch
                {
                    // Ignore
                }

                var sendFailedMessage = GetSendFailedMessage(pickinglists, pickinglist, ex);
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), sendFailedMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Example: failing on 1003 after 1001 and 1002 succeeded gives "Could not send order 1003.
        /// &lt;message&gt;. Orders 1001, 1002 were successfully sent". If building that text
        /// throws, only the exception message is returned.
        /// </summary>
        public string GetSendFailedMessage(List<string> pickinglists, string pickinglist, Exception ex)
        {
            string text;

            try
            {
                text = $"{Text("Could not send order")} {pickinglist}. {Text(ex.Message)}.";

                if (pickinglists != null && pickinglists.Any())
                {
                    text = $"{text} {Text("Orders")} {string.Join(", ", pickinglists)} {Text("were successfully sent")}";
                }
            }
            catch
            {
                text = Text(ex.Message);
            }

            return text;
        }

        /// <summary>
        /// Builds the post body from the row through ToObservable, stamps the employee and device
        /// config values on it, and optionally nests lines under packages. It then posts the body,
        /// and on success deletes the row's parked file.
        /// </summary>
        public async System.Threading.Tasks.Task SendPickinglist(ObservableDictionary<string, object> order)
        {
            var pickinglist = order.Get("pickinglist");
            var postData = order.ToObservable();
            postData.SetEmployeeOnOrder(Routine);
            postData.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);
            // Parked rows carry "lines" because ParkOrder stores them. Here they are used only for
            // package assignment.
            var lines = order.GetDictList("lines");

            // Only when PackageAssignment is "true" are the lines copied into the packages they
            // reference before posting.
            if (configService.GetSetting(Routine, "PackageAssignment") == "true")
            {
                postData = AssignPackages(postData, lines);
            }

            var apiRoutine = Routine.EqualsIgnoreCase("pickinglist") ? "pickinglist" : $"custommodule/{Routine}";
            var sendPickinglistResponse = await apiCallManager.Post(apiRoutine, "1.0", postData);

            // A failure throws before the parked file is touched, so an order that was not sent
            // keeps its file and stays parked.
            if (!sendPickinglistResponse.Success)
                throw new BxException(sendPickinglistResponse.Error ?? sendPickinglistResponse.StatusCode.ToString());

            // Parked files live at {directory}/Pickinglist_{pickinglist}.json. For example,
            // "Pickinglists/Pickinglist_1001.json", or "Returns/Pickinglist_1001.json" for a
            // routine named "Return". Park, release, lookup and reload all rebuild this same path,
            // so the pattern must match everywhere.
            var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
            var filename = $"{directory}/Pickinglist_{pickinglist}.json";

            if (fileService.FileExists(filename))
            {
                fileService.DeleteFile(filename);
            }
        }

        /// <summary>
        /// For each line, every package id in the line's own "packagelist" is looked up in the
        /// order-level "packagelist", and the line is appended to that package's "lines". Example:
        /// line A lists packages 7 and 9 but the order has only package 7, so A is added to package
        /// 7 alone. A line listing several matching packages is added to each of them.
        /// </summary>
        public ObservableDictionary<string, object> AssignPackages(ObservableDictionary<string, object> order, List<IDictionary<string, object>> lines)
        {
            var packagelist = order.GetDictList("packagelist");

            foreach (var line in lines)
            {
                var linePackageList = line.GetDictList("packagelist");

                if (linePackageList != null && linePackageList.Any())
                {
                    foreach (var package in linePackageList)
                    {
                        var packageId = package.Get<int>("id");
                        var foundPackage = packagelist?.FirstOrDefault(p => p.Get<int>("id") == packageId);

                        if (foundPackage != null && foundPackage.Any())
                        {
                            // A package without lines starts a new list. The list is then stored
                            // back under "lines", so the package holds it either way.
                            var foundPackageLines = foundPackage.GetDictList("lines") ?? new List<IDictionary<string, object>>();
                            foundPackageLines.Add(line);
                            foundPackage["lines"] = foundPackageLines;
                        }
                    }
                }
            }

            // The order's "packagelist" is reassigned even when it is null or was not changed.
            order["packagelist"] = packagelist;
            return order;
        }

        /// <summary>
        /// Removes every row whose pickinglist matches a sent one, duplicates included. In single
        /// selection mode it then selects the first remaining row and runs SelectionChanged to
        /// update the locked-by label.
        /// </summary>
        public void RemoveSentPickinglists(List<string> sentPickinglists)
        {
            foreach (var pickinglist in sentPickinglists)
            {
                // The matches are copied to a list first, because removing from Items while
                // enumerating a live Where query over it would break the enumeration.
                var identiorders = Items.Where(p => p.Get("pickinglist") == pickinglist).ToList();
                foreach (var identiorder in identiorders)
                {
                    Items.Remove(identiorder);
                }
            }

            if (Items.Any() && SelectionMode == SelectionMode.Single)
                deviceService.RunOnMainThread(() =>
                {
                    SelectedItem = Items.First();
                    SelectionChanged();
                });
        }

        private void CancelParking()
        {
            ShowParkingMenu = false;
        }

        /// <summary>
        /// Each call flips the parking menu between open and closed.
        /// </summary>
        private void ParkingMenu()
        {
            ShowParkingMenu = !ShowParkingMenu;
        }

        /// <summary>
        /// After confirmation, deletes every parked file in the routine's directory, clears
        /// bxstatus on all rows, recolours them and leaves offline picking. The shown code makes no
        /// server call here.
        /// </summary>
        private async System.Threading.Tasks.Task ReleaseAll()
        {
            try
            {
                var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
                var files = fileService.GetFiles(directory);

                // A null or empty file list ends with a warning, without asking for confirmation.
                if (files == null || !files.Any())
                {
                    await dialogService.DisplayAlert(Text("Warning"), Text("No orders to release"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                if (!await dialogService.DisplayAlert(Text("Release?"), Text("Are you sure you want to release all orders?"), Text("YES"), Text("NO")))
                {
                    return;
                }

                foreach (string file in files)
                {
                    fileService.DeleteFile(file);
                }

                foreach (var item in Items)
                {
                    // An empty bxstatus combined with the default parked=false makes ColorOrder
                    // fall back to the lock colour, the server's original colour, or 000000.
                    item["bxstatus"] = "";
                    ColorOrder(item);
                }

                SetOfflinePicking(false);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                ShowParkingMenu = false;
            }
        }

        /// <summary>
        /// Reloads first so the list is current, then parks each row whose bxstatus is neither
        /// "started" nor "confirmed", one after another, so files of orders already in progress are
        /// not overwritten. If any rows remain afterwards, offline picking is switched on even when
        /// nothing new was parked.
        /// </summary>
        private async System.Threading.Tasks.Task ParkAll()
        {
            try
            {
                IsBusy = true;
                await Refresh();
                RefreshButtonColor = Color.FromHex("1A237E");

                var parkedOrders = Items.Where(p => p.Get("bxstatus") != "started" && p.Get("bxstatus") != "confirmed").ToList();

                if (parkedOrders.Any())
                {
                    ShowParkingMenu = false;

                    foreach (var parkOrder in parkedOrders)
                    {
                        await ParkOrder(parkOrder);
                    }
                }
                else
                {
                    await dialogService.DisplayAlert(Text("Warning"), Text("No orders to park"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }

                if (Items.Any())
                {
                    SetOfflinePicking(true);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
                ShowParkingMenu = false;
            }
        }

        /// <summary>
        /// Stores the flag in three places: this view model, GlobalContext (which ApplyConfig reads
        /// back on later visits) and a per-routine JSON file holding true or false. The file is
        /// "BxOfflinePicking.json" for the standard routine, or "BxOfflineReturn.json" for a
        /// routine named "Return".
        /// </summary>
        public void SetOfflinePicking(bool offline)
        {
            OfflinePicking = offline;
            GlobalContext.Instance.OfflinePicking = offline;
            var fileContent = JsonConvert.SerializeObject(offline);
            var filename = Routine.EqualsIgnoreCase("pickinglist") ? "BxOfflinePicking.json" : $"BxOffline{Routine}.json";
            fileService.WriteFile(filename, fileContent);
        }

        /// <summary>
        /// Releases only the selected row: its parked file is deleted and its status and colour are
        /// reset. A row without a file gets an "Order is not parked" warning instead.
        /// </summary>
        private async System.Threading.Tasks.Task ReleaseOrder()
        {
            try
            {
                if (SelectedItem == null)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                if (!await dialogService.DisplayAlert(Text("Release?"), Text("Release order?"), Text("YES"), Text("NO")))
                {
                    return;
                }

                var pickinglist = SelectedItem.Get("pickinglist");
                var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
                var filename = $"{directory}/Pickinglist_{pickinglist}.json";

                if (fileService.FileExists(filename))
                {
                    fileService.DeleteFile(filename);
                    SelectedItem["bxstatus"] = "";
                    ColorOrder(SelectedItem);
                }
                else
                {
                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Warning"), Text("Order is not parked"), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                ShowParkingMenu = false;
            }
        }

        /// <summary>
        /// Chooses a colour in priority order. Parked rows go by bxstatus: started, confirmed,
        /// otherwise ParkedColor. Other rows locked by a different user while ShowLock is on get
        /// LockedColor. Failing that, the server's "originalcolorcode" is used, else "000000".
        /// Example: an unparked row with locked "True", lockedby another user and ShowLock on gets
        /// LockedColor.
        /// </summary>
        public void ColorOrder(IDictionary<string, object> order, bool parked = false)
        {
            string colorCode = "000000";

            if (parked)
            {
                if (order.Get("bxstatus") == "started")
                {
                    colorCode = StartedColor;
                }
                else if (order.Get("bxstatus") == "confirmed")
                {
                    colorCode = ConfirmedColor;
                }
                else
                {
                    colorCode = ParkedColor;
                }
            }
            else if (((order.Get("locked") ?? "").ToLower() == "1" || (order.Get("locked") ?? "").ToLower() == "true") && ShowLock && CurrentSession.Instance.LoginSettings.FullName != order.Get("lockedby"))
            {
                // "locked" counts as set when it is "1" or "true" in any letter case. A lock held
                // under the logged-in user's full name does not colour the row.
                colorCode = LockedColor;
            }
            else if (!string.IsNullOrWhiteSpace(order.Get("originalcolorcode")))
            {
                colorCode = order.Get("originalcolorcode");
            }

            // A resulting FFFFFF, in any letter case, becomes 000000, whether it came from the
            // settings or from the server's original colour.
            if (string.Equals(colorCode, "FFFFFF", StringComparison.OrdinalIgnoreCase))
            {
                colorCode = "000000";
            }

            order["colorcode"] = colorCode;
        }


        /// <summary>
        /// Parks the selected row unless another user has it locked or it already has a parked
        /// file. Passing open=false selects the "Order is locked by" wording, and this path checks
        /// the lock whether or not ShowLock is on.
        /// </summary>
        private async System.Threading.Tasks.Task RunParkOrder()
        {
            try
            {
                if (SelectedItem == null)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                if (CheckOrderLock(SelectedItem, false))
                    return;

                IsBusy = true;
                var pickinglist = SelectedItem.Get("pickinglist");
                var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
                var filename = $"{directory}/Pickinglist_{pickinglist}.json";

                if (!fileService.FileExists(filename))
                {
                    await ParkOrder(SelectedItem);
                }
                else
                {
                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Warning"), Text("Order is already parked"), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
                ShowParkingMenu = false;
            }
        }

        /// <summary>
        /// Downloads the order's lines and stores them on the row under "lines". It then writes the
        /// whole row as JSON to its parked file, creating the directory on first use. The row gets
        /// ParkedColor directly rather than through ColorOrder.
        /// </summary>
        public async System.Threading.Tasks.Task ParkOrder(ObservableDictionary<string, object> order)
        {
            var pickinglist = order.Get("pickinglist");
            var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
            var filename = $"{directory}/Pickinglist_{pickinglist}.json";
            var query = Routine.EqualsIgnoreCase("pickinglist") ? "pickinglistlines" : $"custommodulelines/{Routine}";
            var lines = await apiCallManager.GetItems(query, "1.0", 0, "pickinglist", pickinglist);
            // The lines are kept on the in-memory row as well, which is what SendPickinglist later
            // reads when packages are assigned.
            order["lines"] = lines;
            var fileContent = JsonConvert.SerializeObject(order);

            if (!fileService.DirectoryExists(directory))
            {
                fileService.CreateDirectory(directory);
            }

            fileService.WriteFile(filename, fileContent);
            order["colorcode"] = ParkedColor;
        }

        private async System.Threading.Tasks.Task RunRefresh()
        {
            try
            {
                IsBusy = true;
                await Refresh();
                RefreshButtonColor = Color.FromHex("1A237E");
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Rebuilds the list from up to three sources in order. Parked files come first when
        /// parking is "true" or "auto" or offline picking is on, then the current multi-selection,
        /// then online orders unless offline. Earlier sources win: GetOnlineOrders skips
        /// pickinglists already present, and UpdateItems drops later duplicates. Example: a parked
        /// 1001 and an online 1001 appear once, as the parked copy.
        /// </summary>
        public async System.Threading.Tasks.Task Refresh()
        {
            var items = new List<IDictionary<string, object>>();
            // The search text is reused only with KeepOrderSearch. Otherwise the full list loads
            // and the box is cleared at the end.
            var searchText = KeepOrderSearch ? SearchText : "";
            var parking = configService.GetSetting(Routine, "parking");

            if (parking == "true" || parking == "auto" || OfflinePicking)
            {
                items = GetParkedOrders(searchText);
            }

            // Multi-selected rows stay in the list even when the filter would exclude them, so
            // UpdateItems can match and reselect them.
            if (SelectionMode == SelectionMode.Multiple && SelectedItems.Any())
            {
                items.AddRange(SelectedItems.Select(x => (IDictionary<string, object>)x));
            }

            if (!OfflinePicking)
            {
                items = await GetOnlineOrders(items, searchText);
            }

            UpdateItems(items, false);

            if (!KeepOrderSearch)
            {
                SearchText = "";
            }
        }

        /// <summary>
        /// Updates the locked-by label for the current row, which is the last selected one in
        /// multiple mode. On devices with a hardware keyboard it also refocuses the search box. It
        /// does nothing while IsNavigating is set.
        /// </summary>
        private void SelectionChanged()
        {
            try
            {
                if (IsNavigating) return;

                // In multiple mode an empty selection gives null here. The lock test then sees an
                // empty value and the label is cleared.
                var order = SelectionMode == SelectionMode.Multiple ? (ObservableDictionary<string, object>)SelectedItems.LastOrDefault() : SelectedItem;

                if (ShowLock)
                {
                    var locked = order?.Get("locked") ?? "";

                    if (((locked ?? "").ToLower() == "1" || (locked ?? "").ToLower() == "true") && CurrentSession.Instance.LoginSettings.FullName != order.Get("lockedby"))
                    {
                        var lockedBy = GetLockedBy(order);
                        LockedBy = $"{Text("Locked By")} {lockedBy}";
                    }
                    else
                    {
                        LockedBy = "";
                    }
                }

                if (CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Opens an order. In multiple mode the first selected row replaces the argument, and a row
        /// locked by another user stops here. A row with a parked file is resumed through
        /// "continueOnPickinglist". Otherwise the set of orders to pick is chosen and handed to
        /// SelectOrders, and busy is cleared in the finally block.
        /// </summary>
        public async System.Threading.Tasks.Task SelectOrder(ObservableDictionary<string, object> order)
        {
            try
            {
                if (SelectionMode == SelectionMode.Multiple)
                {
                    order = (ObservableDictionary<string, object>)SelectedItems.FirstOrDefault();
                }

                if (order != null)
                {
                    if (ShowLock && CheckOrderLock(order))
                        return;

                    IsBusy = true;
                    var pickinglist = order.Get("pickinglist");

                    // A parked order is resumed straight from its file, without locking,
                    // multi-pick lookup or package download.
                    if (OrderFileExists(pickinglist))
                    {
                        var parameters = new NavigationParameters
                        {
                            {
                                "continueOnPickinglist", pickinglist
                            }
                        };

                        NavigateToPickingOrderPage(parameters);
                        return;
                    }

                    List<IDictionary<string, object>> orders = null;
                    List<IDictionary<string, object>> multiPickOrders = null;

                    if (MultiPick.EqualsIgnoreCase("true") || MultiPick.EqualsIgnoreCase("question"))
                    {
                        multiPickOrders = await GetMultiPickOrders(pickinglist);
                    }

                    // Multiple mode prefers the user's selection, then a multi-pick result of two
                    // or more rows, then the row alone. Single mode uses a multi-pick result of
                    // two or more, else the row alone. Example: MultiPick "true" and the server
                    // returns three related pickinglists, so all three are opened. A "question"
                    // answered NO yields null and the row alone.
                    if (SelectionMode == SelectionMode.Multiple)
                    {
                        if (SelectedItems?.Count > 0)
                        {
                            orders = SelectedItems.Select(x => (IDictionary<string, object>)x).ToList();
                        }
                        else if (multiPickOrders?.Count > 1)
                        {
                            orders = multiPickOrders;
                        }
                        else
                        {
                            orders = new List<IDictionary<string, object>> { order };
                        }
                    }
                    else if (multiPickOrders?.Count > 1)
                    {
                        orders = multiPickOrders;
                    }
                    else
                    {
                        orders = new List<IDictionary<string, object>> { order };
                    }

                    await SelectOrders(orders, false);
                    return;
                }

                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                ShowParkingMenu = false;
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Locks the orders unless they came from the quantum flow, and optionally fetches package
        /// lists and blacklisted barcodes. It then tags the multi-pick fields, navigates with
        /// "selectedOrders", and only after navigation is queued shows any picking information.
        /// </summary>
        public async System.Threading.Tasks.Task SelectOrders(List<IDictionary<string, object>> orders, bool fromQuantumSelection)
        {
            var pickinglists = orders.Select(o => o.Get("pickinglist")).ToArray();

            if (!fromQuantumSelection)
            {
                await LockOrders(pickinglists);
            }

            // Package lists are fetched in one request for all given pickinglists and attached to
            // the matching orders before navigation.
            if (configService.GetSetting(Routine, "DownloadPackageList") == "true")
            {
                await DownloadPackageList(orders, pickinglists);
            }

            // Downloading blacklisted barcodes takes precedence. DuplicateBarcodeControl alone
            // only initialises the routine's table.
            if (configService.GetSetting(Routine, "DownloadBlacklistedBarcodes") == "true")
            {
                await dataService.DownloadBlacklistedBarcodes(Routine);
            }
            else if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                dataService.InitializeBlacklistedBarcodeTable(Routine);
            }

            // A single order from single selection carries no multi-pick fields. Quantum results
            // and multiple mode always get them, even for one order.
            if (orders.Count > 1 || SelectionMode == SelectionMode.Multiple || fromQuantumSelection)
            {
                SetMultiPickInformation(orders, pickinglists);
            }

            var parameters = new NavigationParameters
            {
                { "selectedOrders", orders }
            };

            NavigateToPickingOrderPage(parameters);
            await ShowPickingInformation(orders);
        }

        /// <summary>
        /// orders must not be empty, since orders[0] is read. Example: orders 1001, 1002 and 1003
        /// each get multiPickinglists "1001,1002,1003", ordersequence 1 to 3, totalorders 3 and the
        /// first order's orderno as mainorderno. Only 1001 has ismainorder true.
        /// </summary>
        private void SetMultiPickInformation(List<IDictionary<string, object>> orders, string[] pickinglists)
        {
            var multiPicklists = string.Join(",", pickinglists);
            var mainOrderno = orders[0].Get("orderno");

            for (int i = 0; i < orders.Count; i++)
            {
                var order = orders[i];
                order["multiPickinglists"] = multiPicklists;
                order["ordersequence"] = i + 1;
                order["mainorderno"] = mainOrderno;
                order["ismainorder"] = i == 0;
                order["totalorders"] = orders.Count;
            }
        }

        /// <summary>
        /// Collects the non-blank "pickinginformation" texts, drops exact duplicates, and shows
        /// them joined by newlines in a single alert. Nothing is shown when there are none or
        /// orders is null.
        /// </summary>
        public async System.Threading.Tasks.Task ShowPickingInformation(List<IDictionary<string, object>> orders)
        {
            var pickinginformation = orders?.Where(o => !string.IsNullOrWhiteSpace(o.Get("pickinginformation"))).Select(x => x.Get("pickinginformation")).ToList().Distinct().ToList();

            if (pickinginformation?.Count > 0)
            {
                var pickingInformationString = string.Join("\n", pickinginformation);
                await dialogService.DisplayAlert(Text("Info"), pickingInformationString, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Uses the routine's multiPickQuery setting, or "pickinglistMulti" when that is blank, at
        /// API version 2.0. With MultiPick "question" and more than one result the user is asked
        /// first. Busy is cleared while the question is shown, and a NO answer returns null so the
        /// caller falls back to the single row.
        /// </summary>
        public async System.Threading.Tasks.Task<List<IDictionary<string, object>>> GetMultiPickOrders(string pickinglist)
        {
            var query = configService.GetSetting(Routine, "multiPickQuery");

            if (string.IsNullOrWhiteSpace(query))
                query = "pickinglistMulti";

            var orders = await apiCallManager.GetItems(query, "2.0", PickinglistLimit, "pickinglist", pickinglist);

            if (orders?.Count > 1 && MultiPick.EqualsIgnoreCase("question"))
            {
                IsBusy = false;
                var alertMessage = Text("There are multiple pickinglists for the selected row. Pick all pickinglists?");
                var responseYN = await dialogService.DisplayAlert(Text("Pick all?"), alertMessage, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
                IsBusy = true;

                if (!responseYN)
                {
                    orders = null;
                }
            }

            return orders;
        }

        /// <summary>
        /// Fetches the packages for all given pickinglists with one "in" filter and attaches each
        /// order's matching packages as "packagelist". Orders with no matching package keep
        /// whatever "packagelist" they already had, and an empty result changes nothing.
        /// </summary>
        public async System.Threading.Tasks.Task DownloadPackageList(List<IDictionary<string, object>> orders, string[] pickinglists)
        {
            var filter = new List<UrlFilter>
            {
                new UrlFilter("pickinglist", true, pickinglists) { Operator = "in" }
            };

            var packages = await apiCallManager.GetItems("packages", "1.0", filter, 100, true);

            if (packages?.Count > 0)
            {
                if (orders?.Count > 0)
                {
                    foreach (var order in orders)
                    {
                        var orderPackages = packages.Where(p => p.Get("pickinglist") == order.Get("pickinglist")).ToList();

                        if (orderPackages.Any())
                        {
                            order["packagelist"] = orderPackages;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true, after queuing an alert, when the row is locked by a different user, using
        /// the same "1"/"true" rule as ColorOrder; callers must stop on true. It does not consult
        /// ShowLock itself: SelectOrder and OpenOrders check ShowLock first, RunParkOrder does not.
        /// The open flag only chooses the wording.
        /// </summary>
        public bool CheckOrderLock(IDictionary<string, object> order, bool open = true)
        {
            if (((order.Get("locked") ?? "").ToLower() == "1" || (order.Get("locked") ?? "").ToLower() == "true") &&
                CurrentSession.Instance.LoginSettings.FullName != order.Get("lockedby"))
            {
                var lockedBy = GetLockedBy(order);
                var alertMessage = open ? $"{Text("Cannot open order, it's locked by")} {lockedBy}" : $"{Text("Order is locked by")} {lockedBy}";
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Locked"), alertMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Blocks the calling thread for 100 ms, then queues the navigation on the main thread
        /// without awaiting it, and clears the locked-by label. Exceptions thrown inside the queued
        /// navigation action are caught and dropped there.
        /// </summary>
        public void NavigateToPickingOrderPage(NavigationParameters parameters)
        {
            try
            {
                System.Threading.Tasks.Task.Delay(100).Wait();
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        navigationService.NavigateAsync("PickingOrderPage", parameters);
                    }
                    catch { }
                });

                LockedBy = "";
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Uses the same parked-file path as ParkOrder. Any error while checking counts as no file.
        /// </summary>
        public bool OrderFileExists(string pickinglist)
        {
            try
            {
                var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
                var filename = $"{directory}/Pickinglist_{pickinglist}.json";
                return fileService.FileExists(filename);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Ignored while the quantum dialog is visible. Otherwise it sets busy and runs Search on a
        /// background task, which is why Search and its helpers marshal UI changes to the main
        /// thread.
        /// </summary>
        private void RunSearch(string searchText, bool scanned = false)
        {
            if (DialogVisible)
                return;

            IsBusy = true;

            System.Threading.Tasks.Task.Run(async () =>
            {
                await Search(searchText, scanned);
            });
        }

        /// <summary>
        /// Works like Refresh but uses the given text and reacts to the results. Parked matches
        /// come first, then the multi-selected rows, then online matches. The number of rows added
        /// from the selection is kept, so CheckSearchResults can leave them out of the hit count.
        /// </summary>
        public async System.Threading.Tasks.Task Search(string searchText, bool scanned = false)
        {
            var items = new List<IDictionary<string, object>>();

            try
            {
                var parking = configService.GetSetting(Routine, "parking");
                if (parking == "true" || parking == "auto" || OfflinePicking)
                {
                    items = GetParkedOrders(searchText);
                }

                var itemsCount = items.Count;

                if (SelectionMode == SelectionMode.Multiple && SelectedItems.Any())
                {
                    items.AddRange(SelectedItems.Select(x => (IDictionary<string, object>)x));
                }

                // Example: 2 parked matches plus 3 selected rows give itemsCount 2, items.Count 5
                // and multiSelectedOrders 3.
                var multiSelectedOrders = items.Count - itemsCount;

                if (!OfflinePicking)
                {
                    // With FindOrderByProduct set to "true", scans search with the "scannedquery"
                    // filter and typed text with "typedquery". Otherwise both use "query".
                    var findOrderByProduct = configService.GetSetting(Routine, "FindOrderByProduct") == "true";
                    var typedFilter = scanned ? "scannedquery" : "typedquery";
                    var filter = findOrderByProduct ? typedFilter : "query";
                    items = await GetOnlineOrders(items, searchText, filter);
                }

                await CheckSearchResults(items, scanned, searchText, multiSelectedOrders);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));

                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;

                errorReportService.CaptureException(ex);
            }
            finally
            {
                // Runs after success and failure alike, so the list is always replaced with
                // whatever was gathered, possibly only parked rows or nothing, and busy is
                // cleared.
                SearchFinished(items);
            }
        }

        /// <summary>
        /// Replaces the rows, clears busy, and with KeepOrderSearch saves the current search text.
        /// Errors are only reported, not shown.
        /// </summary>
        public void SearchFinished(List<IDictionary<string, object>> items)
        {
            try
            {
                UpdateItems(items, false);

                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });

                if (KeepOrderSearch)
                    SaveOrderSearch();
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Counts hits without the multi-selected rows. No hits shows an error, and one hit in
        /// single mode opens it straight away. One hit in multiple mode adds it to the selection,
        /// and more hits only refocus on hardware-keyboard devices. The refresh colour is then
        /// 1A237E for an empty search text and FF0000 otherwise.
        /// </summary>
        public async System.Threading.Tasks.Task CheckSearchResults(List<IDictionary<string, object>> items, bool scanned, string searchText, int multiSelectedOrders)
        {
            var foundOrders = items.Count - multiSelectedOrders;

            if (foundOrders == 0)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Cannot find order, searching for") + ": " + searchText + ".", Text("OK"), configService.GetSetting("system", "sounds") != "false"));

                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
            }
            else if (foundOrders == 1 && SelectionMode == SelectionMode.Single)
            {
                // In single mode no selected rows were appended, so the first item is the one hit.
                var order = items.First().ToObservable();
                await SelectOrder(order);
            }
            else if (foundOrders == 1 && SelectionMode == SelectionMode.Multiple)
            {
                // Adds the first row whose pickinglist is not yet selected, or the last row if all
                // are. Example: the selection holds 1001 and the search finds 1002 online, so
                // items are [1001, 1002] and 1002 is added.
                SelectedItems.Add(items.FirstOrDefault(i => !SelectedItems.Any(s => ((IDictionary<string, object>)s).Get("pickinglist") == i.Get("pickinglist"))) ?? items.Last());

                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
            }
            else
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
            }

            // The search box is cleared only when something was found and the search is not being
            // kept.
            if (items.Count > 0 && !KeepOrderSearch)
            {
                SearchText = "";
            }

            RefreshButtonColor = string.IsNullOrWhiteSpace(searchText) ? Color.FromHex("1A237E") : Color.FromHex("FF0000");
        }

        /// <summary>
        /// Writes {"searchText": ...} to PickinglistOrderSearch.json, or {Routine}OrderSearch.json
        /// for other routines, and GetSavedOrderSearch reads the same file back. A failed write
        /// shows an alert without awaiting it.
        /// </summary>
        public void SaveOrderSearch()
        {
            try
            {
                var filename = Routine.EqualsIgnoreCase("pickinglist") ? "PickinglistOrderSearch.json" : $"{Routine}OrderSearch.json";
                var json = JsonConvert.SerializeObject(new Dictionary<string, object> { { "searchText", SearchText ?? "" } });
                fileService.WriteFile(filename, json);
            }
            catch (Exception ex)
            {
                var failedText = $"{Text("Failed saving order search")}. {ex.Message}";
                dialogService.DisplayAlert(Text("Error"), failedText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// A missing file or a missing key yields an empty string. JSON that cannot be parsed
        /// throws to the caller, and OnNavigatedTo catches that.
        /// </summary>
        public string GetSavedOrderSearch()
        {
            string searchText = "";
            var filename = Routine.EqualsIgnoreCase("pickinglist") ? "PickinglistOrderSearch.json" : $"{Routine}OrderSearch.json";

            if (fileService.FileExists(filename))
            {
                var fileContent = fileService.ReadFile(filename);
                var dict = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileContent);
                searchText = dict?.Get("searchText") ?? "";
            }

            return searchText;
        }

        /// <summary>
        /// Navigation back is queued on the main thread without being awaited, so errors inside
        /// GoBackAsync do not reach this catch.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Runs before OnNavigatedTo. It switches Routine to the session's current routine when
        /// they differ, and only then applies the config and texts, so both read the new routine's
        /// settings.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Only for a fresh navigation, not when coming back to the page, it invokes AddClientUI
        /// (if set) with the menu name "PickingMenu" or "{Routine}_PickingMenu".
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var menu = Routine.EqualsIgnoreCase("pickinglist") ? $"PickingMenu" : $"{Routine}_PickingMenu";
                    AddClientUI?.Invoke(null, null, null, menu, null);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Resets to the defaults, then applies each routine setting that is present; a blank
        /// setting keeps the default. The order matters. OfflineMode is read before the park and
        /// release-all buttons are set. Both send-all and refresh are read before
        /// ShowSendAllRefreshButton. QuantumOrderSelection is read before AutoRefresh.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var showParkOrderButton = configService.GetSetting(Routine, "ShowParkOrderButton");
            if (!string.IsNullOrWhiteSpace(showParkOrderButton))
            {
                ShowParkOrderButton = showParkOrderButton == "true";
            }

            var showOpenOrderButton = configService.GetSetting(Routine, "ShowOpenOrderButton");
            if (!string.IsNullOrWhiteSpace(showOpenOrderButton))
            {
                ShowOpenOrderButton = showOpenOrderButton == "true";
            }

            var showReleaseOrderButton = configService.GetSetting(Routine, "ShowReleaseOrderButton");
            if (!string.IsNullOrWhiteSpace(showReleaseOrderButton))
            {
                ShowReleaseOrderButton = showReleaseOrderButton == "true";
            }

            var offlineMode = configService.GetSetting(Routine, "OfflineMode");
            if (!string.IsNullOrWhiteSpace(offlineMode))
            {
                OfflineMode = offlineMode == "true";
            }

            ShowReleaseAllButton = ShowParkAllButton = OfflineMode;

            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton))
            {
                ShowRefreshButton = showRefreshButton == "true";
            }

            var showSendAllButton = configService.GetSetting(Routine, "ShowSendAllButton");
            if (!string.IsNullOrWhiteSpace(showSendAllButton))
            {
                ShowSendAllButton = showSendAllButton == "true";
            }

            ShowSendAllRefreshButton = ShowSendAllButton && ShowRefreshButton;
            if (ShowSendAllButton)
                ShowRefreshButton = false;

            var showSelectOrderButton = configService.GetSetting(Routine, "ShowSelectOrderButton");
            if (!string.IsNullOrWhiteSpace(showSelectOrderButton))
            {
                ShowSelectOrderButton = showSelectOrderButton == "true";
            }

            var showParkingMenuButton = configService.GetSetting(Routine, "ShowParkingMenuButton");
            if (!string.IsNullOrWhiteSpace(showParkingMenuButton))
            {
                ShowParkingMenuButton = showParkingMenuButton == "true";
            }

            var showLock = configService.GetSetting(Routine, "ShowLock");
            if (!string.IsNullOrWhiteSpace(showLock))
            {
                ShowLock = showLock == "true";
            }

            var lockedColor = configService.GetSetting(Routine, "LockedColor");
            if (!string.IsNullOrWhiteSpace(lockedColor))
            {
                LockedColor = lockedColor;
            }

            var parkedColor = configService.GetSetting(Routine, "ParkedColor");
            if (!string.IsNullOrWhiteSpace(parkedColor))
            {
                ParkedColor = parkedColor;
            }

            var startedColor = configService.GetSetting(Routine, "StartedColor");
            if (!string.IsNullOrWhiteSpace(startedColor))
            {
                StartedColor = startedColor;
            }

            var confirmedColor = configService.GetSetting(Routine, "ConfirmedColor");
            if (!string.IsNullOrWhiteSpace(confirmedColor))
            {
                ConfirmedColor = confirmedColor;
            }

            var multiPick = configService.GetSetting(Routine, "MultiPick");
            if (!string.IsNullOrWhiteSpace(multiPick))
            {
                MultiPick = multiPick;
            }

            var keepOrderSearch = configService.GetSetting(Routine, "KeepOrderSearch");
            if (!string.IsNullOrWhiteSpace(keepOrderSearch))
            {
                KeepOrderSearch = keepOrderSearch == "true";
            }

            var addEmployeeFilter = configService.GetSetting(Routine, "AddEmployeeFilter");
            if (!string.IsNullOrWhiteSpace(addEmployeeFilter))
            {
                AddEmployeeFilter = addEmployeeFilter == "true";
            }

            var quantumOrderSelection = configService.GetSetting(Routine, "QuantumOrderSelection");
            if (!string.IsNullOrWhiteSpace(quantumOrderSelection))
            {
                QuantumOrderSelection = quantumOrderSelection == "true";
            }

            var autoRefresh = configService.GetSetting(Routine, "AutoRefresh");
            // Examples: "true" gives true and "false" gives false. An unset value gives true with
            // QuantumOrderSelection off and false with it on.
            AutoRefresh =  autoRefresh == "true" || (!QuantumOrderSelection && autoRefresh != "false");
            
            // Widths are parsed with the invariant culture and only a decimal point allowed.
            // "12.5" works, but "12,5", "-5" or an unset value leaves the width from
            // SetDefaultConfig in place.
            if(Double.TryParse(configService.GetSetting(Routine, "OrderIdColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var orderIdColumnWidth))
            {
                OrderIdColumnWidth = Extensions.GetGridLength(orderIdColumnWidth);
            }

            if (Double.TryParse(configService.GetSetting(Routine, "OrdernoColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var ordernoColumnWidth))
            {
                OrdernoColumnWidth = Extensions.GetGridLength(ordernoColumnWidth);
            }

            if (Double.TryParse(configService.GetSetting(Routine, "CustomernameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var customernameColumnWidth))
            {
                CustomernameColumnWidth = Extensions.GetGridLength(customernameColumnWidth);
            }

            if (Double.TryParse(configService.GetSetting(Routine, "ReferenceColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var referenceColumnWidth))
            {
                ReferenceColumnWidth = Extensions.GetGridLength(referenceColumnWidth);
            }

            var pickinglistLimit = configService.GetSetting(Routine, "PickinglistLimit");
            // A value that is not an integer, or a missing one, keeps the current limit, which
            // starts at 100.
            if (Int32.TryParse(pickinglistLimit, out var parsedPickinglistLimit))
            {
                PickinglistLimit = parsedPickinglistLimit;
            }

            // Offline picking comes from GlobalContext, which SetOfflinePicking maintains, rather
            // than from a routine setting.
            OfflinePicking = GlobalContext.Instance.OfflinePicking;
        }

        /// <summary>
        /// OfflineMode, MultiPick, ShowSendAllButton and PickinglistLimit are not reset here.
        /// Values from an earlier ApplyConfig therefore stay unless the current settings supply new
        /// ones.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowLock = true;
            ShowLockedBy = false;
            ShowParkOrderButton = true;
            ShowOpenOrderButton = true;
            ShowReleaseOrderButton = true;
            ShowParkAllButton = false;
            ShowReleaseAllButton = false;
            ShowBackButton = true;
            ShowRefreshButton = true;
            ShowSelectOrderButton = true;
            ShowParkingMenuButton = false;
            KeepOrderSearch = false;
            AddEmployeeFilter = false;
            QuantumOrderSelection = false;

            OrderIdColumnWidth = Extensions.GetGridLength(0);
            OrdernoColumnWidth = Extensions.GetGridLength(25);
            CustomernameColumnWidth = Extensions.GetGridLength(75);
            ReferenceColumnWidth = Extensions.GetGridLength(0);

            RefreshButtonColor = Color.FromHex("1A237E");
            LockedColor = "FF0000";
            ParkedColor = "FFAA00";
            StartedColor = "FFAA00";
            ConfirmedColor = "22BB22";
        }

        public override void TranslateText()
        {
            OrderIdColumnHeader = Text("Orderid");
            OrdernoColumnHeader = Text("Orderno");
            CustomernameColumnHeader = Text("Customername");
            ReferenceColumnHeader = Text("Reference");
            SearchBarPlaceholder = Text("Search...");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            SendAllButtonText = Text("ALL");
            SelectOrderButtonText = Text("SELECT");
            ParkOrderButtonText = Text("PARK");
            OpenOrderButtonText = Text("OPEN");
            ReleaseOrderButtonText = Text("RELEASE");
            ParkAllButtonText = Text("PARK ALL");
            ReleaseAllButtonText = Text("RELEASE ALL");
            CancelParkingButtonText = Text("CANCEL");

            DialogName = Text("Enter quantum of orders");
            DialogCancelButtonText = Text("CANCEL");
            DialogOkButtonText = Text("OK");
        }

        /// <summary>
        /// Handles a return from the order page that carries "Parked" or "NotParked" with a
        /// pickinglist. The matching row is replaced in place, loaded from its parked file when
        /// "Parked" is given and the file exists. It is then selected in single mode and
        /// recoloured, with the parked flag set only for "Parked".
        /// </summary>
        public void CheckNavigationParameters(NavigationParameters parameters)
        {
            var pickinglist = "";
            if (parameters.ContainsKey("Parked"))
            {
                pickinglist = parameters.GetValue<string>("Parked");
            }
            else if (parameters.ContainsKey("NotParked"))
            {
                pickinglist = parameters.GetValue<string>("NotParked");
            }

            if (!string.IsNullOrWhiteSpace(pickinglist))
            {
                var order = Items?.FirstOrDefault(o => o.Get("pickinglist") == pickinglist);

                if (order != null && order.Any())
                {
                    // The index is taken before the row object may be swapped for the copy read
                    // from its file, so the right slot is replaced.
                    var index = Items.IndexOf(order);

                    if (parameters.ContainsKey("Parked") && OrderFileExists(pickinglist))
                    {
                        var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
                        var filename = $"{directory}/Pickinglist_{pickinglist}.json";
                        var fileContent = fileService.ReadFile(filename);
                        order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileContent);
                    }
                    deviceService.RunOnMainThread(() =>
                    {
                        Items[index] = order;

                        if (SelectionMode == SelectionMode.Single)
                            SelectedItem = order;

                        ColorOrder(order, parameters.ContainsKey("Parked"));
                    });
                }
            }
        }

        /// <summary>
        /// Loads the rows on arrival. It restores the saved search, may offer to continue a parked
        /// pickinglist, may open the quantum dialog, updates a row passed back from the order page,
        /// then loads parked and online orders. Every exit clears IsNavigating and calls
        /// RunActivation(true), except the continue-on-pickinglist exit, which has already
        /// navigated away.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            var items = new List<IDictionary<string, object>>();

            try
            {
                var searchText = KeepOrderSearch ? GetSavedOrderSearch() : "";
                SearchText = searchText;

                if (CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;

                var parking = configService.GetSetting(Routine, "parking");
                var parkingActivated = parking == "true" || parking == "auto";
                var orderSent = parameters.ContainsKey("OrderSent");
                // The continue prompt is considered only when the page was not reached right after
                // sending an order and both parking and offline picking are off.
                var needUserAnswer = !orderSent && !parkingActivated && !OfflinePicking;

                if (needUserAnswer)
                {
                    // True here means the user chose to continue and navigation to the order page
                    // has been queued.
                    needUserAnswer = await ContinueOnPickinglist();
                }

                if (needUserAnswer)
                {
                    return;
                }

                if (QuantumOrderSelection)
                {
                    ShowQuantumOrderSelectionDialog(true);

                    // Without auto refresh the method returns right after opening the dialog,
                    // without loading any rows.
                    if (!AutoRefresh)
                    {
                        RefreshButtonColor = Color.FromHex("FF0000");
                        IsNavigating = false;
                        RunActivation(true);
                        return;
                    }
                }

                if (!orderSent)
                {
                    var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";

                    if (parameters.ContainsKey("Parked") || parameters.ContainsKey("NotParked"))
                    {
                        CheckNavigationParameters(parameters);

                        // If parked files remain, only the returned row is updated and the list is
                        // not reloaded. Outside offline picking the refresh colour is set to
                        // FF0000.
                        if (fileService.GetFiles(directory)?.Count > 0)
                        {
                            if (!OfflinePicking)
                            {
                                RefreshButtonColor = Color.FromHex("FF0000");
                            }
                            IsNavigating = false;
                            RunActivation(true);
                            return;
                        }
                    }

                    if (parkingActivated || OfflinePicking)
                    {
                        IsBusy = true;
                        // Parked files are read on a background task. The lambda assigns the
                        // result to the captured items variable.
                        await System.Threading.Tasks.Task.Run(() => items = GetParkedOrders(searchText));
                    }
                }

                IsBusy = true;

                // Online orders are fetched only when nothing parked was found or an order was
                // just sent, and only with AutoRefresh. Example: parking "auto" with 2 parked
                // files and no "OrderSent" shows just those 2, and outside offline picking sets
                // the colour to FF0000.
                if ((items.Count == 0 || orderSent) && AutoRefresh)
                {
                    try
                    {
                        items = await GetOnlineOrders(items, searchText);
                        RefreshButtonColor = Color.FromHex("1A237E");
                    }
                    catch (Exception ex)
                    {
                        deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"),
                            configService.GetSetting("system", "sounds") != "false"));
                        errorReportService.CaptureException(ex);
                    }
                }
                else if (!OfflinePicking)
                {
                    RefreshButtonColor = Color.FromHex("FF0000");
                }

                // Passing true drops any earlier multi-selection instead of restoring it.
                if (items != null)
                    UpdateItems(items, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Pre-fills the entry with the defaultOrderQuantum setting when asked and the value parses
        /// as an integer, and leaves it empty otherwise. It then shows and focuses the dialog and
        /// redirects scanner input to ScannedInDialog, which Activate leaves in place.
        /// </summary>
        private void ShowQuantumOrderSelectionDialog(bool setDefaltQuantum)
        {
            if (setDefaltQuantum)
            {
                var defaultOrderQuantum = configService.GetSetting(Routine, "defaultOrderQuantum");
                // Example: "07" becomes "7", and "abc" or a missing setting becomes an empty
                // entry.
                DialogInput = int.TryParse(defaultOrderQuantum, out var parsedQuantity) ? parsedQuantity.ToString() : "";
            }

            deviceService.RunOnMainThread(() =>
            {
                DialogVisible = true;
                DialogEntryFocus = true;
            });

            ScannerService.Instance.Scanned = ScannedInDialog;
        }

        /// <summary>
        /// When parked files exist, asks whether to continue, using only the first file's
        /// pickinglist. YES navigates to that order and returns true. NO deletes every parked file
        /// and the multi-pick lines file, unlocks the pickinglists read from the deleted files, and
        /// returns false.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> ContinueOnPickinglist()
        {
            var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
            var files = fileService.GetFiles(directory);

            if (files?.Count > 0)
            {
                var fileContent = fileService.ReadFile(files[0]);
                var order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileContent);
                var responseYN = await dialogService.DisplayAlert(Text("Continue?"), Text("Continue on pickinglist?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
                IsBusy = true;

                if (responseYN)
                {
                    var parameters = new NavigationParameters
                    {
                        {
                            "continueOnPickinglist", order.Get("pickinglist")
                        }
                    };

                    NavigateToPickingOrderPage(parameters);
                    return true;
                }

                // Unlocking uses only the pickinglists that DeleteFiles could read, so a file that
                // cannot be parsed is removed without its order being unlocked.
                var deletedFiles = DeleteFiles(files);
                DeleteMultiPickLinesFile();
                orderLockService.UnlockOrders(GetLockRoutine(), deletedFiles.ToArray());
            }

            return false;
        }

        /// <summary>
        /// Returns the pickinglists read from the files before deleting them. A file that cannot be
        /// read is still deleted but adds no pickinglist. A file that cannot be deleted keeps its
        /// already recorded pickinglist, and errors never stop the loop.
        /// </summary>
        public List<string> DeleteFiles(List<string> files)
        {
            var deletedFiles = new List<string>();

            try
            {
                foreach (var file in files)
                {
                    try
                    {
                        try
                        {
                            var fileContent = fileService.ReadFile(file);
                            var order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileContent);
                            deletedFiles.Add(order.Get("pickinglist"));
                        }
                        catch { } // Ignore

                        fileService.DeleteFile(file);
                    }
                    catch { } // Ignore
                }
            }
            catch
            {
                // Ignore
            }

            return deletedFiles;
        }

        /// <summary>
        /// Removes {directory}/MultiPickLines.json, where directory is "PickinglistLines" for the
        /// standard routine or "{Routine}Lines" otherwise. Any error is ignored.
        /// </summary>
        public void DeleteMultiPickLinesFile()
        {
            try
            {
                var directory = Routine.EqualsIgnoreCase("pickinglist") ? "PickinglistLines" : Routine + "Lines";
                var filename = $"{directory}/MultiPickLines.json";

                if (fileService.FileExists(filename))
                {
                    fileService.DeleteFile(filename);
                }
            }
            catch { } // Ignore
        }

        /// <summary>
        /// The default scanner handler. A scan error or a missing GTIN becomes an alert; otherwise
        /// the GTIN is searched as a scanned query, which may select the filter used for products.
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

                RunSearch(scannerData.GTIN, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Replaces Items with a new collection on the main thread, keeping only the first row for
        /// each pickinglist. Single mode selects the first row. Multiple mode rebuilds the
        /// selection from new rows whose pickinglists were selected before, unless
        /// clearSelectedItems is true. Example: selection {1002} and new rows [1001, 1002] leave
        /// the new 1002 row selected.
        /// </summary>
        public void UpdateItems(List<IDictionary<string, object>> items, bool clearSelectedItems = false)
        {
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    Items = new ObservableCollection<ObservableDictionary<string, object>>();
                    var foundSelectedItems = new List<ObservableDictionary<string, object>>();

                    foreach (var item in items)
                    {
                        if (Items.Any(i => i.Get("pickinglist") == item.Get("pickinglist")))
                            continue;

                        var convertedItem = item.ToObservable();
                        Items.Add(convertedItem);
                        if (SelectedItems?.Any(x => ((IDictionary<string, object>)x).Get("pickinglist") == item.Get("pickinglist")) == true)
                        {
                            // The new converted objects take the place of the old ones in the
                            // selection, so every selection entry is an instance that is actually
                            // in Items.
                            foundSelectedItems.Add(convertedItem);
                        }
                    }

                    if (Items.Any() && SelectionMode == SelectionMode.Single)
                    {
                        SelectedItem = Items.First();
                    }
                    else if (SelectionMode == SelectionMode.Multiple)
                    {
                        if (SelectedItems == null)
                        {
                            SelectedItems = new List<object>();
                        }
                        else if (SelectedItems.Any())
                        {
                            SelectedItems.Clear();
                        }

                        if (!clearSelectedItems && foundSelectedItems.Any())
                        {
                            SelectedItems.AddRange(foundSelectedItems);
                        }
                    }
                }
                catch (Exception ex)
                {
                    errorReportService.CaptureException(ex);
                }
            });
        }

        /// <summary>
        /// Reads each parked file as a row, colours it as parked, and sorts by OrderParkedOrdersBy
        /// when that is set. The rows are then filtered by the search text in stages: exact
        /// pickinglist, else exact orderno, else customername containing the text in any letter
        /// case, else exact customerno. The first stage with hits wins.
        /// </summary>
        public List<IDictionary<string, object>> GetParkedOrders(string searchText = "")
        {
            var items = new List<IDictionary<string, object>>();

            try
            {
                var directory = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : $"{Routine}s";
                var files = fileService.GetFiles(directory);

                // A null file list or any read or parse error ends the loop inside the try. The
                // rows read up to that point are kept, so an unreadable file hides the files after
                // it.
                foreach (var file in files)
                {
                    var fileContent = fileService.ReadFile(file);
                    var dict = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileContent);
                    ColorOrder(dict, true);
                    items.Add(dict);
                }
            }
            catch
            {
                // ignored
            }

            if (items.Count > 0 && !string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "OrderParkedOrdersBy")))
            {
                items = items.Order(configService.GetSetting(Routine, "OrderParkedOrdersBy"));
            }

            if (items.Count > 0 && !string.IsNullOrWhiteSpace(searchText))
            {
                var filteredItems = items.Where(o => o.Get("pickinglist") == searchText).ToList();

                if (filteredItems.Count == 0)
                {
                    filteredItems = items.Where(o => o.Get("orderno") == searchText).ToList();
                }

                if (filteredItems.Count == 0)
                {
                    // Example: searching "ab" with no matching pickinglist or orderno returns
                    // every row whose customer name contains "ab" or "AB".
                    filteredItems = items.Where(o => (o.Get("customername") ?? "").ToLower().Contains(searchText.ToLower())).ToList();
                }

                if (filteredItems.Count == 0)
                {
                    filteredItems = items.Where(o => o.Get("customerno") == searchText).ToList();
                }

                items = filteredItems;
            }

            return items;
        }

        /// <summary>
        /// Queries the routine's endpoint with the search filter and the optional employee filter,
        /// limited to PickinglistLimit. Rows whose pickinglist is not already in items are
        /// appended, and the list passed in is modified and returned.
        /// </summary>
        public async System.Threading.Tasks.Task<List<IDictionary<string, object>>> GetOnlineOrders(List<IDictionary<string, object>> items, string searchText = "", string filter = "query")
        {
            var onlinePickinglists = new List<IDictionary<string, object>>();

            var routineName = Routine.EqualsIgnoreCase("pickinglist") ? "pickinglist" : $"custommodule/{Routine}";
            var filterByText = new List<UrlFilter>();

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                filterByText.Add(new UrlFilter(filter, searchText));
            }

            if (AddEmployeeFilter)
            {
                filterByText.Add(new UrlFilter("employee", CurrentSession.Instance.LoginSettings.Employee ?? "") { FType = "inject" });
            }

            onlinePickinglists = await apiCallManager.GetItems(routineName, "1.0", filterByText, PickinglistLimit, true);

            foreach (var onlineItem in onlinePickinglists)
            {
                if (!items.Exists(i => i.Get("pickinglist") == onlineItem.Get("pickinglist")))
                {
                    if (!string.IsNullOrWhiteSpace(onlineItem.Get("colorcode")))
                    {
                        // The server colour is copied first because ColorOrder overwrites
                        // "colorcode", and later recolouring after a release falls back to
                        // "originalcolorcode".
                        onlineItem["originalcolorcode"] = onlineItem.Get("colorcode");
                    }

                    ColorOrder(onlineItem);

                    items.Add(onlineItem);
                }
            }

            return items;
        }

        /// <summary>
        /// Returns true when the key was handled. F9, Enter and Back share LastKeyDown, so one of
        /// them is ignored if any of the three fired within 300 ms. Enter is handled only while the
        /// dialog is open or the search box is empty; otherwise it falls through and false is
        /// returned.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            var selectedItemIndex = 0;

            try
            {
                switch (keyCode)
                {
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.DpadUp:
                        // IndexOf returns -1 when no row is selected. Up then does nothing and
                        // Down selects row 0.
                        selectedItemIndex = Items.IndexOf(SelectedItem);
                        if (selectedItemIndex > 0 && SelectionMode == SelectionMode.Single)
                        {
                            deviceService.RunOnMainThread(() => { SelectedItem = Items[selectedItemIndex - 1]; });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        selectedItemIndex = Items.IndexOf(SelectedItem);
                        if (Items.Count > selectedItemIndex + 1 && SelectionMode == SelectionMode.Single)
                        {
                            deviceService.RunOnMainThread(() => { SelectedItem = Items[selectedItemIndex + 1]; });
                        }
                        return true;
                    case KeyCode.Enter:
                        if (DialogVisible || string.IsNullOrWhiteSpace(SearchText) )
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
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }

            return false;
        }

        /// <summary>
        /// Enter confirms the quantum dialog when it is open, or otherwise opens the selected row
        /// in single mode. Multiple mode ignores it.
        /// </summary>
        private async void EnterPressed()
        {
            try
            {
                if (DialogVisible)
                {
                    await DialogOk();
                }
                else if (SelectedItem != null && SelectionMode == SelectionMode.Single)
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
        /// Sets busy and runs OpenOrders on a background task. Activate registers it as the barcode
        /// command handler's open-orders action.
        /// </summary>
        public void RunOpenOrders(List<string> pickinglists)
        {
            IsBusy = true;

            System.Threading.Tasks.Task.Run(async () =>
            {
                await OpenOrders(pickinglists);
            });
        }

        /// <summary>
        /// Fetches the named pickinglists with an "in" filter and tags the multi-pick fields when
        /// more than one is found. It stops at the first row locked by another user when ShowLock
        /// is on, and otherwise locks, optionally loads packages, navigates and shows picking
        /// information. Unlike SelectOrder it does no parked-file check, no blacklist setup and no
        /// multi-pick query.
        /// </summary>
        public async System.Threading.Tasks.Task OpenOrders(List<string> pickinglists)
        {
            try
            {
                if (pickinglists == null || !pickinglists.Any())
                    return;

                var query = Routine.EqualsIgnoreCase("pickinglist") ? "pickinglist" : $"custommodule/{Routine}";
                var urlFilters = new List<UrlFilter> { new UrlFilter("pickinglist", pickinglists) { Operator = "in" } };
                var orders = await apiCallManager.GetItems(query, "1.0", urlFilters, PickinglistLimit, true);

                if (orders?.Count > 0)
                {
                    var foundPickinglists = orders.Select(o => o.Get("pickinglist")).ToArray();

                    var multiPicklists = "";
                    // Multi-pick fields are written only for two or more rows. SelectOrders, in
                    // contrast, also writes them for a single order in multiple mode or quantum
                    // selection.
                    if (orders?.Count > 1)
                        multiPicklists = string.Join(",", foundPickinglists);

                    var mainOrderno = orders[0].Get("orderno");
                    for (int i = 0; i < orders.Count; i++)
                    {
                        var order = orders[i];
                        if (!string.IsNullOrWhiteSpace(multiPicklists))
                        {
                            order["multiPickinglists"] = multiPicklists;
                            order["ordersequence"] = i + 1;
                            order["mainorderno"] = mainOrderno;
                            order["ismainorder"] = i == 0;
                            order["totalorders"] = orders.Count;
                        }

                        // A locked row returns before LockOrders, so none of the found orders is
                        // locked or opened. Rows checked earlier keep any tags already written.
                        if (ShowLock && CheckOrderLock(order))
                            return;
                    }

                    await LockOrders(foundPickinglists);

                    if (configService.GetSetting(Routine, "DownloadPackageList") == "true")
                    {
                        await DownloadPackageList(orders, foundPickinglists);
                    }

                    var parameters = new NavigationParameters
                    {
                        { "selectedOrders", orders }
                    };

                    NavigateToPickingOrderPage(parameters);

                    await ShowPickingInformation(orders);
                }
                else
                {
                    string pickinglistList = string.Join(", ", pickinglists);
                    await dialogService.DisplayAlert(Text("Error"), Text("Cannot find order, searching for") + ": " + pickinglistList, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Attaches this page's handlers to the shared key, scanner and barcode-command instances.
        /// The scanner is left on ScannedInDialog when that is set, so an open quantum dialog keeps
        /// receiving scans.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;

                if (ScannerService.Instance.Scanned != ScannedInDialog)
                {
                    ScannerService.Instance.Scanned = OnScanned;
                }

                BarcodeCommandHandler.Instance.GoBack = GoBack;
                BarcodeCommandHandler.Instance.OpenOrders = RunOpenOrders;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Clears all four shared handlers, including a scanner handler pointing at the quantum
        /// dialog, so no key, scan or barcode command reaches this view model after deactivation.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
                BarcodeCommandHandler.Instance.OpenOrders = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

    }
}
