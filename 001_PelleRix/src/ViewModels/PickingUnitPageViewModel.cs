/*
 * Backs a page where the user sets a new quantity for one picking line, optionally in another
 * unit, and returns it to the previous page. OnNavigatingTo takes the line from the "addUnit" or
 * "accumulate" parameter, applies routine settings and translations, fills Units and shows the
 * line; OnNavigatedTo may preselect a unit, jump to validation, or open a box-confirmation
 * overlay. Add, Replace and the entry's completed event all run GoBackWithQuantity, which computes
 * the value with RecalculateQuantity, checks limits with HandleExceedQuantity and navigates back
 * with "newQuantity". Activate and Deactivate attach and detach this page's handlers on the shared
 * key, scanner and barcode singletons. While DialogVisible is true, the scanner handler belongs to
 * the overlay and is left in place.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using Xamarin.Forms;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
    public class PickingUnitPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// These services are also passed to the base constructor; the copies here are what this
        /// class's own methods call.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// Width passed to AddClientUI when the site-specific line fields are built; starts at 65
        /// and is overridden only by a parsable "AccumulateHeaderWidth" setting.
        /// </summary>
        private double _accumulateHeaderWidth = 65;
        public double AccumulateHeaderWidth
        {
            get { return _accumulateHeaderWidth; }
            set { SetProperty(ref _accumulateHeaderWidth, value); }
        }
        /// <summary>
        /// Set only when a "multiPickBoxId" parameter arrives, so a value from an earlier
        /// navigation stays until it is replaced.
        /// </summary>
        public string MultiPickBoxId { get; set; }

        private string _productno = "";
        public string Productno
        {
            get { return _productno; }
            // ProductInfo is rebuilt on every change, e.g. "A1" and "Bolt" give "A1 - Bolt"; while
            // ShowLine sets Productno before Productname, it briefly pairs the new number with the
            // old name.
            set
            {
                SetProperty(ref _productno, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get { return _showProductno; }
            set { SetProperty(ref _showProductno, value); }
        }

        private string _productname = "";
        public string Productname
        {
            get { return _productname; }
            // Same rebuild as the Productno setter, so ProductInfo always reflects the latest
            // pair.
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get { return _showProductname; }
            set { SetProperty(ref _showProductname, value); }
        }

        private string _productInfo = "";
        public string ProductInfo
        {
            get { return _productInfo; }
            set { SetProperty(ref _productInfo, value); }
        }

        /// <summary>
        /// ApplyConfig turns this on only when both the number and the name would be shown, and
        /// then hides those two separate fields.
        /// </summary>
        private bool _showProductInfo = false;
        public bool ShowProductInfo
        {
            get { return _showProductInfo; }
            set { SetProperty(ref _showProductInfo, value); }
        }

        private string _currentQuantityHeader;
        public string CurrentQuantityHeader
        {
            get { return _currentQuantityHeader; }
            set { SetProperty(ref _currentQuantityHeader, value); }
        }

        private string _currentQuantity = "";
        public string CurrentQuantity
        {
            get { return _currentQuantity; }
            set { SetProperty(ref _currentQuantity, value); }
        }

        private bool _showCurrentQuantity = true;
        public bool ShowCurrentQuantity
        {
            get { return _showCurrentQuantity; }
            set { SetProperty(ref _showCurrentQuantity, value); }
        }

        private string _newQuantityHeader;
        public string NewQuantityHeader
        {
            get { return _newQuantityHeader; }
            set { SetProperty(ref _newQuantityHeader, value); }
        }

        /// <summary>
        /// Text typed by the user; RecalculateQuantity parses it with the current culture, and
        /// blank text counts as 1.
        /// </summary>
        private string _newQuantity = "";
        public string NewQuantity
        {
            get { return _newQuantity; }
            set { SetProperty(ref _newQuantity, value); }
        }

        private string _newQuantityPlaceholder;
        public string NewQuantityPlaceholder
        {
            get { return _newQuantityPlaceholder; }
            set { SetProperty(ref _newQuantityPlaceholder, value); }
        }

        private bool _showNewQuantity = true;
        public bool ShowNewQuantity
        {
            get { return _showNewQuantity; }
            set { SetProperty(ref _showNewQuantity, value); }
        }

        /// <summary>
        /// Set to true in OnNavigatedTo only when the session reports a hardware keyboard, so focus
        /// lands on the entry.
        /// </summary>
        private bool _newQuantityFocused = false;
        public bool NewQuantityFocused
        {
            get { return _newQuantityFocused; }
            set { SetProperty(ref _newQuantityFocused, value); }
        }

        private string _unitHeader;
        public string UnitHeader
        {
            get { return _unitHeader; }
            set { SetProperty(ref _unitHeader, value); }
        }

        private string _unitListHeader;
        public string UnitListHeader
        {
            get { return _unitListHeader; }
            set { SetProperty(ref _unitListHeader, value); }
        }

        private string _unitname = "";
        public string Unitname
        {
            get { return _unitname; }
            set { SetProperty(ref _unitname, value); }
        }

        private bool _showUnit = true;
        public bool ShowUnit
        {
            get { return _showUnit; }
            set { SetProperty(ref _showUnit, value); }
        }

        /// <summary>
        /// Turned off for the "accumulate" entry path, which fills no unit list.
        /// </summary>
        private bool _showUnitList = true;
        public bool ShowUnitList
        {
            get { return _showUnitList; }
            set { SetProperty(ref _showUnitList, value); }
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

        private string _addButtonText;
        public string AddButtonText
        {
            get { return _addButtonText; }
            set { SetProperty(ref _addButtonText, value); }
        }

        private bool _showAddButton = true;
        public bool ShowAddButton
        {
            get { return _showAddButton; }
            set { SetProperty(ref _showAddButton, value); }
        }

        private string _replaceButtonText;
        public string ReplaceButtonText
        {
            get { return _replaceButtonText; }
            set { SetProperty(ref _replaceButtonText, value); }
        }

        private bool _showReplaceButton = true;
        public bool ShowReplaceButton
        {
            get { return _showReplaceButton; }
            set { SetProperty(ref _showReplaceButton, value); }
        }

        /// <summary>
        /// The Dialog* properties drive an in-page overlay for box confirmation, separate from the
        /// alerts shown through dialogService.
        /// </summary>
        private string _dialogName;
        public string DialogName
        {
            get { return _dialogName; }
            set { SetProperty(ref _dialogName, value); }
        }
        private string _dialogMessage;
        public string DialogMessage
        {
            get { return _dialogMessage; }
            set { SetProperty(ref _dialogMessage, value); }
        }

        private string _dialogProductInfo;
        public string DialogProductInfo
        {
            get { return _dialogProductInfo; }
            set { SetProperty(ref _dialogProductInfo, value); }
        }

        private bool _dialogVisible;
        public bool DialogVisible
        {
            get { return _dialogVisible; }
            set { SetProperty(ref _dialogVisible, value); }
        }

        private string _dialogOkButtonText;
        public string DialogOkButtonText
        {
            get { return _dialogOkButtonText; }
            set { SetProperty(ref _dialogOkButtonText, value); }
        }


        /// <summary>
        /// The picking line being edited, read by string keys such as "quantity",
        /// "pickingquantity", "unitFactor", "units" and "bxstatus".
        /// </summary>
        private ObservableDictionary<string, object> _line;
        public ObservableDictionary<string, object> Line
        {
            get { return _line; }
            set { SetProperty(ref _line, value); }
        }

        /// <summary>
        /// Replaced with a new collection on each "addUnit" navigation and filled from the line's
        /// "units" list.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _units = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Units
        {
            get { return _units; }
            set { SetProperty(ref _units, value); }
        }

        /// <summary>
        /// KeyDown navigates Units by this item's index; a null selection gives IndexOf -1, which
        /// the key handling below relies on.
        /// </summary>
        private ObservableDictionary<string, object> _selectedUnit;
        public ObservableDictionary<string, object> SelectedUnit
        {
            get { return _selectedUnit; }
            set { SetProperty(ref _selectedUnit, value); }
        }

        #region Commands

        /// <summary>
        /// Each getter call builds a new command instance wrapping the handler.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, GoBack);
            }
        }

        public BxCommand ReplaceCommand
        {
            get
            {
                return new BxCommand(timeService, Replace);
            }
        }

        public BxCommand AddCommand
        {
            get
            {
                return new BxCommand(timeService, Add);
            }
        }

        public DelegateCommand NewQuantityCompletedCommand
        {
            get
            {
                return new DelegateCommand(NewQuantityCompleted);
            }
        }

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get
            {
                return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
            }
        }


        #endregion Commands

        #region Constructor

        /// <summary>
        /// Routine and Screen start as "pickinglist" and "pickingunit"; OnNavigatingTo may swap
        /// Routine for the session's current routine before any setting is read.
        /// </summary>
        public PickingUnitPageViewModel(INavigationService navigationService, ITimeService timeService, IDialogService dialogService, ITranslationService translationService, IConfigService configService, IDeviceService deviceService,
            IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) : base(
                navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.errorReportService = errorReportService;

            Routine = "pickinglist";
            Screen = "pickingunit";
        }

        #endregion Constructor

        #region Methods


        #region DialogOk
        public BxCommand DialogOkCommand
        {
            get
            {
                return new BxCommand(timeService, DialogOk);
            }
        }
        /// <summary>
        /// Closes the box-confirmation overlay and gives scanner input back to OnScanned, undoing
        /// the redirect made by ShowMultiPickBoxConfirmationDialog.
        /// </summary>
        private void DialogOk()
        {
            try
            {
                DialogVisible = false;
                ScannerService.Instance.Scanned = new Action<ScannerData>(OnScanned);
            }
            catch (Exception ex)
            {
                // Every alert in this class plays its sound unless the "system"/"sounds" setting
                // is exactly "false".
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        #endregion DialogOk

        #region ItemTapped

        /// <summary>
        /// Used both for taps in the unit list and for the arrow keys in KeyDown, so both paths
        /// update SelectedUnit and Unitname the same way.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedUnit)
                {
                    SelectedUnit = item;
                }
                if (SelectedUnit != null)
                {
                    // A unit "Box" with factor "12" shows as "Box (12)"; an empty factor shows
                    // just "Box".
                    Unitname = String.IsNullOrEmpty(SelectedUnit.Get("factor", true)) ? SelectedUnit.Get("unitname", true) :
                            SelectedUnit.Get("unitname", true) + " (" + SelectedUnit.Get("factor", true) + ")";
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        #endregion ItemTapped

        #region NewQuantityCompleted
        private void NewQuantityCompleted()
        {
            //Text box in view has changed, same as pressing Add button
            Add();
        }

        #endregion NewQuantityCompleted

        #region Replace

        /// <summary>
        /// Replace passes add=false, so the entered quantity replaces the line's current quantity
        /// instead of being added to it.
        /// </summary>
        private void Replace()
        {
            GoBackWithQuantity(false);
        }

        #endregion Replace

        #region Add

        /// <summary>
        /// Add passes add=true, so the line's current "quantity" is added to the entered amount.
        /// </summary>
        private void Add()
        {
            GoBackWithQuantity(true);
        }

        #endregion Add

        #region GoBackWithQuantity

        /// <summary>
        /// Declared async void, so callers cannot await it; any failure, including the "Invalid
        /// quantity" error from RecalculateQuantity, is caught and shown here instead of reaching
        /// the caller.
        /// </summary>
        public async void GoBackWithQuantity(bool add)
        {
            try
            {
                var quantity = RecalculateQuantity(add);

                // A true "handled" means the limit check has already told the user and the page
                // must stay open; otherwise the returned quantity, possibly capped to the maximum,
                // is sent back.
                var (handled, recalcQuantity) = await HandleExceedQuantity(quantity);
                quantity = recalcQuantity;
                if (!handled)
                {
                    var parameters = new NavigationParameters();
                    parameters.Add("newQuantity", quantity);
                    // Navigation is run through the device's main thread, since this method may
                    // still be running after an awaited dialog.
                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.GoBackAsync(parameters);
                    });
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        #endregion GoBackWithQuantity

        #region HandleExceedQuantity

        /// <summary>
        /// Lines with "bxstatus" "new" skip every check and keep the quantity. Otherwise, with a
        /// maximum of 10 and a quantity of 12: if exceeding is not allowed, an alert is shown and
        /// handled becomes true; if it is allowed and "WarnExceedQuantity" is "true", answering NO
        /// also sets handled and answering YES keeps 12. Quantities at or below the maximum pass
        /// unchanged.
        /// </summary>
        public async Task<(bool handled, double qnt)> HandleExceedQuantity(double quantity)
        {
            if (Line.Get("bxstatus", true) == "new")
            {
                return (false, quantity);
            }

            var handled = false;
            var (allowExceed, maxQuantity) = GetExceedQuantitySetting(Line, "pickingQuantity");

            if (quantity > maxQuantity)
            {
                var warnExceedQuantity = GetLineSetting(Line, "WarnExceedQuantity", true).EqualsIgnoreCase("true");

                if (!allowExceed)
                {
                    var msg = $"{Text("Cannot exceed quantity")} {maxQuantity}";
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), msg, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    handled = true;
                }
                else if (warnExceedQuantity)
                {
                    var msg = Text("Quantity exceeded") + ". " + Text("Add anyway?");
                    var ok = await dialogService.DisplayAlert(Text("Warning"), msg, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                    if (!ok)
                    {
                        handled = true;
                    }
                }
            }
            // With "ExceedQuantityMode" "maxQuantity", a blocked or declined quantity is not
            // dropped: handled is reset and the value is capped, so 12 becomes 10 and the page
            // still navigates back.
            if (handled && GetLineSetting(Line, "ExceedQuantityMode", true).EqualsIgnoreCase("maxQuantity"))
            {
                handled = false;
                quantity = maxQuantity;
            }

            return (handled, quantity);
        }

        #endregion HandleExceedQuantity

        #region RecalculateQuantity

        /// <summary>
        /// Returns the entered amount times the unit conversion, plus the line's current quantity
        /// when add is true. With matching units and NewQuantity "3" on a line holding 2, Add gives
        /// 5 and Replace gives 3; blank input counts as 1.
        /// </summary>
        public double RecalculateQuantity(bool add)
        {
            try
            {
                var inputFactor = 1.0;

                // Conversion applies only if the routine setting is exactly "true", a unit is
                // selected, and its factor differs from the line's "unitFactor"; otherwise the
                // factor stays 1.0.
                var allowDifferentUnit = configService.GetSetting(Routine, "AllowScanDifferentUnit") == "true";

                if (SelectedUnit != null &&
                    Line.Get<double>("unitFactor", true) != SelectedUnit.Get<double>("factor", true) &&
                    allowDifferentUnit)
                {
                    inputFactor = GetIncrementFactor(Line.Get<double>("unitFactor", true), SelectedUnit.Get<double>("factor", true));
                }

                var newQuantity = 1.0;
                if (!string.IsNullOrWhiteSpace(NewQuantity))
                {
                    // Parsed with the device culture, so a decimal separator must match the user's
                    // locale; text that will not parse ends up in the catch below.
                    newQuantity = double.Parse(NewQuantity, CultureInfo.CurrentCulture);
                }
                var newQuantityFactor = inputFactor * newQuantity;

                if (add)
                {
                    newQuantityFactor += Line.Get<double>("quantity", true);
                }

                return newQuantityFactor;

            }
            catch (Exception)
            {
                throw new BxException("Invalid quantity");
            }
        }

        #endregion RecalculateQuantity

        #region GoBack

        /// <summary>
        /// Leaves without sending a quantity, so the previous page gets no "newQuantity" parameter.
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

        #endregion GoBack

        #region OnScanned

        /// <summary>
        /// A scan on this page commits the entered amount in add mode and returns to the previous
        /// page with the scan attached under "scannedInUnitPage"; unlike the buttons, it does not
        /// go through HandleExceedQuantity.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                // A scanner error or a scan without a GTIN is raised as a BxException so the catch
                // below shows it as an alert and nothing is navigated.
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);

                }
                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    throw new BxException("No GTIN in input");
                }

                var quantity = RecalculateQuantity(true);

                var parameters = new NavigationParameters();
                parameters.Add("scannedInUnitPage", scannerData);
                parameters.Add("newQuantity", quantity);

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

        #endregion OnScanned

        #region OnNavigatingTo

        /// <summary>
        /// Runs before the page is shown: it resolves the routine, then reads settings and texts
        /// that depend on it, then loads the line passed in and fills the fields.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The session's routine wins when it is set and differs, and it must be applied
                // before ApplyConfig and TranslateText, which use Routine.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
                    !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                ApplyConfig();
                TranslateText();

                if (parameters.ContainsKey("addUnit"))
                {
                    Line = parameters.GetValue<ObservableDictionary<string, object>>("addUnit");

                    #region site settings

                    // The default routine uses screen "PickingUnit"; any other routine prefixes
                    // it, so "returns" becomes "returns_PickingUnit".
                    var screen = Routine.EqualsIgnoreCase("pickinglist") ? "PickingUnit" : Routine + "_PickingUnit";
                    AddClientUI?.Invoke(null, "Line", null, screen, AccumulateHeaderWidth);

                    #endregion site settings

                    Units = new ObservableCollection<ObservableDictionary<string, object>>();
                    // A missing or empty "units" list leaves Units empty, and the arrow keys then
                    // select nothing.
                    var units = Line.GetDictList("units");
                    if (units?.Count > 0)
                    {
                        foreach (var unit in units)
                        {
                            Units.Add(unit.ToObservable());
                        }
                    }
                }
                else if (parameters.ContainsKey("accumulate"))
                {
                    // The accumulate path reuses the current Units and hides the unit list.
                    Line = parameters.GetValue<ObservableDictionary<string, object>>("accumulate");
                    ShowUnitList = false;
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }

                // Defaults to "1" when no quantity is passed, matching the blank-input fallback in
                // RecalculateQuantity.
                NewQuantity = parameters.ContainsKey("quantity") ? parameters.GetValue<string>("quantity") : "1";

                // Needs Line to be set; if no entry path has set it, ShowLine throws and the catch
                // shows an alert.
                ShowLine();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        #endregion OnNavigatingTo

        #region ShowLine

        public void ShowLine()
        {
            Productno = Line.Get("productno", true);
            Productname = Line.Get("productname", true);
            // Builds text such as "2/10 PCS" from picked quantity, quantity to pick and unit name.
            CurrentQuantity = Line.Get("quantity", true) + "/" + Line.Get("pickingquantity", true) + " " + Line.Get("unitname", true);
        }

        #endregion ShowLine

        #region TranslateText

        /// <summary>
        /// Reapplied on each navigation so texts follow the current routine and language.
        /// </summary>
        public override void TranslateText()
        {
            CurrentQuantityHeader = Text("Qty") + ":";
            NewQuantityHeader = Text("New qty") + ":";
            NewQuantityPlaceholder = Text("New qty");
            UnitHeader = Text("Unit") + ":";
            UnitListHeader = Text("Unit");
            BackButtonText = Text("BACK");
            AddButtonText = Text("ADD");
            ReplaceButtonText = Text("REPLACE");
        }

        #endregion TranslateText

        #region ApplyConfig

        /// <summary>
        /// Resets to defaults first so settings from a previous routine do not carry over; each
        /// flag changes only when its setting is non-blank, and any non-blank value other than
        /// "true" hides the field.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductno))
            {
                ShowProductno = showProductno == "true";
            }
            var showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductname))
            {
                ShowProductname = showProductname == "true";
            }
            // With both flags on, which is the default, the two fields are merged into the single
            // ProductInfo line.
            if (ShowProductname && ShowProductno)
            {
                ShowProductno = false;
                ShowProductname = false;
                ShowProductInfo = true;
            }
            else
            {
                ShowProductInfo = false;
            }

            var showNewQuantity = configService.GetSetting(Routine, "ShowNewQuantity");
            if (!string.IsNullOrWhiteSpace(showNewQuantity))
            {
                ShowNewQuantity = showNewQuantity == "true";
            }

            var showCurrentQuantity = configService.GetSetting(Routine, "ShowCurrentQuantity");
            if (!string.IsNullOrWhiteSpace(showCurrentQuantity))
            {
                ShowCurrentQuantity = showCurrentQuantity == "true";
            }

            var showUnit = configService.GetSetting(Routine, "ShowUnit");
            if (!string.IsNullOrWhiteSpace(showUnit))
            {
                ShowUnit = showUnit == "true";
            }

            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showAddButton = configService.GetSetting(Routine, "ShowAddButton");
            if (!string.IsNullOrWhiteSpace(showAddButton))
            {
                ShowAddButton = showAddButton == "true";
            }

            var showReplaceButton = configService.GetSetting(Routine, "ShowReplaceButton");
            if (!string.IsNullOrWhiteSpace(showReplaceButton))
            {
                ShowReplaceButton = showReplaceButton == "true";
            }

            // Accepts only digits with an optional '.', e.g. "80.5"; values with a sign or
            // thousands separator fail and the previous width is kept.
            if (double.TryParse(configService.GetSetting(Routine, "AccumulateHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width))
            {
                AccumulateHeaderWidth = width;
            }
        }

        /// <summary>
        /// Does not reset ShowUnitList or AccumulateHeaderWidth, so those keep their last values.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowUnit = true;
            ShowCurrentQuantity = true;
            ShowNewQuantity = true;
            ShowBackButton = true;
            ShowAddButton = true;
            ShowReplaceButton = true;
        }
        #endregion ApplyConfig

        #region OnNavigatedTo
        /// <summary>
        /// Runs after the page appears; the base handler runs first, then unit preselection, the
        /// box id, and either validation or the box dialog.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (parameters.ContainsKey("selectedUnitIndex") && Units != null)
                {
                    var selectedUnitIndex = parameters.GetValue<int>("selectedUnitIndex");
                    // An index outside Units throws, which the catch turns into an alert without
                    // changing the selection.
                    SelectedUnit = Units[selectedUnitIndex];
                    Unitname = String.IsNullOrEmpty(SelectedUnit.Get("factor", true)) ? SelectedUnit.Get("unitname", true) : SelectedUnit.Get("unitname", true) + " (" + SelectedUnit.Get("factor", true) + ")";
                }
                if (parameters.ContainsKey("multiPickBoxId"))
                {
                    MultiPickBoxId = parameters.GetValue<string>("multiPickBoxId");
                }

                // The early return below exits before IsNavigating is cleared and before
                // RunActivation is called, so this page's handlers are not attached on that path.
                if (parameters.ContainsKey("runValidation") && Line != null)
                {
                    parameters.TryGetValue<ScannerData>("scannerData", out var scannerData);
                    NavigateToValidationPage(Line, scannerData, MultiPickBoxId);
                    return;
                }

                // A box id from this or an earlier navigation opens the confirmation overlay,
                // which takes over scanner input.
                if (!string.IsNullOrWhiteSpace(MultiPickBoxId) && Line != null)
                {
                    ShowMultiPickBoxConfirmationDialog(Line);
                }
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    NewQuantityFocused = true;
                }

            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }

            // Skipped by the early return above, but reached after an exception because the catch
            // does not return.
            IsNavigating = false;
            RunActivation(true);
        }
        #endregion OnNavigatedTo

        #region ShowMultiPickBoxConfirmationDialog
        /// <summary>
        /// Shows the line in the overlay with the box id as the button text, and redirects the
        /// scanner so that only a scan of that box id closes it.
        /// </summary>
        public void ShowMultiPickBoxConfirmationDialog(ObservableDictionary<string, object> line)
        {
            try
            {
                DialogName = Text("Confirm box");
                DialogProductInfo = line.Get("productno", true) + " - " + line.Get("productname", true);
                DialogMessage = $"{line.Get<double>("quantity", true)}/{line.Get<double>("pickingquantity", true)} {line.Get("unitname", true)}";
                DialogOkButtonText = MultiPickBoxId;
                DialogVisible = true;

                // The lambda reads MultiPickBoxId when the scan arrives, not when the dialog
                // opens.
                ScannerService.Instance.Scanned = new Action<ScannerData>((ScannerData scannerData) =>
                {
                    ScannedInDialog(scannerData, MultiPickBoxId);
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        #endregion ShowMultiPickBoxConfirmationDialog

        #region ScannedInDialog
        /// <summary>
        /// A scan is accepted only if it has no error and its GTIN equals the box id exactly, with
        /// a case-sensitive match; any other scan shows an alert and leaves the overlay open.
        /// </summary>
        public void ScannedInDialog(ScannerData scannerData, string boxId)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    if (scannerData.GTIN == boxId)
                    {
                        DialogOk();
                    }
                    else
                    {
                        var msg = $"{Text("Scanned value")}: {scannerData.GTIN} {Text("does not match box")}: {boxId}";
                        dialogService.DisplayAlert(Text("Error"), msg, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    }
                }
                else
                {
                    dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        #endregion ScannedInDialog

        #region Barcode, KeyDown, Activate, Deactivate

        #region KeyDown
        /// <summary>
        /// Returns true when the key is consumed and false so that default handling runs, which
        /// covers Enter with no overlay, unlisted keys and any exception.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                var index = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // With no selection, IndexOf gives -1, so Up does nothing, while Down
                        // below selects the first unit.
                        index = Units.IndexOf(SelectedUnit);
                        if (index > 0 && !DialogVisible)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                ItemTapped(Units[index - 1]);
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        index = Units.IndexOf(SelectedUnit);
                        if (Units.Count > index + 1 && !DialogVisible)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                ItemTapped(Units[index + 1]);
                            });
                        }
                        return true;
                    case KeyCode.F9:
                        // The 300 ms check against LastKeyDown drops repeats, so a held key
                        // triggers a single reload; arrow keys are not throttled this way.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && !DialogVisible)
                        {
                            RunGetConfig();

                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Enter:
                        // While the overlay is open, Enter acts as its OK button; this confirms
                        // the box without a scan.
                        if (DialogVisible)
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                DialogOk();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        break;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && !DialogVisible)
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
        #endregion KeyDown

        #region Activate
        /// <summary>
        /// Registers this page as the receiver of key, scanner and barcode "go back" events; the
        /// scanner is left alone while the overlay is open so box confirmation keeps its handler.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = new Func<KeyCode, bool?>(KeyDown);
                if (!DialogVisible)
                {
                    ScannerService.Instance.Scanned = new Action<ScannerData>(OnScanned);
                }

                //Update Barcode
                BarcodeCommandHandler.Instance.GoBack = () => GoBack();
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
        #endregion Activate

        #region Deactivate
        /// <summary>
        /// Mirrors Activate: handlers are cleared, but an open overlay keeps its scanner handler.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                if (!DialogVisible)
                {
                    ScannerService.Instance.Scanned = null;
                }

                //Update Barcode
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
        #endregion Deactivate

        #endregion Barcode, KeyDown, Activate, Deactivate

        #endregion Methods
    }
}
