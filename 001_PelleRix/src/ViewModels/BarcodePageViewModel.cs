/*
 * Shows a barcode whose text and format arrive as navigation parameters, and lets the user leave
 * the page by command, key or handler. On arrival, OnNavigatingTo translates the back-button label
 * and copies the parameters into the bindable Barcode and BarcodeFormat properties. OnNavigatedTo
 * then clears IsNavigating and calls RunActivation(true). Activate attaches this page's callbacks
 * to the shared key, scanner and barcode-command singletons, and Deactivate sets them back to
 * null. Errors are shown in an alert that plays a sound unless the system/sounds setting is
 * exactly "false".
 */
using Prism.Navigation;
using System;
using ZXing;

namespace PelleRix.ViewModels
{
    public class BarcodePageViewModel : BxViewModel, INavigationAware
    {
        readonly INavigationService navigationService;
        readonly IDialogService dialogService;
        readonly IDeviceService deviceService;
        readonly ITimeService timeService;
        readonly IConfigService configService;

        private string _barcode = "";
        public string Barcode
        {
            get => this._barcode;
            set => SetProperty(ref this._barcode, value);
        }

        /// <summary>
        /// Stays QR_CODE when no barcodeFormat parameter is passed or when its text fails to parse.
        /// </summary>
        private BarcodeFormat _barcodeFormat = BarcodeFormat.QR_CODE;
        public BarcodeFormat BarcodeFormat
        {
            get => this._barcodeFormat;
            set => SetProperty(ref this._barcodeFormat, value);
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get => this._backButtonText;
            set => SetProperty(ref this._backButtonText, value);
        }

        public BarcodePageViewModel(
            INavigationService navigationService,
            IDialogService dialogService,
            IBxRepository bxRepository,
            IApiCallManager apiCallManager,
            IDeviceService deviceService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDataService dataService,
            IFileService fileService,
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
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.timeService = timeService;
            this.configService = configService;
            Routine = "general";
            Screen = "barcode";
        }

        public BxCommand GoBackCommand
        {
            // Each read builds a new BxCommand around GoBack.
            get => new BxCommand(this.timeService, GoBack);
        }

        public void GoBack()
        {
            try
            {
                // Navigation is handed to the main thread and its task is not awaited, so this
                // method returns at once.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                // The alert task is discarded because GoBack is synchronous.
                _ = this.dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    this.configService.GetSetting("system", "sounds") != "false"
                );
            }
        }

        /// <summary>
        /// Runs as async void for the navigation callback. A missing key leaves the property at its
        /// previous or default value.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                TranslateText();
                
                if (parameters.ContainsKey("barcode"))
                {
                    Barcode = parameters.GetValue<string>("barcode");
                }
                
                if (parameters.ContainsKey("barcodeFormat"))
                {
                    var barcodeFormat = parameters.GetValue<string>("barcodeFormat");

                    // The parse ignores case, so "code_128" gives CODE_128. A string that does not
                    // parse leaves BarcodeFormat unchanged.
                    if (Enum.TryParse(barcodeFormat, true, out BarcodeFormat barcodeFormatEnum))
                    {
                        BarcodeFormat = barcodeFormatEnum;
                    }
                }

            }
            catch (Exception ex)
            {
                // This alert is awaited because the method is async, unlike the one in GoBack.
                await this.dialogService.DisplayAlert(
                    Text("Error"),
                    Text(ex.Message),
                    Text("OK"),
                    this.configService.GetSetting("system", "sounds") != "false"
                );
            }
        }

        public override void TranslateText()
        {
            BackButtonText = Text("BACK");
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            // The base call comes first. Activation is requested only after IsNavigating is
            // cleared.
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true for F9 and Back even when the debounce skips the action, and false for
        /// other keys or when an exception is swallowed.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                if (keyCode == KeyCode.F9)
                {
                    // F9 and Back share LastKeyDown, so they share one 300 ms window. For example,
                    // Back at 0 ms navigates, and F9 at 200 ms is ignored but still returns true.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        // The timestamp is updated only after the action runs. If the action
                        // throws, the next press is not debounced.
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.Back)
                {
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

        public override void Activate()
        {
            try
            {
                // Each assignment replaces whatever handler the singleton held before.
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
                // Sets each callback to null.
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        /// <summary>
        /// The body is empty, so any scan delivered while this page is active has no effect.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
        }
    }
}
