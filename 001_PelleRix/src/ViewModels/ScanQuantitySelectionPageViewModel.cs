/*
 * Drives a page where the user picks one of three scan quantity modes: one, a custom factor, or
 * remaining. The choice is stored as a small JSON file named after the current routine. When the
 * page is navigated to, it applies config and translations, reads the saved file, and falls back
 * to "One" if nothing is selected. It can be left through the back command, the hardware Back key
 * or the barcode go-back handler, and each of these writes the file before navigating back.
 * Activate installs this page's key, scan and go-back handlers on shared singletons, and
 * Deactivate sets them back to null.
 */
using System.Collections.Generic;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class ScanQuantitySelectionPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Starts at 80 and nothing in this class assigns it.
        /// </summary>
        private double _headerWidth = 80d;
        public double HeaderWidth { get => _headerWidth; set => SetProperty(ref _headerWidth, value); }

        private string _title;
        public string Title { get => _title; set => SetProperty(ref _title, value); }

        private bool _showTitle = true;
        public bool ShowTitle { get => _showTitle; set => SetProperty(ref _showTitle, value); }

        private string _quantityOneHeader;
        public string QuantityOneHeader { get => _quantityOneHeader; set => SetProperty(ref _quantityOneHeader, value); }

        private bool _quantityOne;
        public bool QuantityOne
        {
            get => _quantityOne;
            set
            {
                // The icon is reassigned on every set, even when the value did not change, so the
                // checkbox always matches the flag.
                SetProperty(ref _quantityOne, value);
                QuantityOneIcon = value ? "fas-check-square" : "far-square";
            }
        }

        private bool _showQuantityOne = true;
        public bool ShowQuantityOne { get => _showQuantityOne; set => SetProperty(ref _showQuantityOne, value); }

        /// <summary>
        /// All three icons start as the unchecked glyph, which matches the three flags starting
        /// false.
        /// </summary>
        private string _quantityOneIcon = "far-square";
        public string QuantityOneIcon { get => _quantityOneIcon; set => SetProperty(ref _quantityOneIcon, value); }

        private string _quantityCustomHeader;
        public string QuantityCustomHeader { get => _quantityCustomHeader; set => SetProperty(ref _quantityCustomHeader, value); }

        private bool _quantityCustom;
        public bool QuantityCustom
        {
            get => _quantityCustom;
            set
            {
                SetProperty(ref _quantityCustom, value);
                QuantityCustomIcon = value ? "fas-check-square" : "far-square";
                // The factor entry is enabled only while custom mode is selected, so entering
                // another mode also disables it.
                CustomFactorEnabled = value;
            }
        }

        private bool _showQuantityCustom = true;
        public bool ShowQuantityCustom { get => _showQuantityCustom; set => SetProperty(ref _showQuantityCustom, value); }

        private string _quantityCustomIcon = "far-square";
        public string QuantityCustomIcon { get => _quantityCustomIcon; set => SetProperty(ref _quantityCustomIcon, value); }

        /// <summary>
        /// Overwritten on every navigation by ReadScanQuantityFile, which falls back to 1 when no
        /// factor can be read.
        /// </summary>
        private double _customFactor = 1.0d;
        public double CustomFactor { get => _customFactor; set => SetProperty(ref _customFactor, value); }

        private bool _customFactorEnabled;
        public bool CustomFactorEnabled { get => _customFactorEnabled; set => SetProperty(ref _customFactorEnabled, value); }

        /// <summary>
        /// Only QuantityCustomPressed sets this, and only to true; nothing in this class resets it
        /// to false.
        /// </summary>
        private bool _customFactorFocused = false;
        public bool CustomFactorFocused { get => _customFactorFocused; set => SetProperty(ref _customFactorFocused, value); }

        private string _quantityRemainingHeader;
        public string QuantityRemainingHeader { get => _quantityRemainingHeader; set => SetProperty(ref _quantityRemainingHeader, value); }

        private bool _quantityRemaining;
        public bool QuantityRemaining
        {
            get => _quantityRemaining;
            set
            {
                SetProperty(ref _quantityRemaining, value);
                QuantityRemainingIcon = value ? "fas-check-square" : "far-square";
            }
        }

        private bool _showQuantityRemaining = true;
        public bool ShowQuantityRemaining { get => _showQuantityRemaining; set => SetProperty(ref _showQuantityRemaining, value); }

        private string _quantityRemainingIcon = "far-square";
        public string QuantityRemainingIcon { get => _quantityRemainingIcon; set => SetProperty(ref _quantityRemainingIcon, value); }

        private string _backButtonText;
        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }

        private bool _showBackButton = true;
        public bool ShowBackButton { get => _showBackButton; set => SetProperty(ref _showBackButton, value); }

        /// <summary>
        /// Copies of services that are also handed to the base class, kept here for direct use.
        /// </summary>
        INavigationService navigationService;
        ITimeService timeService;
        IDialogService dialogService;
        IConfigService configService;
        IDeviceService deviceService;
        IFileService fileService;
        public ScanQuantitySelectionPageViewModel(
                                        INavigationService navigationService,
                                        ITranslationService translationService,
                                        ITimeService timeService,
                                        IDialogService dialogService,
                                        IConfigService configService,
                                        IDeviceService deviceService,
                                        IApiCallManager apiCallManager,
                                        IFileService fileService,
                                        IBxRepository bxRepository,
                                        IDataService dataService,
                                        IToastService toastService,
                                        IErrorReportService errorReportService)
                                        : base(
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
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.fileService = fileService;
            // Inherited identifiers for this page, set once at construction.
            Routine = "general";
            Screen = "scanquantityselection";
        }

        /// <summary>
        /// Each read of a command property builds a new BxCommand around the method, passing
        /// timeService along.
        /// </summary>
        public BxCommand GoBackCommand { get { return new BxCommand(timeService, GoBack); } }
        public BxCommand QuantityOnePressedCommand { get { return new BxCommand(timeService, QuantityOnePressed); } }
        public BxCommand QuantityCustomPressedCommand { get { return new BxCommand(timeService, QuantityCustomPressed); } }
        public BxCommand QuantityRemainingPressedCommand { get { return new BxCommand(timeService, QuantityRemainingPressed); } }

        /// <summary>
        /// Each of the three press methods assigns all three flags, so exactly one mode is true
        /// afterwards.
        /// </summary>
        public void QuantityRemainingPressed()
        {
            try
            {
                QuantityOne = false;
                QuantityCustom = false;
                QuantityRemaining = true;
            }
            catch (System.Exception ex)
            {
                // The alert plays a sound unless the system "sounds" setting is exactly "false".
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void QuantityCustomPressed()
        {
            try
            {
                QuantityOne = false;
                QuantityCustom = true;
                QuantityRemaining = false;
                // Focus moves to the factor entry only when a hardware keyboard is in use.
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    CustomFactorFocused = true;
                }
            }
            catch (System.Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void QuantityOnePressed()
        {
            try
            {
                QuantityOne = true;
                QuantityCustom = false;
                QuantityRemaining = false;
            }
            catch (System.Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// When more than one flag is set, Custom takes priority over Remaining, and Remaining over
        /// One.
        /// </summary>
        public void SaveScanQuantityFile()
        {
            string mode;

            if (QuantityCustom)
            {
                mode = "Custom";
            }
            else if (QuantityRemaining)
            {
                mode = "Remaining";
            }
            else
            {
                mode = "One";
            }

            // The factor is saved in every mode, not just Custom; for example, custom mode with
            // 2.5 serializes to {"mode":"Custom","factor":2.5}.
            var values = new Dictionary<string, object>()
            {
                { "mode", mode },
                { "factor", CustomFactor }
            };
            var fileContent = Newtonsoft.Json.JsonConvert.SerializeObject(values);
            // The file name is prefixed with the current routine, so routine "picking" writes
            // "pickingScanQuantity.json" and each routine keeps its own choice.
            var fullFileName = CurrentSession.Instance.CurrentRoutine + "ScanQuantity.json";

            fileService.WriteFile(fullFileName, fileContent);
        }

        public void GoBack()
        {
            try
            {
                // Saving comes before navigation so that the file already holds the new choice
                // when the previous page resumes.
                SaveScanQuantityFile();
                NavigationParameters parameters = new NavigationParameters
                {
                    { "scanQuantitySelected", "" }
                };
                // GoBackAsync is dispatched to the main thread and not awaited, so this catch
                // covers saving and dispatching but not the navigation itself.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (System.Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Config and translations are applied before the saved file is read; the default
                // mode is only chosen if the file selected nothing.
                ApplyConfig();
                TranslateText();
                ReadScanQuantityFile();

                // This applies when the file is missing or reading it fails before a mode is
                // pressed.
                if (!QuantityOne && !QuantityCustom && !QuantityRemaining)
                {
                    QuantityOnePressed();
                }

                // This is applied after the mode is restored, so a saved "Remaining" stays
                // selected even when the parameter hides that option.
                if (parameters != null && parameters.ContainsKey("showQuantityRemaining"))
                {
                    ShowQuantityRemaining = parameters.GetValue<bool>("showQuantityRemaining");
                }
            }
            catch (System.Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void ReadScanQuantityFile()
        {
            // Stays 1 when the file does not exist. If jsonData is null, the null-conditional call
            // yields null and the final line still gives 1.
            double? factor = 1;

            try
            {
                string fileName = CurrentSession.Instance.CurrentRoutine + "ScanQuantity.json";

                if (fileService.FileExists(fileName))
                {
                    var jsonData = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile(fileName));

                    string value = jsonData?.Get("mode");
                    // Any mode other than "Custom" or "Remaining", compared ignoring case, selects
                    // One.
                    if (value.EqualsIgnoreCase("Custom"))
                    {
                        QuantityCustomPressed();
                    }
                    else if (value.EqualsIgnoreCase("Remaining"))
                    {
                        QuantityRemainingPressed();
                    }
                    else
                    {
                        QuantityOnePressed();
                    }

                    factor = jsonData?.Get<double?>("factor");
                }
            }
            catch
            {
                // nothing todo - just continue
            }

            // Runs after both success and a swallowed exception, so CustomFactor is always reset,
            // either to the saved value or to 1.
            CustomFactor = factor.HasValue ? factor.Value : 1;
        }

        /// <summary>
        /// Each header has a colon appended after translation, so a translated "One" shows as
        /// "One:".
        /// </summary>
        public override void TranslateText()
        {
            Title = Text("Select scan mode");
            QuantityOneHeader = Text("One") + ":";
            QuantityCustomHeader = Text("Custom") + ":";
            QuantityRemainingHeader = Text("Remaining") + ":";
            BackButtonText = Text("BACK");
        }

        public override void ApplyConfig()
        {
            // Defaults are restored first, so a setting removed since the last visit goes back to
            // visible.
            SetDefaultConfig();

            string configValue = configService.GetSetting("general", "ShowScanQuantityTitle");
            if (string.IsNullOrWhiteSpace(configValue) == false)
            {
                // An empty or whitespace setting keeps the default. The match is case-sensitive,
                // so "True" or "yes" hides the title.
                ShowTitle = configValue == "true";
            }

            configValue = configService.GetSetting("general", "ShowScanQuantityBackButton");
            if (string.IsNullOrWhiteSpace(configValue) == false)
            {
                // Same rule as the title: only an exact "true" shows the back button once the
                // setting is non-empty.
                ShowBackButton = configValue == "true";
            }
        }

        public void SetDefaultConfig()
        {
            ShowTitle = true;
            ShowBackButton = true;
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Clears the inherited navigation flag and then activates the page, which installs the
            // handlers through Activate.
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true for F9 and Back even when the press is throttled, so those keys count as
        /// handled. Other keys, and any exception, return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                if (keyCode == KeyCode.F9)
                {
                    // F9 and Back share one LastKeyDown stamp, so a Back pressed 200 ms after an
                    // accepted F9 is ignored. The stamp is updated only after the action runs.
                    if ((System.DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        LastKeyDown = System.DateTime.Now;
                    }

                    return true;
                }
                else if (keyCode == KeyCode.Back)
                {
                    if ((System.DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack();
                        LastKeyDown = System.DateTime.Now;
                    }

                    return true;
                }
            }
            catch
            {
                // nothing todo
            }

            return false;
        }

        public override void Activate()
        {
            try
            {
                // These singletons hold one handler each, so assigning here replaces whatever the
                // previous page had installed.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;

                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch
            {
                // nothing todo
            }
        }

        public override void Deactivate()
        {
            try
            {
                // Clearing to null detaches this page so key, scan and go-back events no longer
                // reach it after deactivation.
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;

                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch
            {
                // nothing todo
            }
        }

        /// <summary>
        /// Registered in Activate so that scans arriving while this page is active are received and
        /// discarded.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            // ignore scanning on this page
        }
    }
}
