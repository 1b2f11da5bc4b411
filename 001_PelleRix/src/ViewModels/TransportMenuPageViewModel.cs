/*
 * Drives a transport menu screen where an order number is typed or scanned, looked up over the
 * API, and opened on the shipment picking page. Typed searches come through
 * SingleOrderSearchCommand and scans through OnScanned; both go through RunSingleOrderSearch,
 * which sets IsBusy and runs SingleOrderSearch on a background task that clears IsBusy in its
 * finally block. OnNavigatingTo adopts the session's current routine before ApplyConfig and
 * TranslateText read settings and labels for it. Activate and Deactivate attach and detach this
 * instance's key, scan and go-back handlers on shared singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Microsoft.AppCenter.Crashes;
using Prism.Navigation;

namespace PelleRix.ViewModels
{
    public class TransportMenuPageViewModel : BxViewModel, INavigationAware
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// When true, GetOnlineOrder sends the logged-in employee as a filter; ApplyConfig resets
        /// it to false and then applies the routine's AddEmployeeFilter setting.
        /// </summary>
        public bool AddEmployeeFilter { get; set; }

        private string _singleOrderSearchPlaceholder;
        public string SingleOrderSearchPlaceholder
        {
            get => _singleOrderSearchPlaceholder;
            set => SetProperty(ref _singleOrderSearchPlaceholder, value);
        }

        private string _singleOrderSearchText;
        public string SingleOrderSearchText
        {
            get => _singleOrderSearchText;
            set => SetProperty(ref _singleOrderSearchText, value);
        }

        private bool _singleOrderSearchFocused;
        public bool SingleOrderSearchFocused
        {
            get => _singleOrderSearchFocused;
            set => SetProperty(ref _singleOrderSearchFocused, value);
        }

        /// <summary>
        /// Starts visible; ApplyConfig sets it back to true before reading the routine's setting,
        /// so only an explicit setting hides the search.
        /// </summary>
        private bool _showSingleOrderSearch = true;
        public bool ShowSingleOrderSearch
        {
            get => _showSingleOrderSearch;
            set => SetProperty(ref _showSingleOrderSearch, value);
        }

        private string _backButtonText;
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

        public TransportMenuPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IConfigService configService,
            IDeviceService deviceService,
            IFileService fileService,
            IBxRepository bxRepository,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService) :
            base(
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
                errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.configService = configService;
            this.deviceService = deviceService;
            this.errorReportService = errorReportService;
            // "transport" selects the plain "transport/" URL in GetOnlineOrder; OnNavigatingTo may
            // replace Routine with the session's routine, which changes both the URL form and the
            // config section read by ApplyConfig.
            Routine = "transport";
            Screen = "transportMenu";
        }

        /// <summary>
        /// A new command is built on every get; it searches the current text with scanned left
        /// false, so a failed typed search always refocuses the input.
        /// </summary>
        public BxCommand SingleOrderSearchCommand => new BxCommand(timeService, () =>
        {
            RunSingleOrderSearch(SingleOrderSearchText);
        });

        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        /// <summary>
        /// Shared by the back button, the Back key handler and the barcode go-back handler; the
        /// navigation itself is posted to the main thread.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception e)
            {
                // Sound is requested unless the system "sounds" setting is exactly "false", so a
                // missing setting still plays sound.
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(e.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        private void RunSingleOrderSearch(string searchText, bool scanned = false)
        {
            // IsBusy is set before the task starts so the busy state shows at once;
            // SingleOrderSearch clears it and handles its own exceptions, so the task is not
            // awaited here.
            IsBusy = true;
            Task.Run(async () =>
            {
                await SingleOrderSearch(searchText, scanned);
            });
        }

        public async Task SingleOrderSearch(string searchText, bool scanned = false)
        {
            try
            {
                // A null result covers both an empty API response and no matching order.
                var order = await GetOnlineOrder(searchText);
                if (order != null)
                {
                    // Opens the picking page first, then waits for the transport information
                    // alert; the return skips the refocus, while the finally block still clears
                    // IsBusy.
                    IsBusy = true;
                    NavigateToPickingShipmentPage(order.ToObservable());
                    await ShowTransportInformation(order);
                    return;
                }
                else
                {
                    // For a search of "A1" the message reads "No order found with search: A1."
                    // with the prefix translated.
                    var msg = Text("No order found with search") + ": " + searchText + ".";
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(
                        Text("Error"),
                        msg,
                        Text("OK"),
                        configService.GetSetting("system", "sounds") != "false"); });
                }

                // Reached only when no order was found; the exception path refocuses on its own.
                SetFocusAfterFailedSingleOrderSearch(scanned);
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(
                    Text("Error"),
                    Text(exception.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"); });
                SetFocusAfterFailedSingleOrderSearch(scanned);
                errorReportService.CaptureException(exception);
            }
            finally
            {
                // Runs on every path, including the early return after a successful search.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Set single order search input focused to show error and null keyboard when device has hardware keyboard and code is entered from scanner.
        /// </summary>
        /// <param name="scanned">is code comes from scanner</param>
        private void SetFocusAfterFailedSingleOrderSearch(bool scanned)
        {
            // A scan on a device without a hardware keyboard skips the refocus; typed searches and
            // any search on a hardware-keyboard device get the focus back.
            if (scanned && !CurrentSession.Instance.HardwareKeyboard) return;
            deviceService.RunOnMainThread(() => { SingleOrderSearchFocused = true; });
        }

        public void NavigateToPickingShipmentPage(ObservableDictionary<string, object> order)
        {
            try
            {
                // Blocks the calling thread for 100 ms before navigating; on the search path this
                // is the background task, not the UI thread.
                Task.Delay(100).Wait();
                // The picking page receives the order dictionary and a transportModule flag set to
                // true.
                NavigationParameters parameters = new NavigationParameters
                {
                    { "order", order },
                    { "transportModule", true },
                };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PickingShipmentPage", parameters); });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(e.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        public async Task ShowTransportInformation(IDictionary<string, object> order)
        {
            string transportInformation = order.Get("transportInformation");
            // Orders with blank or whitespace-only transport information show no alert.
            if (string.IsNullOrWhiteSpace(transportInformation)) return;
            await dialogService.DisplayAlert(Text("Info"), transportInformation, Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }

        public async Task<IDictionary<string, object>> GetOnlineOrder(string searchText)
        {
            // Case is ignored when comparing the routine: Routine "transport" with "A1" gives
            // "transport/A1", while Routine "returns" gives "custommodule/returns/A1".
            var url = Routine.EqualsIgnoreCase("transport") ? "transport/" + searchText : "custommodule/" + Routine + "/" + searchText;
            List<UrlFilter> urlFilters = null;
            if (AddEmployeeFilter)
            {
                urlFilters = new List<UrlFilter>
                {
                    new UrlFilter("employee", CurrentSession.Instance.LoginSettings.Employee ?? "") { FType = "inject" },
                };
            }

            List<IDictionary<string, object>> orders = await apiCallManager.GetItems(
                url,
                "1.0",
                urlFilters,
                1,
                true);
            // Only the first returned order is used; a null list yields null, as does an empty
            // one.
            return orders?.FirstOrDefault();
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The session routine replaces the current one only when it is non-blank and
                // differs ignoring case, so config and URLs follow the active routine.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                ApplyConfig();
                TranslateText();
                // Clears any previous search text each time the page is navigated to.
                SingleOrderSearchText = "";
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(
                    Text("Error"),
                    Text(e.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }

        public override void ApplyConfig()
        {
            // Defaults are applied first so a blank setting for this routine does not keep a value
            // read under an earlier routine.
            SetDefaultConfig();

            string showSingleOrderSearch = configService.GetSetting(Routine, "ShowSingleOrderSearch");
            // Only the exact string "true" enables the option: "true" gives true, "True" or "yes"
            // gives false, and blank keeps the default.
            if (!string.IsNullOrWhiteSpace(showSingleOrderSearch)) ShowSingleOrderSearch = showSingleOrderSearch == "true";
            string addEmployeeFilter = configService.GetSetting(Routine, "AddEmployeeFilter");
            if (!string.IsNullOrWhiteSpace(addEmployeeFilter)) AddEmployeeFilter = addEmployeeFilter == "true";
        }

        public void SetDefaultConfig()
        {
            ShowSingleOrderSearch = true;
            AddEmployeeFilter = false;
        }

        public override void TranslateText()
        {
            SingleOrderSearchPlaceholder = Text("Orderno");
            BackButtonText = Text("BACK");
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // On hardware-keyboard devices the search input is focused on arrival so typing goes
            // straight into it.
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                deviceService.RunOnMainThread(() => { SingleOrderSearchFocused = true; });
            }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true for Back and F9 even when the press is ignored, and false for other keys or
        /// after an exception.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.Back:
                        // LastKeyDown moves only when the action runs: presses at 0, 200 and 400
                        // ms act at 0 and 400, while 200 is ignored because only 200 ms had
                        // passed.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            GoBack();
                            LastKeyDown = DateTime.Now;
                        }

                        return true;

                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }

                        return true;
                }
            }
            catch (Exception exception)
            {
                errorReportService.CaptureException(exception);
            }

            return false;
        }

        public override void Activate()
        {
            try
            {
                // Each assignment replaces whatever handler another page left in these shared
                // slots, so the active page alone receives key, scan and go-back events.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch (Exception exception)
            {
                errorReportService.CaptureException(exception);
            }
        }

        public override void Deactivate()
        {
            try
            {
                // Clearing the slots stops events from reaching this page while it is inactive.
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception exception)
            {
                errorReportService.CaptureException(exception);
            }
        }

        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                // A scanner error is reported before the GTIN is checked; both failures raise a
                // BxException that the catch turns into an alert.
                if (!string.IsNullOrWhiteSpace(scannerData.Error)) throw new BxException(scannerData.Error);
                if (string.IsNullOrWhiteSpace(scannerData.GTIN)) throw new BxException("No valid data in input");
                // A valid GTIN is searched as the order number with scanned set, which controls
                // the refocus after a failure.
                RunSingleOrderSearch(scannerData.GTIN, true);
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"),
                    Text(exception.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(exception);
            }
        }
    }
}
