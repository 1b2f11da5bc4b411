/*
 * Shows a list of picking lines, each a dictionary of column values passed in under the navigation
 * parameter "items", and sends the chosen line back to the previous page under
 * "selectedBatchLine". On each arrival, OnNavigatingTo settles Routine first, because ApplyConfig
 * and AddClientUIToPage both read it; it then reads the per-routine column widths and back-button
 * setting, translates the headers and loads the items. OnNavigatedTo may preselect the first line
 * in hardware-keyboard mode. Activate hooks KeyDown, OnScanned and RunGoBack into shared
 * singletons, and Deactivate clears them. A line can be chosen by tapping it or by Enter, and both
 * paths reach SelectItem through the shared SelectedItem.
 */
using System;
using Prism.Navigation;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace PelleRix.ViewModels
{
    public class PickingLineListPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        /// <summary>
        /// These six services are kept here as well as passed to the base class, because the
        /// methods below call them directly.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// The highlighted line. It is set by a tap, by the arrow keys and by OnNavigatedTo, and
        /// its value is what SelectItem sends back.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set
            {
                SetProperty(ref _selectedItem, value);
            }
        }

        /// <summary>
        /// Starts as an empty list, so KeyDown's IndexOf and Count work before any "items"
        /// parameter arrives. A change notice is raised only when the whole list is replaced, not
        /// when entries are added to it.
        /// </summary>
        private List<ObservableDictionary<string, object>> _items = new List<ObservableDictionary<string, object>>();
        public List<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// The widths start with location, product number, batch number and unit factor at 0,
        /// description at 60, and quantity and unit at 20 each. ApplyConfig overrides any width
        /// that has a valid setting for the routine.
        /// </summary>
        private GridLength _locationColumnWidth = (0d).GetGridLength();
        public GridLength LocationColumnWidth
        {
            get => _locationColumnWidth;
            set
            {
                SetProperty(ref _locationColumnWidth, value);
            }
        }
        /// <summary>
        /// Each header stays null until TranslateText fills it on arrival.
        /// </summary>
        private string _locationColumnHeader;
        public string LocationColumnHeader
        {
            get => _locationColumnHeader;
            set
            {
                SetProperty(ref _locationColumnHeader, value);
            }
        }

        private GridLength _productnoColumnWidth = (0d).GetGridLength();
        public GridLength ProductnoColumnWidth
        {
            get => _productnoColumnWidth;
            set
            {
                SetProperty(ref _productnoColumnWidth, value);
            }
        }
        private string _productnoColumnHeader;
        public string ProductnoColumnHeader
        {
            get => _productnoColumnHeader;
            set
            {
                SetProperty(ref _productnoColumnHeader, value);
            }
        }

        private GridLength _productnameColumnWidth = (60d).GetGridLength();
        public GridLength ProductnameColumnWidth
        {
            get => _productnameColumnWidth;
            set
            {
                SetProperty(ref _productnameColumnWidth, value);
            }
        }
        private string _productnameColumnHeader;
        public string ProductnameColumnHeader
        {
            get => _productnameColumnHeader;
            set
            {
                SetProperty(ref _productnameColumnHeader, value);
            }
        }

        private GridLength _batchnoColumnWidth = (0d).GetGridLength();
        public GridLength BatchnoColumnWidth
        {
            get => _batchnoColumnWidth;
            set
            {
                SetProperty(ref _batchnoColumnWidth, value);
            }
        }
        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader
        {
            get => _batchnoColumnHeader;
            set
            {
                SetProperty(ref _batchnoColumnHeader, value);
            }
        }

        private GridLength _quantityColumnWidth = (20d).GetGridLength();
        public GridLength QuantityColumnWidth
        {
            get => _quantityColumnWidth;
            set
            {
                SetProperty(ref _quantityColumnWidth, value);
            }
        }
        private string _quantityColumnHeader;
        public string QuantityColumnHeader
        {
            get => _quantityColumnHeader;
            set
            {
                SetProperty(ref _quantityColumnHeader, value);
            }
        }

        private GridLength _unitColumnWidth = (20d).GetGridLength();
        public GridLength UnitColumnWidth
        {
            get => _unitColumnWidth;
            set
            {
                SetProperty(ref _unitColumnWidth, value);
            }
        }
        private string _unitColumnHeader;
        public string UnitColumnHeader
        {
            get => _unitColumnHeader;
            set
            {
                SetProperty(ref _unitColumnHeader, value);
            }
        }

        private GridLength _unitfactorColumnWidth = (0d).GetGridLength();
        public GridLength UnitfactorColumnWidth
        {
            get => _unitfactorColumnWidth;
            set
            {
                SetProperty(ref _unitfactorColumnWidth, value);
            }
        }
        private string _unitfactorColumnHeader;
        public string UnitfactorColumnHeader
        {
            get => _unitfactorColumnHeader;
            set
            {
                SetProperty(ref _unitfactorColumnHeader, value);
            }
        }

        private string _backButtonText = "";
        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }

        /// <summary>
        /// The button starts visible, and only a non-blank ShowLineListBackButton setting changes
        /// this (see ApplyConfig).
        /// </summary>
        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }

        #region ctor

        /// <summary>
        /// Every service is forwarded to the base class. Routine starts as "pickinglist", and
        /// OnNavigatingTo may replace it with the session's routine.
        /// </summary>
        public PickingLineListPageViewModel(INavigationService navigationService,
                                            ITimeService timeService,
                                            ITranslationService translationService,
                                            IConfigService configService,
                                            IDeviceService deviceService,
                                            IDialogService dialogService,
                                            IApiCallManager apiCallManager,
                                            IBxRepository bxRepository,
                                            IDataService dataService,
                                            IFileService fileService,
                                            IToastService toastService,
                                            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.errorReportService = errorReportService;

            Routine = "pickinglist";
            Screen = "picking";
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read builds a new command instance that routes to ItemTapped.
        /// </summary>
        public Prism.Commands.DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get { return new Prism.Commands.DelegateCommand<ObservableDictionary<string, object>>(ItemTapped); }
        }

        /// <summary>
        /// Goes back with no parameters, so the previous page receives no "selectedBatchLine". A
        /// new BxCommand is built on each access.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack(null));

        #endregion

        #region Methods


        /// <summary>
        /// SelectedItem is assigned only when the tapped item differs, but SelectItem runs for any
        /// non-null selection. Tapping the already highlighted line still returns it. The last
        /// alert argument is true unless the "system"/"sounds" setting is exactly "false".
        /// </summary>
        void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                    SelectedItem = item;

                if (SelectedItem != null)
                    SelectItem();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Returns selected batchLine
        /// </summary>
        public void SelectItem()
        {
            // The line goes under the key "selectedBatchLine". This is reached by tap and by
            // Enter, and with nothing selected the parameter holds null.
            NavigationParameters p = new NavigationParameters();
            p.Add("selectedBatchLine", SelectedItem);
            GoBack(p);
        }

        /// <summary>
        /// Goes back to previous page
        /// </summary>
        public void GoBack(NavigationParameters parameters)
        {
            try
            {
                // Navigation is dispatched onto the main thread. The task from GoBackAsync is not
                // awaited, so GoBack returns before the page change finishes.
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

        #endregion

        #region Lifecycle

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The session's routine replaces the default only when it is non-blank and
                // differs, ignoring case. This must run before ApplyConfig and AddClientUIToPage.
                // For example, session routine "transfer" makes config reads use "transfer" and
                // the screen name "transfer_Pickinglist".
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);

                // When "items" is absent, the list already held stays in place.
                if (parameters.ContainsKey("items"))
                    Items = parameters.GetValue<List<ObservableDictionary<string, object>>>("items");
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                // Client UI is added only on a New navigation, so coming back to this page does
                // not add it again. Routine "pickinglist" in any letter case maps to
                // "Pickinglist", and any other routine R maps to "R_Pickinglist". The
                // null-conditional call skips the step when no handler is set.
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    string screenName = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglist" : $"{Routine}_Pickinglist";
                    AddClientUI?.Invoke(null, null, null, screenName, null);
                }
            }
            catch (Exception ex)
            {
                // Failures here are only reported; no alert is shown.
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Applies config.
        /// </summary>
        public override void ApplyConfig()
        {
            // A blank setting keeps the current value. "true" shows the button, and any other
            // non-blank text, such as "True" or "yes", hides it.
            string configShowLineListBackButton = configService.GetSetting(Routine, "ShowLineListBackButton");
            if (!string.IsNullOrWhiteSpace(configShowLineListBackButton))
                ShowBackButton = configShowLineListBackButton == "true";

            // AllowDecimalPoint with the invariant culture accepts "12.5" as 12.5. It rejects
            // "-5", "12,5" and " 10" because of the sign, comma or space. A failed parse leaves
            // that width unchanged, and the same val is reused for each column.
            if (Double.TryParse(configService.GetSetting(Routine, "LocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double val))
                LocationColumnWidth = val.GetGridLength();

            if (Double.TryParse(configService.GetSetting(Routine, "ProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val))
                ProductnoColumnWidth = val.GetGridLength();

            if (Double.TryParse(configService.GetSetting(Routine, "ProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val))
                ProductnameColumnWidth = val.GetGridLength();

            if (Double.TryParse(configService.GetSetting(Routine, "BatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val))
                BatchnoColumnWidth = val.GetGridLength();

            if (Double.TryParse(configService.GetSetting(Routine, "QuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val))
                QuantityColumnWidth = val.GetGridLength();

            if (Double.TryParse(configService.GetSetting(Routine, "UnitColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val))
                UnitColumnWidth = val.GetGridLength();

            if (Double.TryParse(configService.GetSetting(Routine, "UnitfactorColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out val))
                UnitfactorColumnWidth = val.GetGridLength();
        }

        /// <summary>
        /// Translates labels, placeholders etc.
        /// </summary>
        public override void TranslateText()
        {
            // Text looks these keys up. This runs on every OnNavigatingTo, so the headers follow
            // the current language.
            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            UnitfactorColumnHeader = Text("Fac");
            BackButtonText = Text("BACK");
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            // The base handler runs first. In hardware-keyboard mode the first line is selected on
            // the main thread, even when returning, so arrow keys start from the top.
            base.OnNavigatedTo(parameters);

            try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    // Reset to the first item if "keyboard" mode
                    if (Items?.Any() == true)
                        deviceService.RunOnMainThread(() => { SelectedItem = Items.First(); });
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }

            // IsNavigating and RunActivation sit outside the try, so they run even if preselection
            // throws.
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Handles key presses
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            // Returns true for the five keys it handles and false for any other key or after an
            // exception.
            int currentIndex;

            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // IndexOf gives -1 when nothing is selected or the selection is not in
                        // Items. Up then does nothing, as it also does at index 0.
                        currentIndex = Items.IndexOf(SelectedItem);
                        if (currentIndex > 0)
                        {
                            deviceService.RunOnMainThread(() => { SelectedItem = Items[currentIndex - 1]; });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        // From -1 this selects index 0. With 3 items and index 2, Count 3 > 3 is
                        // false, so the selection stays on the last line. Up and Down are not
                        // debounced and leave LastKeyDown untouched.
                        currentIndex = Items.IndexOf(SelectedItem);
                        if (Items.Count > (currentIndex + 1))
                        {
                            deviceService.RunOnMainThread(() => { SelectedItem = Items[currentIndex + 1]; });
                        }
                        return true;
                    case KeyCode.Enter:
                        // Enter, F9 and Back act only when more than 300 ms have passed since the
                        // last such action. LastKeyDown is updated only when the action runs, so
                        // rapid repeats are dropped.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            SelectItem();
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
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGoBack();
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
        /// Runs barcode gobackcommand
        /// </summary>
        public void RunGoBack()
        {
            // Goes back without a selection. This is shared by the Back key and the barcode
            // go-back hook.
            GoBack(null);
        }

        public override void Activate()
        {
            try
            {
                // Assigning these handlers replaces any set by another page, so only the most
                // recently activated page receives keys, scans and barcode go-back. Deactivate
                // nulls them so a hidden page gets none.
                KeyEventHandler.Instance.KeyDown = this.KeyDown;

                // Scans are routed to OnScanned, whose body is empty, so scanning has no effect on
                // this page.
                ScannerService.Instance.Scanned = this.OnScanned;
                BarcodeCommandHandler.Instance.GoBack = this.RunGoBack;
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
                // Nulling a handler that another page has since set would also clear it for that
                // page, so Deactivate is meant to run before the next page's Activate.
                KeyEventHandler.Instance.KeyDown = null;

                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        #endregion

        public void OnScanned(ScannerData scannerData)
        {
        }
    }
}
