/*
 * Drives a goods-receipt unit page: it takes a receiving line (and, in one mode, that line's list
 * of units) from navigation parameters, shows product and quantity details, lets the user pick a
 * unit and type a quantity, then navigates back with a computed "newQuantity". OnNavigatingTo
 * settles Routine, applies config and translations, loads Line and Units and fills the display.
 * OnNavigatedTo may select a unit by index or hand off to validation before calling RunActivation.
 * Add, Replace and Enter go through GoBackWithQuantity, which runs RecalculateQuantity and then
 * HandleExceedQuantity before returning. Activate and Deactivate attach and detach this page's
 * key, scanner and barcode handlers on shared singletons.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using Xamarin.Essentials;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Prism calls the navigation interface methods on this view model; most state lives in bound
    /// properties that the page reads, plus Line and Units, which hold the receiving data as
    /// string-keyed dictionaries.
    /// </summary>
    public class GoodsreceiptUnitPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        /// <summary>
        /// These services also go to the base constructor; local references are kept so this class
        /// can call them directly.
        /// </summary>
        readonly INavigationService navigationService;
        readonly ITimeService timeService;
        readonly IDialogService dialogService;
        readonly IConfigService configService;
        readonly IDeviceService deviceService;

        public GoodsreceiptUnitPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            IDialogService dialogService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IDataService dataService,
            IFileService fileService,
            IToastService toastService,
            IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;

            // Routine names the config section that ApplyConfig and RecalculateQuantity read from.
            // OnNavigatingTo may replace this default with the session's current routine before
            // any setting is read.
            Routine = "receivelist";
            Screen = "goodsreceiptunit";
        }

        #region BOUND PROPERTIES
        /// <summary>
        /// Default width of 65, replaced by a valid AccumulateHeaderWidth setting and passed to
        /// AddClientUI when a line is laid out.
        /// </summary>
        private double _accumulateHeaderWidth = 65;
        public double AccumulateHeaderWidth
        {
            get
            {
                return _accumulateHeaderWidth;
            }
            set
            {
                SetProperty(ref _accumulateHeaderWidth, value);
            }
        }

        private string _productno = "";
        public string Productno
        {
            get
            {
                return _productno;
            }
            set
            {
                SetProperty(ref _productno, value);
                // ProductInfo is rebuilt on every set, e.g. Productno "A1" with Productname "Bolt"
                // gives "A1 - Bolt"; Productname's setter does the same, so the value is current
                // after either changes.
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get
            {
                return _showProductno;
            }
            set
            {
                SetProperty(ref _showProductno, value);
            }
        }

        private string _productname = "";
        public string Productname
        {
            get
            {
                return _productname;
            }
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }
        private bool _showProductname = true;
        public bool ShowProductname
        {
            get
            {
                return _showProductname;
            }
            set
            {
                SetProperty(ref _showProductname, value);
            }
        }

        private string _productInfo = "";
        public string ProductInfo
        {
            get
            {
                return _productInfo;
            }
            set
            {
                SetProperty(ref _productInfo, value);
            }
        }

        /// <summary>
        /// Only ApplyConfig turns this on, when both product number and name would be visible, so
        /// the two are shown together on one row.
        /// </summary>
        private bool _showProductInfo = false;
        public bool ShowProductInfo
        {
            get
            {
                return _showProductInfo;
            }
            set
            {
                SetProperty(ref _showProductInfo, value);
            }
        }

        private string _currentQuantityHeader;
        public string CurrentQuantityHeader
        {
            get
            {
                return _currentQuantityHeader;
            }
            set
            {
                SetProperty(ref _currentQuantityHeader, value);
            }
        }

        /// <summary>
        /// Filled by ShowLine as "quantity/receivingquantity unitname", e.g. "3/10 pcs".
        /// </summary>
        private string _currentQuantity = "";
        public string CurrentQuantity
        {
            get
            {
                return _currentQuantity;
            }
            set
            {
                SetProperty(ref _currentQuantity, value);
            }
        }

        private bool _showCurrentQuantity = true;
        public bool ShowCurrentQuantity
        {
            get
            {
                return _showCurrentQuantity;
            }
            set
            {
                SetProperty(ref _showCurrentQuantity, value);
            }
        }

        private string _newQuantityHeader;
        public string NewQuantityHeader
        {
            get
            {
                return _newQuantityHeader;
            }
            set
            {
                SetProperty(ref _newQuantityHeader, value);
            }
        }

        /// <summary>
        /// Raw text of the quantity entry; RecalculateQuantity parses it with the current culture
        /// and treats blank or whitespace as 1.
        /// </summary>
        private string _newQuantity = "";
        public string NewQuantity
        {
            get
            {
                return _newQuantity;
            }
            set
            {
                SetProperty(ref _newQuantity, value);
            }
        }

        private string _newQuantityPlaceholder;
        public string NewQuantityPlaceholder
        {
            get
            {
                return _newQuantityPlaceholder;
            }
            set
            {
                SetProperty(ref _newQuantityPlaceholder, value);
            }
        }

        private bool _showNewQuantity = true;
        public bool ShowNewQuantity
        {
            get
            {
                return _showNewQuantity;
            }
            set
            {
                SetProperty(ref _showNewQuantity, value);
            }
        }

        /// <summary>
        /// Set to true in OnNavigatedTo when the session reports a hardware keyboard, so typing can
        /// start in the quantity field at once.
        /// </summary>
        private bool _newQuantityFocused = false;
        public bool NewQuantityFocused
        {
            get
            {
                return _newQuantityFocused;
            }
            set
            {
                SetProperty(ref _newQuantityFocused, value);
            }
        }

        private string _unitHeader;
        public string UnitHeader
        {
            get
            {
                return _unitHeader;
            }
            set
            {
                SetProperty(ref _unitHeader, value);
            }
        }

        private string _unitListHeader;
        public string UnitListHeader
        {
            get
            {
                return _unitListHeader;
            }
            set
            {
                SetProperty(ref _unitListHeader, value);
            }
        }

        private string _unitname = "";
        public string Unitname
        {
            get
            {
                return _unitname;
            }
            set
            {
                SetProperty(ref _unitname, value);
            }
        }

        private bool _showUnit = true;
        public bool ShowUnit
        {
            get
            {
                return _showUnit;
            }
            set
            {
                SetProperty(ref _showUnit, value);
            }
        }
        /// <summary>
        /// Hidden in accumulate mode; neither SetDefaultConfig nor ApplyConfig resets it, so it
        /// keeps its last value on this instance.
        /// </summary>
        private bool _showUnitList = true;
        public bool ShowUnitList
        {
            get
            {
                return _showUnitList;
            }
            set
            {
                SetProperty(ref _showUnitList, value);
            }
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get
            {
                return _backButtonText;
            }
            set
            {
                SetProperty(ref _backButtonText, value);
            }
        }
        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get
            {
                return _showBackButton;
            }
            set
            {
                SetProperty(ref _showBackButton, value);
            }
        }
        private string _addButtonText;
        public string AddButtonText
        {
            get
            {
                return _addButtonText;
            }
            set
            {
                SetProperty(ref _addButtonText, value);
            }
        }
        private bool _showAddButton = true;
        public bool ShowAddButton
        {
            get
            {
                return _showAddButton;
            }
            set
            {
                SetProperty(ref _showAddButton, value);
            }
        }
        private string _replaceButtonText;
        public string ReplaceButtonText
        {
            get
            {
                return _replaceButtonText;
            }
            set
            {
                SetProperty(ref _replaceButtonText, value);
            }
        }
        private bool _showReplaceButton = true;
        public bool ShowReplaceButton
        {
            get
            {
                return _showReplaceButton;
            }
            set
            {
                SetProperty(ref _showReplaceButton, value);
            }
        }

        /// <summary>
        /// The receiving line being edited; keys read from it include productno, productname,
        /// quantity, receivingquantity, unitname, unitFactor and bxstatus.
        /// </summary>
        private ObservableDictionary<string, object> _line;
        public ObservableDictionary<string, object> Line
        {
            get
            {
                return _line;
            }
            set
            {
                SetProperty(ref _line, value);
            }
        }

        /// <summary>
        /// Rebuilt only in addUnit mode from the line's "units" list; in other modes it keeps its
        /// earlier value, which may be null.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _units;
        public ObservableCollection<ObservableDictionary<string, object>> Units
        {
            get
            {
                return _units;
            }
            set
            {
                SetProperty(ref _units, value);
            }
        }

        /// <summary>
        /// Read by RecalculateQuantity to choose a unit factor and by KeyDown to find the current
        /// position for arrow-key moves.
        /// </summary>
        private ObservableDictionary<string, object> _selectedUnit;
        public ObservableDictionary<string, object> SelectedUnit
        {
            get
            {
                return _selectedUnit;
            }
            set
            {
                SetProperty(ref _selectedUnit, value);
            }
        }
        #endregion BOUND PROPERTIES

        #region COMMANDS
        /// <summary>
        /// A new command object is created each time the property is read.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, GoBack); // Has to use BxCommand to prevent double-tapping
            }
        }

        public BxCommand ReplaceCommand
        {
            get
            {
                return new BxCommand(timeService, Replace); // Has to use BxCommand to prevent double-tapping
            }
        }

        public BxCommand AddCommand
        {
            get
            {
                return new BxCommand(timeService, Add); // Has to use BxCommand to prevent double-tapping
            }
        }

        /// <summary>
        /// Finishing the quantity entry behaves exactly like Add, but through a plain
        /// DelegateCommand rather than a BxCommand.
        /// </summary>
        public DelegateCommand NewQuantityCompletedCommand
        {
            get
            {
                return new DelegateCommand(NewQuantityCompleted);
            }
        }

        /// <summary>
        /// The page passes the tapped unit dictionary as the command parameter.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get
            {
                return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
            }
        }
        #endregion COMMANDS

        /// <summary>
        /// Selects the tapped unit and builds its label: with unitname "Box" and factor "12"
        /// Unitname becomes "Box (12)"; with an empty factor it is just "Box". A null item clears
        /// the selection and leaves Unitname unchanged.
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
                    Unitname = string.IsNullOrEmpty(SelectedUnit.Get("factor", true, true)) ? SelectedUnit.Get("unitname", true, true) : SelectedUnit.Get("unitname", true, true) + " (" + SelectedUnit.Get("factor", true, true) + ")";
                }
            }
            catch (Exception ex)
            {
                // Errors are shown as an alert; the sound flag is on unless the system setting
                // "sounds" is exactly "false".
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private void NewQuantityCompleted()
        {
            Add();
        }

        /// <summary>
        /// Replace sends the entered quantity (times any unit factor) as the new total instead of
        /// adding it to the line's current quantity.
        /// </summary>
        private void Replace()
        {
            GoBackWithQuantity(false);
        }

        private void Add()
        {
            GoBackWithQuantity(true);
        }

        /// <summary>
        /// async void, so callers cannot await it; every failure, including the "Invalid quantity"
        /// raised by RecalculateQuantity, is caught here and shown as an alert.
        /// </summary>
        public async void GoBackWithQuantity(bool add)
        {
            try
            {
                double quantity = RecalculateQuantity(add);
                // A handled result means the user was stopped or declined, so the page stays open;
                // otherwise the returned value may already be clamped to the maximum.
                var result = await HandleExceedQuantity(quantity);
                if(result.handled)
                    return;
                quantity = result.value;

                var parameters = new NavigationParameters();
                parameters.Add("newQuantity", quantity);
                // Navigation back is posted to the main thread and its task is not awaited; the
                // previous page receives the value under "newQuantity".
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns (handled, value), where handled = true means "do not navigate back". Lines whose
        /// bxstatus is "new" skip every check. Otherwise the quantity is compared with the
        /// maxQuantity from GetExceedQuantitySetting. If the setting was not found, an alert blocks
        /// it. If it was found and WarnExceedQuantity is "true", the user is asked, and answering
        /// NO blocks it. If it was found and there is no warning, the larger quantity passes.
        /// </summary>
        public async Task<(bool handled, double value)> HandleExceedQuantity(double quantity)
        {
            if(Line.Get("bxstatus", true, true) == "new")
                return (false, quantity);

            bool handled = false;
            var (found, maxQuantity) = GetExceedQuantitySetting(Line, "receivingQuantity");
            if (quantity > maxQuantity)
            {
                bool exceedWarning = GetLineSetting(Line, "WarnExceedQuantity", true).EqualsIgnoreCase("true");
                // Can't go over maxQuantity
                if (!found)
                {
                    string text = String.Format("{0} {1}", Text("Cannot exceed quantity"), maxQuantity);
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), text, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    handled = true;
                }
                else if (exceedWarning)
                {
                    string question = Text("Quantity exceeded") + ". " + Text("Add anyway?");
                    // Show warning, if not add, do not proceed.
                    if (!await dialogService.DisplayAlert(Text("Warning"), question, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false"))
                    {
                        handled = true;
                    }
                }
            }
            // If quantity must not go over max quantity, and current quantity is more than max, set quantity to max
            if (handled && GetLineSetting(Line, "ExceedQuantityMode", true).EqualsIgnoreCase("maxQuantity"))
            {
                handled = false;
                quantity = maxQuantity;
            }
            return (handled, quantity);
        }

        /// <summary>
        /// Computes factor × entered quantity, plus the line's current quantity when adding. The
        /// factor stays 1 unless a unit is selected, its factor differs from the line's unitFactor,
        /// and AllowScanDifferentUnit is exactly "true". Example without a factor: entry "2" with
        /// line quantity 3 gives 5 for Add and 2 for Replace. A blank entry counts as 1.
        /// </summary>
        public double RecalculateQuantity(bool add)
        {
            try
            {
                double factor = 1;
                bool allowScanDifferentUnit = configService.GetSetting(Routine, "AllowScanDifferentUnit") == "true";
                if (SelectedUnit != null && (((Line.Get<double>("unitFactor", true, true) != SelectedUnit.Get<double>("factor", true, true)) && allowScanDifferentUnit)))
                {
                    factor = GetIncrementFactor(Line.Get<double>("unitFactor", true, true), SelectedUnit.Get<double>("factor", true, true));
                }

                double quantity = 1;
                if (!string.IsNullOrWhiteSpace(NewQuantity))
                {
                    // Parsed with the device's current culture, so the decimal separator the user
                    // types must match that culture.
                    quantity = double.Parse(NewQuantity, CultureInfo.CurrentCulture); 
                }

                double newQuantity = factor * quantity;

                if (add)
                {
                    newQuantity += Line.Get<double>("quantity", true, true);
                }

                return newQuantity;
            }
            catch (Exception)
            {
                // Every failure, whether a bad number or a missing Line, is reported as this one
                // message, and the original exception is dropped.
                throw new BxException("Invalid quantity");
            }
        }

        /// <summary>
        /// Navigates back without parameters, so the previous page receives no newQuantity; it is
        /// used by the back command, the Back key and the barcode go-back handler.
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
            }
        }

        /// <summary>
        /// A scan always adds: scanner errors and a missing GTIN are reported as alerts; otherwise
        /// the page returns both the scanner data and the recalculated quantity. This path calls
        /// RecalculateQuantity directly, without HandleExceedQuantity.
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
                double newQuantity = RecalculateQuantity(true);
                var parameters = new NavigationParameters();
                parameters.Add("scannedInUnitPage", scannerData);
                parameters.Add("newQuantity", newQuantity);
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception ex)
            {
                // The error alert is also posted through RunOnMainThread, as the navigation is.
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
        }

        /// <summary>
        /// The order matters. Routine must be final before ApplyConfig reads settings under it and
        /// before the mapping prefix is built. Then the first matching key among addUnit,
        /// accumulate and selectedComboBoxItem sets the mode. NewQuantity falls back to "1".
        /// ShowLine runs last and needs Line; if no mode set it and Line is still null, the
        /// resulting exception is caught and shown as an alert.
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

                if (parameters.ContainsKey("addUnit"))
                {
                    var addUnit = parameters.GetValue<ObservableDictionary<string, object>>("addUnit");
                    Line = addUnit;

                    // The default routine maps to "GoodsreceiptUnit"; any other routine, e.g.
                    // "pick", maps to "pick_GoodsreceiptUnit".
                    string mappingPrefix = Routine.EqualsIgnoreCase("receivelist") ? "GoodsreceiptUnit" : Routine + "_GoodsreceiptUnit";

                    // Skipped when no AddClientUI handler is assigned.
                    AddClientUI?.Invoke(null, "Line", null, mappingPrefix, AccumulateHeaderWidth);
                    // Units is replaced with a fresh collection each time, so earlier units and
                    // any selection index into them no longer apply.
                    Units = new ObservableCollection<ObservableDictionary<string, object>>();
                    
                    var unitsList = addUnit.GetDictList("units");
                    // A null list makes this test false, so the collection just stays empty.
                    if(unitsList?.Count > 0) 
                    {
                        foreach(IDictionary<string, object> line in unitsList)
                        {
                            Units.Add(line.ToObservable());
                        }
                    }
                }
                else if (parameters.ContainsKey("accumulate"))
                {
                    Line = parameters.GetValue<ObservableDictionary<string, object>>("accumulate");
                    ShowUnitList = false;
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }

                // A passed "quantity" pre-fills the entry; otherwise it starts at "1".
                NewQuantity = (parameters.ContainsKey("quantity")) ? parameters.GetValue<string>("quantity") : "1";

                ShowLine();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Productno is set before Productname, so ProductInfo holds both new values once the
        /// second setter runs.
        /// </summary>
        public void ShowLine()
        {
            Productno = Line.Get("productno", true, true);
            Productname = Line.Get("productname", true, true);
            CurrentQuantity = Line.Get("quantity", true, true) + "/" + Line.Get("receivingquantity", true, true) + " " + Line.Get("unitname", true, true);
        }

        /// <summary>
        /// Every label goes through Text, so the page shows the translated strings and can be
        /// re-translated by calling this again.
        /// </summary>
        public override void TranslateText()
        {
            CurrentQuantityHeader = Text("Qty") + ":";
            NewQuantityHeader = Text("New Qty") + ":";
            NewQuantityPlaceholder = Text("New Qty");
            UnitHeader = Text("Unit") + ":";
            UnitListHeader = Text("Unit");
            BackButtonText = Text("BACK");
            AddButtonText = Text("ADD");
            ReplaceButtonText = Text("REPLACE");
        }

        /// <summary>
        /// Starts from the defaults so that flags absent from this routine's config don't keep
        /// values from an earlier routine. Each flag is overridden only by a non-blank setting, and
        /// any value other than exactly "true" turns it off. AccumulateHeaderWidth accepts only
        /// digits with a decimal point in invariant culture: "80.5" gives 80.5, while "-5" or
        /// "1,000" fails and keeps the previous width.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            var configShowProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(configShowProductno))
            {
                ShowProductno = configShowProductno == "true";
            }
            var configShowProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(configShowProductname))
            {
                ShowProductname = configShowProductname == "true";
            }
            // Show productno and name on same row if both are shown.
            if (ShowProductname && ShowProductno)
            {
                // The separate product number and name rows are hidden in favour of the combined
                // ProductInfo row; SetDefaultConfig turns them back on at the next ApplyConfig, so
                // the rule is re-evaluated each time.
                ShowProductno = false;
                ShowProductname = false;
                ShowProductInfo = true;
            }
            else
            {
                ShowProductInfo = false;
            }

            var configShowNewQuantity = configService.GetSetting(Routine, "ShowNewQuantity");
            if (!string.IsNullOrWhiteSpace(configShowNewQuantity))
            {
                ShowNewQuantity = configShowNewQuantity == "true";
            }
            var configShowCurrentQuantity = configService.GetSetting(Routine, "ShowCurrentQuantity");
            if (!string.IsNullOrWhiteSpace(configShowCurrentQuantity))
            {
                ShowCurrentQuantity = configShowCurrentQuantity == "true";
            }
            var configShowUnit = configService.GetSetting(Routine, "ShowUnit");
            if (!string.IsNullOrWhiteSpace(configShowUnit))
            {
                ShowUnit = configShowUnit == "true";
            }
            var configShowBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(configShowBackButton))
            {
                ShowBackButton = configShowBackButton == "true";
            }
            var configShowAddButton = configService.GetSetting(Routine, "ShowAddButton");
            if (!string.IsNullOrWhiteSpace(configShowAddButton))
            {
                ShowAddButton = configShowAddButton == "true";
            }
            var configShowReplaceButton = configService.GetSetting(Routine, "ShowReplaceButton");
            if (!string.IsNullOrWhiteSpace(configShowReplaceButton))
            {
                ShowReplaceButton = configShowReplaceButton == "true";
            }

            double doubleVariable;
            if (double.TryParse(configService.GetSetting(Routine, "AccumulateHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out doubleVariable))
            {
                AccumulateHeaderWidth = doubleVariable;
            }
        }

        /// <summary>
        /// Leaves ShowUnitList and AccumulateHeaderWidth alone; only the flags that ApplyConfig may
        /// change are reset here.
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

        /// <summary>
        /// The base handler runs first. The selectedUnitIndex lookup only works once Units exists;
        /// an index out of range throws and is shown as an alert. After an alert the method still
        /// clears IsNavigating and calls RunActivation.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (parameters.ContainsKey("selectedUnitIndex") && Units != null)
                {
                    var selectedUnitIndex = parameters.GetValue<int>("selectedUnitIndex");
                    SelectedUnit = Units[selectedUnitIndex];
                    Unitname = string.IsNullOrEmpty(SelectedUnit.Get("factor", true, true)) ? SelectedUnit.Get("unitname", true, true) : SelectedUnit.Get("unitname", true, true) + " (" + SelectedUnit.Get("factor", true, true) + ")";
                }

                if (parameters.ContainsKey("runValidation") && Line != null)
                {
                    // If no scanner data was passed, scannerData stays null and is handed on as
                    // such.
                    parameters.TryGetValue<ScannerData>("scannerData", out ScannerData scannerData);
                    NavigateToValidationPage(Line, scannerData);
                    // This return skips clearing IsNavigating and the RunActivation call below, so
                    // in the validation path neither runs here.
                    return;
                }
                else
                {
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        NewQuantityFocused = true;
                    }
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true for the four handled keys and false for any other key or after an
        /// exception, which the empty catch swallows. Up and Down move the selection by one within
        /// the list through ItemTapped. When SelectedUnit is null or not in the list, IndexOf gives
        /// -1: Down then selects the first unit, and Up does nothing.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                int index = 0;
                switch(keyCode)
                {
                    case KeyCode.DpadUp:
                        index = Units.IndexOf(SelectedUnit);
                        if(index > 0)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                ItemTapped(Units[index - 1]);
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        index = Units.IndexOf(SelectedUnit);
                        if(Units.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                ItemTapped(Units[index + 1]);
                            });
                        }
                        return true; 

                    case KeyCode.F9: 
                        // F9 and Back are debounced on LastKeyDown, which is updated only when a
                        // press is accepted. Presses at 0, 200 and 400 ms (the last accepted press
                        // long before) run at 0, are ignored at 200, and run again at 400.
                        if((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Back:
                        if((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            GoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                } 
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// Puts this page's handlers on the shared singletons, replacing whatever handlers were
        /// there before; Deactivate must undo this.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch
            {

            }
        }
        /// <summary>
        /// The slots are set to null without checking which page's handlers they currently hold.
        /// </summary>
        public override void Deactivate()
        {
            // Remove the actions set in Activate.
            // Otherwise they will end up on wrong screen when arrow buttons etc are clicked.
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch
            {

            }
        }
    } 
}
