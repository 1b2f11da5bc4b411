/*
 * A view model for a page that shows the details of one purchase order line, which is held as a
 * string-keyed dictionary taken from a list passed in by navigation. On arrival, OnNavigatingTo
 * adopts the session's routine, resets and then applies per-routine visibility settings,
 * translates the headers and adds client UI fields. It then picks Lines[Index] as the current Line
 * and copies its values into bindable string properties. Editing the warehouse, or any client UI
 * value, writes back into Line and marks its bxstatus "changed" if it has no status yet. Activate
 * and Deactivate attach and detach this page's key, scanner and barcode handlers on shared
 * singletons.
 */
using System;
using Prism.Navigation;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace PelleRix.ViewModels
{
    public class PurchaseOrderLineInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// These services are also passed to the base class; the local copies are used by GoBack,
        /// the commands, ApplyConfig and the error alerts.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;

        #region --- public properties ---

        /// <summary>
        /// The entry of Lines at Index; WarehouseUnfocused and ClientUIValuesChanged write their
        /// edits into this dictionary, not into the display properties.
        /// </summary>
        private ObservableDictionary<string, object> _line;
        public ObservableDictionary<string, object> Line
        {
            get { return _line; }
            set { SetProperty(ref _line, value); }
        }

        /// <summary>
        /// Set only when the navigation parameters contain "index"; otherwise it keeps its current
        /// value, which starts at 0. OnNavigatingTo checks it against the bounds of Lines before
        /// using it.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Width of the info headers
        /// </summary>
        private double _infoHeaderWidth;
        /// <summary>
        /// Starts at 90 from SetStandardConfig, can be overridden by the routine's InfoHeaderWidth
        /// setting, and is passed to AddClientUI as the header width for the added fields.
        /// </summary>
        public double InfoHeaderWidth
        {
            get { return _infoHeaderWidth; }
            set { SetProperty(ref _infoHeaderWidth, value); }
        }

        private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines
        {
            get { return _lines; }
            set { SetProperty(ref _lines, value); }
        }

        private string _productno;
        public string Productno
        {
            get { return _productno; }
            set { SetProperty(ref _productno, value); }
        }

        private string _productnoHeader;
        public string ProductnoHeader
        {
            get { return _productnoHeader; }
            set { SetProperty(ref _productnoHeader, value); }
        }

        /// <summary>
        /// Each Show flag starts true. SetStandardConfig sets them true again on every navigation,
        /// and ApplyConfig may then turn them off.
        /// </summary>
        private bool _showProductno = true;
        public bool ShowProductno
        {
            get { return _showProductno; }
            set { SetProperty(ref _showProductno, value); }
        }

        private string _productname;
        public string Productname
        {
            get { return _productname; }
            set { SetProperty(ref _productname, value); }
        }

        private string _productnameHeader;
        public string ProductnameHeader
        {
            get { return _productnameHeader; }
            set { SetProperty(ref _productnameHeader, value); }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get { return _showProductname; }
            set { SetProperty(ref _showProductname, value); }
        }

        private string _gtin;
        public string GTIN
        {
            get { return _gtin; }
            set { SetProperty(ref _gtin, value); }
        }

        private string _gtinHeader;
        public string GTINHeader
        {
            get { return _gtinHeader; }
            set { SetProperty(ref _gtinHeader, value); }
        }

        private bool _showGTIN = true;
        public bool ShowGTIN
        {
            get { return _showGTIN; }
            set { SetProperty(ref _showGTIN, value); }
        }

        private string _price;
        public string Price
        {
            get { return _price; }
            set { SetProperty(ref _price, value); }
        }

        private string _priceHeader;
        public string PriceHeader
        {
            get { return _priceHeader; }
            set { SetProperty(ref _priceHeader, value); }
        }

        private bool _showInfoPrice = true;
        public bool ShowInfoPrice
        {
            get { return _showInfoPrice; }
            set { SetProperty(ref _showInfoPrice, value); }
        }

        private string _stockQuantity;
        public string StockQuantity
        {
            get { return _stockQuantity; }
            set { SetProperty(ref _stockQuantity, value); }
        }

        private string _stockQuantityHeader;
        public string StockQuantityHeader
        {
            get { return _stockQuantityHeader; }
            set { SetProperty(ref _stockQuantityHeader, value); }
        }

        private bool _showStockQuantity = true;
        public bool ShowStockQuantity
        {
            get { return _showStockQuantity; }
            set { SetProperty(ref _showStockQuantity, value); }
        }

        private string _poQuantity;
        public string POQuantity
        {
            get { return _poQuantity; }
            set { SetProperty(ref _poQuantity, value); }
        }

        private string _poQuantityHeader;
        public string POQuantityHeader
        {
            get { return _poQuantityHeader; }
            set { SetProperty(ref _poQuantityHeader, value); }
        }

        private bool _showPOQuantity = true;
        public bool ShowPOQuantity
        {
            get { return _showPOQuantity; }
            set { SetProperty(ref _showPOQuantity, value); }
        }

        private string _reservedQuantity;
        public string ReservedQuantity
        {
            get { return _reservedQuantity; }
            set { SetProperty(ref _reservedQuantity, value); }
        }

        private string _reservedQuantityHeader;
        public string ReservedQuantityHeader
        {
            get { return _reservedQuantityHeader; }
            set { SetProperty(ref _reservedQuantityHeader, value); }
        }

        private bool _showReservedQuantity = true;
        public bool ShowReservedQuantity
        {
            get { return _showReservedQuantity; }
            set { SetProperty(ref _showReservedQuantity, value); }
        }

        private string _warehouse;
        public string Warehouse
        {
            get { return _warehouse; }
            set { SetProperty(ref _warehouse, value); }
        }

        private string _warehouseHeader;
        public string WarehouseHeader
        {
            get { return _warehouseHeader; }
            set { SetProperty(ref _warehouseHeader, value); }
        }

        /// <summary>
        /// Shown in the empty warehouse entry. Unlike WarehouseHeader, it has no trailing colon.
        /// </summary>
        private string _warehousePlaceholder;
        public string WarehousePlaceholder
        {
            get { return _warehousePlaceholder; }
            set { SetProperty(ref _warehousePlaceholder, value); }
        }

        private bool _showWarehouse = true;
        public bool ShowWarehouse
        {
            get { return _showWarehouse; }
            set { SetProperty(ref _showWarehouse, value); }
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
        #endregion

        #region --- constructor ---

        /// <summary>
        /// Routine starts as "purchaseorder" but can be replaced in OnNavigatingTo by the session's
        /// routine. This decides which config section and client UI screen name are used.
        /// </summary>
        public PurchaseOrderLineInfoPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;

            Routine = "purchaseorder";
            Screen = "purchaseorderline";
        }

        #endregion
        
        #region --- commands ---

        /// <summary>
        /// Each read returns a new command that copies the edited Warehouse back into Line when the
        /// entry loses focus.
        /// </summary>
        public Prism.Commands.DelegateCommand WarehouseUnfocusedCommand
        {
            get
            {
                return new Prism.Commands.DelegateCommand(() => WarehouseUnfocused());
            }
        }
        /// <summary>
        /// Each read builds a new BxCommand. It is given timeService along with the GoBack action.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, () => GoBack());
            }
        }

        #endregion
        
        #region --- methods ---

        /// <summary>
        /// Navigation is sent to the main thread through the device service. Any exception raised
        /// while dispatching is shown as an alert.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception ex)
            {
                // The last argument is true unless the system "sounds" setting is exactly "false".
                // This same pattern appears in every error alert here.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private void WarehouseUnfocused()
        {
            try
            {
                // Writes back only when the value differs from the one DisplayLine loaded. For
                // example, line warehouse "A" with entry "B" sets Line["warehouse"] to "B". If
                // Line is null, the exception is caught and shown as an alert.
                if (Line.Get("warehouse") != Warehouse)
                {
                    {
                        Line["warehouse"] = Warehouse;
                        // An existing status such as "new" is kept. Only an empty or missing
                        // status becomes "changed". Unlike ClientUIValuesChanged, a
                        // whitespace-only status is left as is here.
                        if (string.IsNullOrEmpty(Line.Get("bxstatus")))
                        {
                            Line["bxstatus"] = "changed";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // This must happen before ApplyConfig and AddClientUIToPage, because both read
                // Routine to choose their config section and screen name.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                // Resets and applies settings before the headers and client UI are built, so
                // InfoHeaderWidth already holds its configured value when AddClientUI receives it.
                ApplyConfig();
                TranslateText();

                AddClientUIToPage(parameters);

                // When "lines" is passed, a line is shown. Only when it is absent is the parameter
                // set handed to ComboBox_ItemSelected, as a return from a selection page.
                if (parameters.ContainsKey("lines"))
                {
                    Lines = parameters.GetValue<ObservableCollection<ObservableDictionary<string, object>>>("lines");

                    if (parameters.ContainsKey("index"))
                    {
                        Index = parameters.GetValue<int>("index");
                    }

                    // A null Lines makes the comparison false. For example, with 3 lines an Index
                    // of 3 or -1 is skipped, leaving Line and the displayed values as they were.
                    if (Lines?.Count > Index && Index >= 0)
                    {
                        Line = Lines[Index];

                        DisplayLine(Line);
                    }
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                // Only add client UI fields on GoTo
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // The comparison ignores case. For example, routine "purchaseorder" gives
                    // "PurchaseOrderLineInfo", while a routine "xyz" gives
                    // "xyz_PurchaseOrderLineInfo".
                    var screen = Routine.EqualsIgnoreCase("purchaseOrder") ? "PurchaseOrderLineInfo" : Routine + "_PurchaseOrderLineInfo";
                    AddClientUI?.Invoke(null, "Line", null, screen, InfoHeaderWidth);
                    // Registers ClientUIValuesChanged so that edits in the added fields mark the
                    // current line as changed. Any failure in this method is silently ignored.
                    LineValuesChanged = new Action(ClientUIValuesChanged);
                }
            }
            catch { }
        }

        /// <summary>
        /// Does nothing when no line is selected. A status that is already set, even with a
        /// non-blank value, is never overwritten.
        /// </summary>
        public void ClientUIValuesChanged()
        {
            try
            {
                if (Line != null)
                {
                    if (string.IsNullOrWhiteSpace(Line.Get("bxstatus")))
                        Line["bxstatus"] = "changed";
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies eight keys as strings into the display properties. The Warehouse copied here is
        /// the baseline WarehouseUnfocused compares against to detect an edit.
        /// </summary>
        public void DisplayLine(ObservableDictionary<string, object> line)
        {
            Productno = line.Get("productno");
            Productname = line.Get("productname");
            Price = line.Get("price");
            GTIN = line.Get("gtin");
            StockQuantity = line.Get("stockquantity");
            POQuantity = line.Get("poquantity");
            ReservedQuantity = line.Get("reservedquantity");
            Warehouse = line.Get("warehouse");
        }

        /// <summary>
        /// A setting overrides its flag only when it is non-blank. The match is case-sensitive, so
        /// "true" shows the field, while "True" or "yes" hide it.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();

            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowProductno")))
            {
                ShowProductno = configService.GetSetting(Routine, "ShowProductno") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowProductname")))
            {
                ShowProductname = configService.GetSetting(Routine, "ShowProductname") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowGTIN")))
            {
                ShowGTIN = configService.GetSetting(Routine, "ShowGTIN") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowInfoPrice")))
            {
                ShowInfoPrice = configService.GetSetting(Routine, "ShowInfoPrice") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowStockQuantity")))
            {
                ShowStockQuantity = configService.GetSetting(Routine, "ShowStockQuantity") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowPOQuantity")))
            {
                ShowPOQuantity = configService.GetSetting(Routine, "ShowPOQuantity") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowReservedQuantity")))
            {
                ShowReservedQuantity = configService.GetSetting(Routine, "ShowReservedQuantity") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowWarehouse")))
            {
                ShowWarehouse = configService.GetSetting(Routine, "ShowWarehouse") == "true";
            }
            if (!string.IsNullOrWhiteSpace(configService.GetSetting(Routine, "ShowBackButton")))
            {
                ShowBackButton = configService.GetSetting(Routine, "ShowBackButton") == "true";
            }

            // Only digits and a decimal point are accepted, read with the invariant culture. For
            // example, "120.5" gives 120.5, but "-5", "1,000" or " 80" fail and leave the default
            // of 90.
            if (double.TryParse(configService.GetSetting(Routine, "InfoHeaderWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var infoHeaderWidth))
            {
                InfoHeaderWidth = infoHeaderWidth;
            }
        }

        /// <summary>
        /// Restores the defaults before ApplyConfig runs. Without this, a field hidden under one
        /// routine would stay hidden after navigating in under a routine that has no setting for
        /// it.
        /// </summary>
        private void SetStandardConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowInfoPrice = true;
            ShowGTIN = true;
            ShowStockQuantity = true;
            ShowPOQuantity = true;
            ShowReservedQuantity = true;
            ShowWarehouse = true;
            ShowBackButton = true;

            InfoHeaderWidth = 90;
        }

        /// <summary>
        /// Headers get a trailing colon after translation, except the purchased and in-order
        /// quantity headers.
        /// </summary>
        public override void TranslateText()
        {
            ProductnoHeader = Text("Productno") + ":";
            ProductnameHeader = Text("Descr.") + ":";
            GTINHeader = Text("GTIN") + ":";
            PriceHeader = Text("Price") + ":";
            StockQuantityHeader = Text("In Stock") + ":";
            POQuantityHeader = Text("Purchased");
            ReservedQuantityHeader = Text("In Order");
            WarehouseHeader = Text("Warehouse") + ":";
            WarehousePlaceholder = Text("Warehouse");
            BackButtonText = Text("BACK");
        }

        /// <summary>
        /// Clears the navigating flag before calling the base RunActivation with true.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            IsNavigating = false;

            RunActivation(true);
        }

        /// <summary>
        /// Back and F9 are reported as handled (true) even when ignored by the 300 ms debounce.
        /// Other keys, or an exception, return false. LastKeyDown moves only when a key acts: a
        /// press at 0 ms acts, one at 200 ms is ignored, and one at 350 ms acts.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.Back:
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
            catch { }
            return false;
        }

        /// <summary>
        /// Each singleton holds a single handler, so assigning here replaces whatever handler
        /// another page set before.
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
        /// Clears all three handlers by setting them to null, without checking whether they still
        /// point to this page.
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

        /// <summary>
        /// While this page is active, scans are delivered here and ignored.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
        }

        #endregion
    }
}
