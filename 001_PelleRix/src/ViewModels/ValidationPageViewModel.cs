using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model for checking a line's validate_* fields by scan. NavigateToValidationPage hands
    /// in the line (and the scan and batch that led here); each field to validate is a row that
    /// turns green when a scan matches it, and the page goes back once every row is validated.
    /// Input rules store the scanned value on the line or batch, as ValidateInputFields does. A value
    /// typed into the validation entry is checked against the selected row, else the first one not
    /// validated.
    /// </summary>
    public class ValidationPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// These are hex codes for a row's colorcode: red while pending, green once validated.
        /// </summary>
        private const string NotValidatedColor = "FF0000";
        private const string ValidatedColor = "22BB22";

        private string _productno;
        public string Productno { get => _productno; set => SetProperty(ref _productno, value); }

        private bool _showProductno = true;
        public bool ShowProductno { get => _showProductno; set => SetProperty(ref _showProductno, value); }

        private string _productname;
        public string Productname { get => _productname; set => SetProperty(ref _productname, value); }

        private bool _showProductname;
        public bool ShowProductname { get => _showProductname; set => SetProperty(ref _showProductname, value); }

        private string _productInfo;
        public string ProductInfo { get => _productInfo; set => SetProperty(ref _productInfo, value); }

        private bool _showProductInfo;
        public bool ShowProductInfo { get => _showProductInfo; set => SetProperty(ref _showProductInfo, value); }

        private bool _showValidationEntry = true;
        public bool ShowValidationEntry { get => _showValidationEntry; set => SetProperty(ref _showValidationEntry, value); }

        private string _validationEntryHeader;
        public string ValidationEntryHeader { get => _validationEntryHeader; set => SetProperty(ref _validationEntryHeader, value); }

        private string _validationEntryText = "";
        public string ValidationEntryText { get => _validationEntryText; set => SetProperty(ref _validationEntryText, value); }

        private bool _validationEntryFocused;
        public bool ValidationEntryFocused { get => _validationEntryFocused; set => SetProperty(ref _validationEntryFocused, value); }

        /// <summary>Put in by the entry: while it has focus, Enter completes the entry, not the page.</summary>
        public Func<bool> ValidationEntryHasFocus { get; set; }

        private double _validationOverviewHeaderWidth = 90;
        public double ValidationOverviewHeaderWidth { get => _validationOverviewHeaderWidth; set => SetProperty(ref _validationOverviewHeaderWidth, value); }

        private string _validationColumnHeader;
        public string ValidationColumnHeader { get => _validationColumnHeader; set => SetProperty(ref _validationColumnHeader, value); }

        private GridLength _validationColumnWidth = 50d.GetGridLength();
        public GridLength ValidationColumnWidth { get => _validationColumnWidth; set => SetProperty(ref _validationColumnWidth, value); }

        private string _validationIconColumnHeader;
        public string ValidationIconColumnHeader { get => _validationIconColumnHeader; set => SetProperty(ref _validationIconColumnHeader, value); }

        private GridLength _validationIconColumnWidth = 10d.GetGridLength();
        public GridLength ValidationIconColumnWidth { get => _validationIconColumnWidth; set => SetProperty(ref _validationIconColumnWidth, value); }

        private string _valueColumnHeader;
        public string ValueColumnHeader { get => _valueColumnHeader; set => SetProperty(ref _valueColumnHeader, value); }

        private GridLength _valueColumnWidth = 40d.GetGridLength();
        public GridLength ValueColumnWidth { get => _valueColumnWidth; set => SetProperty(ref _valueColumnWidth, value); }

        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items { get => _items; set => SetProperty(ref _items, value); }

        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem { get => _selectedItem; set => SetProperty(ref _selectedItem, value); }

        private string _confirmButtonText;
        public string ConfirmButtonText { get => _confirmButtonText; set => SetProperty(ref _confirmButtonText, value); }

        private bool _dialogVisible;
        public bool DialogVisible { get => _dialogVisible; set => SetProperty(ref _dialogVisible, value); }

        private string _dialogName;
        public string DialogName { get => _dialogName; set => SetProperty(ref _dialogName, value); }

        private string _dialogProductInfo;
        public string DialogProductInfo { get => _dialogProductInfo; set => SetProperty(ref _dialogProductInfo, value); }

        private string _dialogMessage;
        public string DialogMessage { get => _dialogMessage; set => SetProperty(ref _dialogMessage, value); }

        private string _dialogOkButtonText;
        public string DialogOkButtonText { get => _dialogOkButtonText; set => SetProperty(ref _dialogOkButtonText, value); }

        public ObservableDictionary<string, object> Line { get; set; }
        public ObservableDictionary<string, object> Batch { get; set; }

        INavigationService navigationService;
        ITimeService timeService;
        IDialogService dialogService;
        IConfigService configService;
        IDeviceService deviceService;
        IErrorReportService errorReportService;
        public ValidationPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.errorReportService = errorReportService;
            Routine = "general";
            Screen = "validation";
        }

        public BxCommand ConfirmCommand { get { return new BxCommand(timeService, Confirm); } }
        public BxCommand DialogOkCommand { get { return new BxCommand(timeService, () => DialogVisible = false); } }
        /// <summary>
        /// The entry is checked when it loses focus; the completed flag is ignored.
        /// </summary>
        public DelegateCommand<bool?> ValidationEntryUnfocusedCommand => new DelegateCommand<bool?>(completed => ValidateTyped(ValidationEntryText));
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(item => SelectedItem = item);

        /// <summary>
        /// One row per value to validate; the key keeps its prefix (validate_, validateMin_, ...)
        /// so the scan is checked by the rule it names.
        /// </summary>
        public void SetItems(IDictionary<string, object> valuesToValidate)
        {
            var items = new ObservableCollection<ObservableDictionary<string, object>>();
            foreach (var kvp in valuesToValidate)
            {
                // A key splits on '_': the first part is the rule and the last part is the field.
                // For example, "validateMin_quantity" gives the rule "validateMin" and the field
                // "quantity", labelled "quantity (Min)" after translation.
                var keys = kvp.Key.Split('_');
                var rule = keys[0];
                var field = keys.Last();
                // Exact and input rules show the field name alone. Other rules add their suffix
                // after "validate" in brackets.
                var validation = rule.EqualsIgnoreCase("validate") || rule.StartsWithIgnoreCase("validateInput") || rule.StartsWithIgnoreCase("validateBatchInput")
                    ? Text(field)
                    : $"{Text(field)} ({Text(rule.Substring("validate".Length))})";
                var item = new ObservableDictionary<string, object>
                {
                    { "key", kvp.Key },
                    { "validation", validation },
                    // A regex rule shows no expected value; the scan only has to match it.
                    { "displayvalue", rule.EndsWithIgnoreCase("Input") ? "" : kvp.Value?.ToString() },
                };
                // Every row starts as not validated, in red with a cross.
                SetValidated(item, false);
                items.Add(item);
            }
            Items = items;
        }

        public void SetValidated(ObservableDictionary<string, object> item, bool validated)
        {
            item["validated"] = validated;
            item["validationicon"] = validated ? "fas-check" : "fas-times";
            item["colorcode"] = validated ? ValidatedColor : NotValidatedColor;
        }

        /// <summary>
        /// Checks the scan against every row not yet validated, each by its own rule. Returns how
        /// many rows the scan validated.
        /// </summary>
        public int Validate(ScannerData scannerData)
        {
            var validatedCount = 0;
            // Rows already validated are skipped, so each row is counted once. A scan can validate
            // several rows at once.
            foreach (var item in Items.Where(i => !i.Get<bool>("validated")).ToList())
            {
                if (ValidateItem(item, scannerData))
                    validatedCount++;
            }
            return validatedCount;
        }

        /// <summary>
        /// Checks the scan against one row by its own rule; a match validates the row.
        /// </summary>
        public bool ValidateItem(ObservableDictionary<string, object> item, ScannerData scannerData)
        {
            var key = item.Get("key");
            var rule = key.Split('_')[0];
            // The expected value is read from Line under the full key and passed under the bare
            // field name, as the exact, min and max checks expect.
            var field = new Dictionary<string, object> { { key.Split('_').Last(), Line.Get(key) } };
            bool validated;
            if (rule.EqualsIgnoreCase("validate"))
                validated = ValidateExactFields(Line, scannerData, field);
            else if (rule.EqualsIgnoreCase("validateMin"))
                validated = ValidateMinDoubles(scannerData, field);
            else if (rule.EqualsIgnoreCase("validateMax"))
                validated = ValidateMaxDoubles(scannerData, field);
            else if (rule.EqualsIgnoreCase("validateMinDate"))
                validated = ValidateMinDates(scannerData, field);
            else if (rule.EqualsIgnoreCase("validateMaxDate"))
                validated = ValidateMaxDates(scannerData, field);
            else
                validated = ValidateInputFields(Line, Batch, scannerData, new Dictionary<string, object> { { key, Line.Get(key) } });

            if (validated)
                SetValidated(item, true);
            return validated;
        }

        /// <summary>
        /// A typed value stands for the field of the selected row (else of the first row not
        /// validated), as a scan holding that field would.
        /// </summary>
        public void ValidateTyped(string text)
        {
            // The selected row is used while it is still pending; otherwise the first pending row
            // is used. When every row is validated, typing does nothing.
            var item = SelectedItem != null && !SelectedItem.Get<bool>("validated") ? SelectedItem : Items.FirstOrDefault(i => !i.Get<bool>("validated"));
            if (string.IsNullOrWhiteSpace(text) || item == null)
                return;
            var field = item.Get("key").Split('_').Last();
            // The typed text fills GTIN, the raw barcode and Extra under the field name, matched
            // without regard to case, so a rule can find it wherever it looks.
            var scannerData = new ScannerData { GTIN = text, RawBarcode = text, Extra = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { field, text } } };
            // For batch or serial fields, the text also fills the fields that a scanned batch or
            // serial number would fill.
            if (new[] { "batchno", "serialno" }.ContainsIgnoreCase(field))
                scannerData.Batchno = scannerData.Serialno = text;
            // Text that parses as a date in the current culture also becomes the expiry date, so
            // date rules can check it.
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date))
                scannerData.ExpiryDate = date;
            // The entry is cleared before checking, so a mismatch must be typed again.
            ValidationEntryText = "";
            if (!ValidateItem(item, scannerData))
            {
                ShowDialog(Text("Value does not match") + ": " + text);
                dialogService.PlayNotificationSound();
            }
            else if (AllValidated())
                GoBack();
            else
                SelectedItem = Items.FirstOrDefault(i => !i.Get<bool>("validated"));
        }

        public bool AllValidated()
        {
            return Items.All(i => i.Get<bool>("validated"));
        }

        public void OnScanned(ScannerData scannerData)
        {
            // Everything runs on the main thread because rows, the dialog and navigation are bound
            // to the view.
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(scannerData.Error))
                    {
                        ShowDialog(Text(scannerData.Error));
                        return;
                    }
                    // Zero means the scan matched no pending row. A partial match keeps the page
                    // open for the rest.
                    if (Validate(scannerData) == 0)
                    {
                        ShowDialog(Text("Scanned value does not match"));
                        dialogService.PlayNotificationSound();
                        return;
                    }
                    if (AllValidated())
                        GoBack();
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    errorReportService.CaptureException(ex);
                }
            });
        }

        /// <summary>
        /// Messages appear in the page's own dialog, which also closes on Back or Enter.
        /// </summary>
        public void ShowDialog(string message)
        {
            DialogName = Text("Validation");
            DialogProductInfo = GetProductInfo(Productno, Productname);
            DialogMessage = message;
            DialogVisible = true;
        }

        /// <summary>
        /// Leaves only when every row is validated; otherwise says what is missing.
        /// </summary>
        public void Confirm()
        {
            if (AllValidated())
                GoBack();
            else
                ShowDialog(Text("Not validated") + ": " + string.Join(", ", Items.Where(i => !i.Get<bool>("validated")).Select(i => i.Get("validation"))));
        }

        public void GoBack()
        {
            deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Any routine from the session replaces "general", and it must be set before
                // ApplyConfig reads its settings.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;
                ApplyConfig();
                TranslateText();
                // Without a "line" there are no rows. Because AllValidated is true for an empty
                // list, OK then leaves at once.
                if (parameters.ContainsKey("line"))
                {
                    Line = parameters.GetValue<ObservableDictionary<string, object>>("line");
                    // The batch is optional and stays null when it is not passed.
                    parameters.TryGetValue<ObservableDictionary<string, object>>("batch", out var batch);
                    Batch = batch;
                    Productno = Line.Get("productno");
                    Productname = Line.Get("productname");
                    ProductInfo = GetProductInfo(Productno, Productname);
                    SetItems(GetValuesToValidate(Line, Batch));
                    // The scan that led here may already satisfy some of the rows.
                    if (parameters.TryGetValue<ScannerData>("scannerData", out var scannerData) && scannerData != null)
                        Validate(scannerData);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        public override void ApplyConfig()
        {
            ShowValidationEntry = configService.GetSetting(Routine, "ShowValidationEntry") != "false";
        }

        public override void TranslateText()
        {
            ValidationEntryHeader = Text("Value") + ":";
            ValidationColumnHeader = Text("Validation");
            ValueColumnHeader = Text("Value");
            ConfirmButtonText = Text("OK");
            DialogOkButtonText = Text("OK");
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (CurrentSession.Instance.HardwareKeyboard) ValidationEntryFocused = true;
            IsNavigating = false;
            RunActivation(true);
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            // Back is always handled. Enter is handled only when the entry is not reporting focus,
            // so pressing Enter in the entry completes it instead of confirming.
            if (keyCode == KeyCode.Back || keyCode == KeyCode.Enter && ValidationEntryHasFocus?.Invoke() != true)
            {
                // Keys arriving within 300 ms of the last handled one are swallowed. LastKeyDown
                // moves only when a key is acted on.
                if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                {
                    // An open dialog is closed first, and nothing else happens on that key press.
                    if (DialogVisible)
                        DialogVisible = false;
                    else if (keyCode == KeyCode.Back)
                        GoBack();
                    else
                        Confirm();
                    LastKeyDown = DateTime.Now;
                }
                // Returning true marks the key as consumed; false lets other keys pass through.
                return true;
            }
            return false;
        }

        public override void Activate()
        {
            // The key, scanner and barcode-back hooks are shared singletons. Deactivate clears
            // them so that they stop calling this page once it is no longer active.
            KeyEventHandler.Instance.KeyDown = KeyDown;
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = GoBack;
        }

        public override void Deactivate()
        {
            KeyEventHandler.Instance.KeyDown = null;
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.GoBack = null;
        }
    }
}
