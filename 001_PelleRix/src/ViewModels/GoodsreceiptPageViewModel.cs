/*
 * Drives a goods-receipt screen: it keeps an order header dictionary (Order) and its lines
 * (Lines), finds lines from scanned or typed codes, raises their quantities, edits location,
 * expiry date and unit, and posts the finished order to the server. Entry goes through
 * OnNavigatedTo, which loads lines through Open or AddSelectedOrder, wraps them with
 * CreateObservableLine and picks a line with InitializeSelectedLine and ShowLine. A scan runs
 * OnScanned, RunSearch, Search, SearchLines, CheckSearchResults, IncrementLine and SetQuantity.
 * Nearly every edit ends in UpdateOrderFile, which rewrites the whole order as JSON so it can be
 * parked and continued later. Sending runs AllowSend, SendGoodsreceipt and SendCompleted. Lines
 * whose UseBatchno is ExpiryDate, AllowEmpty or LocationOnly run in a "first batch" mode, where
 * location, quantity and expiry are kept on one batch entry as well as, or instead of, on the
 * line.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Commands;
using Prism.Navigation;
using PelleRix.Exceptions;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Page view model built on BxViewModel; INavigationAware supplies OnNavigatingTo, which
    /// handles both the results returned by sub-pages and the first-time setup (config,
    /// translations, client UI). SelectedLine, Lines and Order are shared by almost every method,
    /// and many of them read SelectedLine without a null check, so they assume a line is selected.
    /// </summary>
    public class GoodsreceiptPageViewModel : BxViewModel, INavigationAware
    {
        /// <summary>
        /// Services taken from the constructor; most are also handed to the base constructor, and
        /// these private copies are the ones this class calls directly.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IApiCallManager apiCallManager;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;
        private readonly IConfigService configService;
        private readonly IFileService fileService;
        private readonly IBxRepository bxRepository;
        private readonly IPrintService printService;
        private readonly IPrintUnprintedService printUnprintedService;
        private readonly ICustomBarcodeService customBarcodeService;
        private readonly IOrderLockService orderLockService;
        private readonly IProductSearchService productSearchService;

        /// <summary>
        /// Header of the order being received. UpdateOrderFile stores Lines into its "lines" entry
        /// before serialising, and under location head-lock the single shared location lives in its
        /// bxLockedLocation entry rather than on the lines.
        /// </summary>
        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order { get { return _order; } set { SetProperty(ref _order, value); } }
        /// <summary>
        /// Set by SearchLines when the match came through a unit's GTIN rather than the line's own
        /// codes; CheckSearchResults reads it to decide whether the scanned unit's factor applies.
        /// </summary>
        public bool UnitFound { get; set; }
        /// <summary>
        /// Maximum number of orders asked for by GetOnlineOrders; ApplyConfig replaces the default
        /// of 100 when ReceivelistLimit parses as an integer.
        /// </summary>
        public int ReceivelistLimit { get; set; } = 100;
        /// <summary>
        /// Threshold in days for the expiry warning in SetValueOnLine; 0, the default, turns the
        /// warning off.
        /// </summary>
        public int WarnExpiryDateDays { get; set; }
        /// <summary>
        /// When true, a search that matches no line falls back to SearchForAddableProducts, so
        /// products outside the order can be added as new lines.
        /// </summary>
        public bool AddProducts { get; set; } = false;
        /// <summary>
        /// Enables the line-status picker, opened by a long press on a line or by
        /// SelectLineStatusShortcut.
        /// </summary>
        public bool LineStatusSelection { get; set; } = false;
        /// <summary>
        /// Key that opens the line-status picker; ApplyConfig may replace the F5 default.
        /// </summary>
        public KeyCode SelectLineStatusShortcut { get; set; } = KeyCode.F5;

        /// <summary>
        /// Width handed to AddClientUI when the client UI is added to the page.
        /// </summary>
        private double _overviewHeaderWidth = 50;
        public double OverviewHeaderWidth { get { return _overviewHeaderWidth; } set { SetProperty(ref _overviewHeaderWidth, value); } }

        private string _productno = "";
        /// <summary>
        /// Each of Productno and Productname rebuilds ProductInfo as "productno - productname", so
        /// product "A1" named "Bolt" shows "A1 - Bolt"; setting the number first briefly shows the
        /// old name until the name setter runs.
        /// </summary>
        public string Productno { get { return _productno; } set { SetProperty(ref _productno, value); ProductInfo = Productno + " - " + Productname; } }
        
        private bool _showProductno = true;
        public bool ShowProductno { get { return _showProductno; } set { SetProperty(ref _showProductno, value); } }

        private string _productname = "";
        public string Productname { get { return _productname; } set { SetProperty(ref _productname, value); ProductInfo = Productno + " - " + Productname; } }

        private bool _showProductname = true;
        public bool ShowProductname { get { return _showProductname; } set { SetProperty(ref _showProductname, value); } }

        private string _productInfo = "";
        public string ProductInfo { get { return _productInfo; } set { SetProperty(ref _productInfo, value); } }
        
        /// <summary>
        /// ApplyConfig turns this on only when both number and name would be shown, and then hides
        /// the two separate fields so the combined text replaces them.
        /// </summary>
        private bool _showProductInfo;
        public bool ShowProductInfo { get { return _showProductInfo; } set { SetProperty(ref _showProductInfo, value); } }
        
        private string _searchBarPlaceholder;
        public string SearchBarPlaceholder { get { return _searchBarPlaceholder; } set { SetProperty(ref _searchBarPlaceholder, value); } }

        private string _searchText = "";
        public string SearchText { get { return _searchText; } set { SetProperty(ref _searchText, value); } }

        private bool _searchFocused;
        public bool SearchFocused { get { return _searchFocused; } set { SetProperty(ref _searchFocused, value); } }

        private string _productSearchMethod;
        public string ProductSearchMethod { get { return _productSearchMethod; } set { SetProperty(ref _productSearchMethod, value); } }

        private bool _showAddProductButton;
        public bool ShowAddProductButton { get { return _showAddProductButton; } set { SetProperty(ref _showAddProductButton, value); } }

        private string _quantityHeader;
        public string QuantityHeader { get { return _quantityHeader; } set { SetProperty(ref _quantityHeader, value); } }

        private string _quantity = "";
        public string Quantity { get { return _quantity; } set { SetProperty(ref _quantity, value); } }

        private bool _showQuantity = true;
        public bool ShowQuantity { get { return _showQuantity; } set { SetProperty(ref _showQuantity, value); } }

        private bool _quantityFocused;
        public bool QuantityFocused { get { return _quantityFocused; } set { SetProperty(ref _quantityFocused, value); } }

        private bool _quantityEnabled;
        public bool QuantityEnabled { get { return _quantityEnabled; } set { SetProperty(ref _quantityEnabled, value); } }

        private string _unitHeader;
        public string UnitHeader { get { return _unitHeader; } set { SetProperty(ref _unitHeader, value); } }

        private string _unitname = "";
        public string Unitname { get { return _unitname; } set { SetProperty(ref _unitname, value); } }

        private bool _showUnit = true;
        public bool ShowUnit { get { return _showUnit; } set { SetProperty(ref _showUnit, value); } }

        /// <summary>
        /// Configured value for showing the unit field; ShowLine recomputes ShowUnit for each line
        /// from this, so ShowUnit itself changes from line to line.
        /// </summary>
        public bool ShowUnitSetting { get; set; }

        /// <summary>
        /// Whether unit selection is allowed; it also gates UnitSelectionEnabled and is passed to
        /// product search.
        /// </summary>
        private bool _units = true;
        public bool Units { get { return _units; } set { SetProperty(ref _units, value); } }

        private bool _unitSelectionEnabled;
        public bool UnitSelectionEnabled { get { return _unitSelectionEnabled; } set { SetProperty(ref _unitSelectionEnabled, value); } }

        private string _scanQuantityHeader;
        public string ScanQuantityHeader { get { return _scanQuantityHeader; } set { SetProperty(ref _scanQuantityHeader, value); } }

        private string _scanQuantity = "";
        public string ScanQuantity { get { return _scanQuantity; } set { SetProperty(ref _scanQuantity, value); } }

        private bool _showScanQuantitySelection = false;
        public bool ShowScanQuantitySelection { get { return _showScanQuantitySelection; } set { SetProperty(ref _showScanQuantitySelection, value); } }

        /// <summary>
        /// Configured value for the scan-quantity selector; ShowLine hides the selector for lines
        /// that use a receiving unit quantity.
        /// </summary>
        public bool ShowScanQuantitySelectionSetting { get; set; } = false;
        /// <summary>
        /// Mode read by ReadScanQuantityFile: "Custom" uses ScanQuantityFactor, "Remaining" uses
        /// what is left on the line, and anything else counts 1 per scan (see
        /// GetScanQuantityIncrement).
        /// </summary>
        public string ScanQuantityMode { get; set; } 
        /// <summary>
        /// Per-scan quantity for the "Custom" mode; GetScanQuantityIncrement falls back to 1 when
        /// it is 0 or negative.
        /// </summary>
        public double ScanQuantityFactor { get; set; }

        private string _unitQuantityHeader;
        public string UnitQuantityHeader { get { return _unitQuantityHeader; } set { SetProperty(ref _unitQuantityHeader, value); } }
        
        private string _unitQuantity = "";
        public string UnitQuantity { get { return _unitQuantity; } set { SetProperty(ref _unitQuantity, value); } }

        /// <summary>
        /// True when the shown line has a positive receivingUnitFactor, meaning the user types
        /// quantities in receiving units that SetQuantity converts to base quantity.
        /// </summary>
        private bool _showUnitQuantity;
        public bool ShowUnitQuantity { get { return _showUnitQuantity; } set { SetProperty(ref _showUnitQuantity, value); } }
        
        private bool _unitQuantityEnabled;
        public bool UnitQuantityEnabled { get { return _unitQuantityEnabled; } set { SetProperty(ref _unitQuantityEnabled, value); } }

        private string _locationHeader;
        public string LocationHeader { get { return _locationHeader; } set { SetProperty(ref _locationHeader, value); } }

        private string _location = "";
        public string Location { get { return _location; } set { SetProperty(ref _location, value); } }

        private bool _showLocationHeader = true;
        public bool ShowLocationHeader { get { return _showLocationHeader; } set { SetProperty(ref _showLocationHeader, value); } }

        private bool _showLocationLabel = true;
        public bool ShowLocationLabel { get { return _showLocationLabel; } set { SetProperty(ref _showLocationLabel, value); } }

        private bool _showLocationEntry;
        public bool ShowLocationEntry { get { return _showLocationEntry; } set { SetProperty(ref _showLocationEntry, value); } }

        private bool _locationFocused;
        public bool LocationFocused { get { return _locationFocused; } set { SetProperty(ref _locationFocused, value); } }

        private bool _locationEnabled;
        public bool LocationEnabled { get { return _locationEnabled; } set { SetProperty(ref _locationEnabled, value); } }

        private string _locationLockIcon = "fas-lock-open";
        public string LocationLockIcon { get { return _locationLockIcon; } set { SetProperty(ref _locationLockIcon, value); } }

        private bool _locationLocked;
        /// <summary>
        /// The setter keeps LocationLockIcon in step, so the icon only needs to be bound, never
        /// set.
        /// </summary>
        public bool LocationLocked { get { return _locationLocked; } set { SetProperty(ref _locationLocked, value); LocationLockIcon = value ? "fas-lock" : "fas-lock-open"; } }
        
        private bool _showLocationLock;
        public bool ShowLocationLock { get { return _showLocationLock; } set { SetProperty(ref _showLocationLock, value); } }
        
        private bool _locationHeadLock;
        /// <summary>
        /// Turning head-lock on also locks the location, so location edits go to the order header;
        /// turning it off leaves LocationLocked as it was.
        /// </summary>
        public bool LocationHeadLock { get { return _locationHeadLock; } set { SetProperty(ref _locationHeadLock, value); if (value) { LocationLocked = true; } } }
        
        private bool _showLocationSelection;
        public bool ShowLocationSelection { get { return _showLocationSelection; } set { SetProperty(ref _showLocationSelection, value); } }
        
        private bool _locationSelectionEnabled;
        /// <summary>
        /// The setter recolours the selection icon: 1A237E when enabled, D2D3D6 when disabled.
        /// </summary>
        public bool LocationSelectionEnabled { get { return _locationSelectionEnabled; } set { SetProperty(ref _locationSelectionEnabled, value); LocationSelectionIconColor = Color.FromHex(value ? "1A237E" : "D2D3D6"); } }
        
        private Color _locationSelectionIconColor = Color.FromHex("D2D3D6");
        public Color LocationSelectionIconColor { get { return _locationSelectionIconColor; } set { SetProperty(ref _locationSelectionIconColor, value); } }
        
        private string _expiryDateHeader = "";
        public string ExpiryDateHeader { get { return _expiryDateHeader; } set { SetProperty(ref _expiryDateHeader, value); } }
        
        private DateTime? _expiryDate;
        public DateTime? ExpiryDate { get { return _expiryDate; } set { SetProperty(ref _expiryDate, value); } }

        private bool _showExpiryDate;
        public bool ShowExpiryDate { get { return _showExpiryDate; } set { SetProperty(ref _showExpiryDate, value); } }
        
        private bool _expiryDateEnabled;
        public bool ExpiryDateEnabled { get { return _expiryDateEnabled; } set { SetProperty(ref _expiryDateEnabled, value); } }
        
        private string _datePickerFormat = "yyyy-MM-dd";
        public string DatePickerFormat { get { return _datePickerFormat; } set { SetProperty(ref _datePickerFormat, value); } }

        /// <summary>
        /// Default column widths before configuration: location, product number and batch number
        /// start at 0, name at 60, quantity and unit at 20; ApplyConfig can replace each from
        /// settings.
        /// </summary>
        private GridLength _locationColumnWidth = 0d.GetGridLength();
        public GridLength LocationColumnWidth { get { return _locationColumnWidth; } set { SetProperty(ref _locationColumnWidth, value); } }

        private string _locationColumnHeader;
        public string LocationColumnHeader { get { return _locationColumnHeader; } set { SetProperty(ref _locationColumnHeader, value); } }

        private GridLength _productnoColumnWidth = 0d.GetGridLength();
        public GridLength ProductnoColumnWidth { get { return _productnoColumnWidth; } set { SetProperty(ref _productnoColumnWidth, value); } }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader { get { return _productnoColumnHeader; } set { SetProperty(ref _productnoColumnHeader, value); } }

        private GridLength _productnameColumnWidth = 60d.GetGridLength();
        public GridLength ProductnameColumnWidth { get { return _productnameColumnWidth; } set { SetProperty(ref _productnameColumnWidth, value); } }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader { get { return _productnameColumnHeader; } set { SetProperty(ref _productnameColumnHeader, value); } }

        private GridLength _batchnoColumnWidth = 0d.GetGridLength();
        public GridLength BatchnoColumnWidth { get { return _batchnoColumnWidth; } set { SetProperty(ref _batchnoColumnWidth, value); } }

        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader { get { return _batchnoColumnHeader; } set { SetProperty(ref _batchnoColumnHeader, value); } }

        private GridLength _quantityColumnWidth = 20d.GetGridLength();
        public GridLength QuantityColumnWidth { get { return _quantityColumnWidth; } set { SetProperty(ref _quantityColumnWidth, value); } }

        private string _quantityColumnHeader;
        public string QuantityColumnHeader { get { return _quantityColumnHeader; } set { SetProperty(ref _quantityColumnHeader, value); } }

        private GridLength _unitColumnWidth = 20d.GetGridLength();
        public GridLength UnitColumnWidth { get { return _unitColumnWidth; } set { SetProperty(ref _unitColumnWidth, value); } }

        private string _unitColumnHeader;
        public string UnitColumnHeader { get { return _unitColumnHeader; } set { SetProperty(ref _unitColumnHeader, value); } }

        /// <summary>
        /// Line shown in the editors and the target of quantity, location, unit and expiry edits;
        /// MoveToNextLineWithRemainingQuantity and AddLine change it as a side effect.
        /// </summary>
        private ObservableDictionary<string, object> _selectedLine;
        public ObservableDictionary<string, object> SelectedLine { get { return _selectedLine; } set { SetProperty(ref _selectedLine, value); } }

        /// <summary>
        /// Lines of the order, possibly from several receive lists after a multi-order search; Open
        /// replaces the whole collection, while ReloadLines clears and refills it.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get { return _lines; } set { SetProperty(ref _lines, value); } }

        private string _backButtonText;
        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }

        private bool _showBackButton = true;
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }

        private string _printLineButtonText;
        public string PrintLineButtonText { get { return _printLineButtonText; } set { SetProperty(ref _printLineButtonText, value); } }

        private bool _showPrintLineButton = true;
        public bool ShowPrintLineButton { get { return _showPrintLineButton; } set { SetProperty(ref _showPrintLineButton, value); } }

        private string _moreButtonText;
        public string MoreButtonText { get { return _moreButtonText; } set { SetProperty(ref _moreButtonText, value); } }

        private bool _showMoreButton = true;
        public bool ShowMoreButton { get { return _showMoreButton; } set { SetProperty(ref _showMoreButton, value); } }

        private string _batchButtonText;
        public string BatchButtonText { get { return _batchButtonText; } set { SetProperty(ref _batchButtonText, value); } }

        private bool _showBatchButton = true;
        public bool ShowBatchButton { get { return _showBatchButton; } set { SetProperty(ref _showBatchButton, value); } }

        private string _sendButtonText;
        public string SendButtonText { get { return _sendButtonText; } set { SetProperty(ref _sendButtonText, value); } }

        private bool _showSendButton = true;
        public bool ShowSendButton { get { return _showSendButton; } set { SetProperty(ref _showSendButton, value); } }

        private bool _sendButtonEnabled = true;
        /// <summary>
        /// Besides greying the button, this flag is the guard AllowSend uses to block a second send
        /// while one is running; the setter always recolours through UpdateSendButtonColor.
        /// </summary>
        public bool SendButtonEnabled { get { return _sendButtonEnabled; } set { SetProperty(ref _sendButtonEnabled, value); UpdateSendButtonColor(); } }

        /// <summary>
        /// Starts at FF0000, the colour UpdateSendButtonColor uses when neither the full nor the
        /// partial condition holds.
        /// </summary>
        private Color _sendButtonColor = Color.FromHex("FF0000");
        public Color SendButtonColor { get { return _sendButtonColor; } set { SetProperty(ref _sendButtonColor, value); } }

        /// <summary>
        /// Shown by GoBack when the parking setting is "true"; ParkOrder, AbortOrder and
        /// CancelParking all hide it again.
        /// </summary>
        private bool _showParkingMenu;
        public bool ShowParkingMenu { get { return _showParkingMenu; } set { SetProperty(ref _showParkingMenu, value); } }

        private string _parkOrderButtonText;
        public string ParkOrderButtonText { get { return _parkOrderButtonText; } set { SetProperty(ref _parkOrderButtonText, value); } }

        private string _abortOrderButtonText;
        public string AbortOrderButtonText { get { return _abortOrderButtonText; } set { SetProperty(ref _abortOrderButtonText, value); } }

        private string _cancelParkingbuttonText;
        public string CancelParkingButtonText { get { return _cancelParkingbuttonText; } set { SetProperty(ref _cancelParkingbuttonText, value); } }

        /// <summary>
        /// Takes every service the page and its base need; the base receives the shared ones, and
        /// this class keeps its own references for direct calls.
        /// </summary>
        public GoodsreceiptPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IApiCallManager apiCallManager, IDialogService dialogService, IDeviceService deviceService, IConfigService configService, IFileService fileService, IBxRepository bxRepository, IPrintService printService, IPrintUnprintedService printUnprintedService, IDataService dataService, ICustomBarcodeService customBarcodeService, IToastService toastService, IErrorReportService errorReportService, IOrderLockService orderLockService, IProductSearchService productSearchService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.apiCallManager = apiCallManager;
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.configService = configService;
            this.fileService = fileService;
            this.bxRepository = bxRepository;
            this.printService = printService;
            this.printUnprintedService = printUnprintedService;
            this.customBarcodeService = customBarcodeService;
            this.orderLockService = orderLockService;
            this.productSearchService = productSearchService;
            // "receivelist" makes file paths use the Goodsreceipts folder and API calls use
            // receivelist/receivelistlines; any other routine (set later from the session in
            // OnNavigatingTo) uses "<Routine>s" and custommodule paths instead.
            Routine = "receivelist";
            Screen = "goodsreceipt";
        }

        /// <summary>
        /// Each command property builds a new command object every time it is read. Search treats
        /// the typed text as a GTIN with scanned false, which enables substring matching in
        /// SearchLines.
        /// </summary>
        public BxCommand SearchCommand { get { return new BxCommand(timeService, () => { RunSearch(new ScannerData() { GTIN = SearchText }, false); }); } }
        /// <summary>
        /// The bool? tells whether the entry was completed (Enter) rather than merely left;
        /// SetQuantity and the later focus handling both depend on it.
        /// </summary>
        public DelegateCommand<bool?> QuantityUnfocusedCommand { get { return new DelegateCommand<bool?>(async (bool? completed) => await QuantityUnfocused(completed)); } }
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand { get { return new DelegateCommand<ObservableDictionary<string, object>>((ObservableDictionary<string, object> item) => ItemTapped(item)); } }
        /// <summary>
        /// A long press selects the line like a tap and, when LineStatusSelection is on, also opens
        /// the line-status picker.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemLongPressedCommand { get { return new DelegateCommand<ObservableDictionary<string, object>>((ObservableDictionary<string, object> item) => ItemTapped(item, true)); } }
        public BxCommand GoBackCommand { get { return new BxCommand(timeService, GoBack); } }
        public BxCommand MoreCommand { get { return new BxCommand(timeService, RunMore); } }
        public BxCommand PrintLineCommand { get { return new BxCommand(timeService, PrintLine); } }
        public BxCommand BatchCommand { get { return new BxCommand(timeService, RunBatch); } }
        /// <summary>
        /// The can-execute delegate reads SendButtonEnabled, which AllowSend clears while a send is
        /// in progress.
        /// </summary>
        public BxCommand SendCommand { get { return new BxCommand(timeService, Send, () => SendButtonEnabled); } }
        public BxCommand SelectUnitCommand { get { return new BxCommand(timeService, SelectUnit, () => UnitSelectionEnabled); } }
        public BxCommand ParkOrderCommand { get { return new BxCommand(timeService, ParkOrder); } }
        public BxCommand AbortOrderCommand { get { return new BxCommand(timeService, AbortOrder); } }
        public BxCommand CancelParkingCommand { get { return new BxCommand(timeService, CancelParking); } }
        /// <summary>
        /// Validates whatever is in the location entry; focusOnError true puts focus back on the
        /// entry when the value is rejected.
        /// </summary>
        public DelegateCommand<bool?> LocationUnfocusedCommand { get { return new DelegateCommand<bool?>(async (bool? completed) => await LocationUnfocused(Location, true, completed)); } }
        /// <summary>
        /// Opens location selection for the selected line's warehouse; the chosen location comes
        /// back through the "selectedLocation" parameter in OnNavigatingTo.
        /// </summary>
        public BxCommand SelectLocationCommand { get { return new BxCommand(timeService, () => RunSelectLocation("selectedLocation", SelectedLine.Get("warehouse")), () => LocationSelectionEnabled); } }
        public DelegateCommand ExpiryDateUnfocusedCommand { get { return new DelegateCommand(ExpiryDateUnfocused); } }
        public BxCommand SelectScanQuantityCommand { get { return new BxCommand(timeService, RunSelectScanQuantity); } }
        public DelegateCommand<bool?> UnitQuantityUnfocusedCommand { get { return new DelegateCommand<bool?>(async (bool? completed) => await UnitQuantityUnfocused(completed)); } }
        public BxCommand AddProductCommand { get { return new BxCommand(timeService, RunAddProduct); } }

        /// <summary>
        /// Marks the page busy, then navigates from a background task; NavigateToAddProductPage
        /// clears IsBusy on the main thread when done.
        /// </summary>
        private void RunAddProduct()
        {
            IsBusy = true;
            Task.Run(() => NavigateToAddProductPage());
        }
        
        /// <summary>
        /// Navigation and any error dialog are marshalled to the main thread because this runs on a
        /// worker task; the finally clears IsBusy whether navigation succeeded or not.
        /// </summary>
        public void NavigateToAddProductPage()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("GoodsreceiptAddProductPage"); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Saves a quantity typed in receiving units. It converts to base units, hands the result
        /// to SetQuantity, moves on when the line is full and opens validation the first time the
        /// line gets a quantity. Focus is always fixed up in the finally, including after the early
        /// return.
        /// </summary>
        private async Task UnitQuantityUnfocused(bool? completed)
        {
            var movedToNextLine = false;

            try
            {
                // When the plain quantity entry holds focus, this handler does nothing beyond the
                // focus step in the finally.
                if (QuantityFocused)
                    return;

                // Captured before SetQuantity changes it, so the validation page opens only when
                // the line goes from zero to a quantity, not on later edits.
                var currentQuantity = SelectedLine.Get<double>("quantity");
                // Kept because MoveToNextLineWithRemainingQuantity may change SelectedLine before
                // validation is decided.
                var currentLine = SelectedLine;
                // Units times factor gives base quantity: "3" with receivingUnitFactor 12 becomes
                // 36. The text is parsed with the current culture, and a parse failure lands in
                // the catch as an error dialog.
                var quantity = double.Parse(UnitQuantity, CultureInfo.CurrentCulture) * SelectedLine.Get<double>("receivingUnitFactor");
                // A null completed flag counts as not completed, which keeps SetQuantity's
                // ConfirmZero rule from firing.
                var quantitySet = await SetQuantity(SelectedLine, quantity, completed ?? false);

                // SetQuantity does not change SelectedLine, so this still tests the edited line;
                // only a stored quantity that reaches receivingQuantity moves to the next open
                // line.
                if (quantitySet && SelectedLine.Get<double>("quantity") >= SelectedLine.Get<double>("receivingQuantity"))
                    movedToNextLine = MoveToNextLineWithRemainingQuantity(SelectedLine);

                // With no scanner data the decision rests on HasValuesToValidate alone.
                var runValidation = ShouldRunValidation(currentLine, null);

                if (quantitySet && runValidation && currentQuantity == 0)
                    NavigateToValidationPage(currentLine);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                // Runs on the main thread because it sets focus flags that the view binds to.
                deviceService.RunOnMainThread(() => { SetFocusAfterQuantityUnfocused(completed, movedToNextLine); });
            }
        }

        /// <summary>
        /// Marks the page busy and navigates to the scan-quantity picker from a background task;
        /// the picker's result returns as "scanQuantitySelected".
        /// </summary>
        private void RunSelectScanQuantity()
        {
            IsBusy = true;
            Task.Run(() => SelectScanQuantity());
        }
        
        /// <summary>
        /// Opens the scan-quantity selection page on the main thread; IsBusy is cleared in the
        /// finally either way.
        /// </summary>
        public void SelectScanQuantity()
        {
            try
            {
                Task.Delay(100);
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("ScanQuantitySelectionPage"); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Stores the picked expiry date on the selected line, or on its first batch in first-batch
        /// mode, only when it differs from the stored value.
        /// </summary>
        private void ExpiryDateUnfocused()
        {
            try
            {
                // Holds the stored expiry date, taken from the first batch when
                // ShouldUpdateFirstBatch is true and from the line otherwise, so the comparison
                // uses the same place SetValueOnLine writes to.
                var firstBatch = ShouldUpdateFirstBatch(SelectedLine) ? GetFirstBatch(SelectedLine).Get<DateTime?>("expiryDate") : SelectedLine.Get<DateTime?>("expiryDate");

                // Skipped while the page is navigating so a focus loss caused by leaving the page
                // does not write to the line.
                if (IsNavigating || firstBatch == ExpiryDate)
                    return;

                // SetValueOnLine also raises the near-expiry warning when WarnExpiryDateDays is
                // set.
                SetValueOnLine(SelectedLine, "expirydate", ExpiryDate);
                UpdateOrderFile();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Checks a typed or scanned location and stores it on the line, its first batch or the
        /// order header. It compares against the current stored value, optionally looks the
        /// location up by warehouse and product, and optionally checks its type. On rejection the
        /// entry is reset to the stored value, and refocused when the user pressed Enter.
        /// </summary>
        public async Task LocationUnfocused(string location, bool focusOnError, bool? completed = null)
        {
            try
            {
                // Decides whether the current value is read from the first batch or the line
                // itself.
                var isFirstBatchModus = ShouldUpdateFirstBatch(SelectedLine);
                string currentLocation = "";

                // Under an active lock the location belongs to the order header, so that is the
                // value compared against.
                if (ShowLocationLock && LocationLocked)
                {
                    currentLocation = Order.Get("bxLockedLocation");
                }
                else
                {
                    currentLocation = isFirstBatchModus ? GetFirstBatch(SelectedLine).Get("location") : SelectedLine.Get("location");
                }

                // An empty value is only refused when location validation is on; otherwise an
                // empty location can be stored.
                if (String.IsNullOrWhiteSpace(location) && configService.GetSetting(Routine, "ValidateLocation") == "true")
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Location cannot be empty"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    Location = currentLocation;
                    // Refocusing needs completed true and focusOnError; AddScannerData passes
                    // focusOnError false so a rejected scanned location does not pull focus into
                    // the entry.
                    if (focusOnError && ShowLocationEntry && LocationEnabled && completed == true)
                        LocationFocused = true;
                    return;
                }

                // Nothing is written when the value is unchanged, which avoids a file write on
                // every focus loss.
                if (location != currentLocation)
                {
                    // Stays null without validation, and UpdateLocation then leaves any existing
                    // locationid on the line untouched.
                    string locationId = null;
                    if (configService.GetSetting(Routine, "ValidateLocation") == "true")
                    {
                        // Base-class lookup by warehouse, location and product; a missing result
                        // or an empty location in it means the location is not valid.
                        var locationDict = ValidateLocation(SelectedLine.Get("warehouse"), location, SelectedLine.Get("productno"));

                        if (String.IsNullOrWhiteSpace(locationDict?.Get("location")))
                        {
                            await dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + location + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                            Location = currentLocation;
                            if (focusOnError && ShowLocationEntry && LocationEnabled && completed == true)
                                LocationFocused = true;
                            return;
                        }

                        // The typed text is replaced by the location returned by the lookup, so
                        // the stored form is the lookup's, not the user's.
                        location = locationDict.Get("location");

                        var validateLocationTypeSetting = configService.GetSetting(Routine, "ValidateLocationType");
                        var locationType = locationDict.Get("locationtype");

                        // The type check runs only when ValidateLocationType is "warning" or
                        // "true"; any other value accepts the location without it.
                        var locationTypeOk = (validateLocationTypeSetting == "warning" || validateLocationTypeSetting == "true")
                            ? await ValidateLocationType(SelectedLine, location, locationType, validateLocationTypeSetting)
                            : true;

                        // A failed type check restores the previous value without an extra dialog
                        // here.
                        if (!locationTypeOk)
                        {
                            Location = currentLocation;
                            if (focusOnError && ShowLocationEntry && LocationEnabled && completed == true)
                                LocationFocused = true;
                            return;
                        }

                        // The id from the lookup is stored alongside the location when it is not
                        // blank.
                        locationId = locationDict.Get("locationid");
                    }

                    UpdateLocation(location, locationId);
                }

                // After an accepted Enter on a hardware keyboard, focus moves to the quantity
                // entry when it is enabled.
                if (completed == true && QuantityEnabled && CurrentSession.Instance.HardwareKeyboard)
                    QuantityFocused = true;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Writes a location to the order header under lock, otherwise to the selected line and its
        /// first batch, then refreshes the entry and saves. Also used for locations picked on the
        /// selection page.
        /// </summary>
        public void UpdateLocation(string location, string locationId = null)
        {
            if (ShowLocationLock && LocationLocked)
            {
                Order["bxlockedlocation"] = location;
            }
            else
            {
                // The line and the first batch are written together so the line and its single
                // batch agree on location.
                SetValueOnLineAndFirstBatch(SelectedLine, "location", location);
                if (!String.IsNullOrWhiteSpace(locationId))
                    SetValueOnLineAndFirstBatch(SelectedLine, "locationid", locationId);
            }

            Location = location;
            UpdateOrderFile();
        }

        /// <summary>
        /// Stores a value on the line, or only on the first batch when ShouldUpdateFirstBatch is
        /// true, then warns about near expiry. For example, an expiry 10.5 days ahead truncates to
        /// 10, and with WarnExpiryDateDays 14 the warning shows 10; a past date gives a negative
        /// count and always warns when the threshold is positive.
        /// </summary>
        public void SetValueOnLine(ObservableDictionary<string, object> line, string key, object value)
        {
            if (ShouldUpdateFirstBatch(line))
                SetValueOnFirstBatch(line, key, value);
            else
                line[key] = value;

            // The key test ignores case, and only a real DateTime value triggers the warning; a
            // null date skips it.
            if (key.EqualsIgnoreCase("expiryDate", false) && WarnExpiryDateDays > 0 && value is DateTime expiryDate)
            {
                var daysToExpiration = (int)(expiryDate - timeService.GetCurrentTime()).TotalDays;

                if (daysToExpiration < WarnExpiryDateDays)
                    dialogService.DisplayAlert(Text("Warning"), $"{Text("Days to expiration")}: {daysToExpiration}", Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Writes the line itself unconditionally and the first batch only when
        /// ShouldUpdateFirstBatch holds, unlike SetValueOnLine, which writes one or the other.
        /// </summary>
        public void SetValueOnLineAndFirstBatch(ObservableDictionary<string, object> line, string key, object value)
        {
            line[key] = value;
            SetValueOnFirstBatch(line, key, value);
        }

        /// <summary>
        /// Acts only when the line is in first-batch mode with at most one batch carrying quantity.
        /// </summary>
        public void SetValueOnFirstBatch(ObservableDictionary<string, object> line, string key, object value)
        {
            if (ShouldUpdateFirstBatch(line))
            {
                // The list read here is stored back under "batches" after the first batch is
                // changed, so the line ends up holding this list.
                var batches = line.GetDictList("batches");
                GetFirstBatch(line)[key] = value;
                line["batches"] = batches;
            }
        }

        /// <summary>
        /// Picks the batch that receives single-batch edits: the first with a positive quantity,
        /// else the first of all. For quantities [0, 3, 2] that is the second batch, for [0, 0] the
        /// first, and for an empty list null.
        /// </summary>
        public IDictionary<string, object> GetFirstBatch(IDictionary<string, object> line)
        {
            var batches = line.GetDictList("batches");
            return batches.FirstOrDefault(b => b.Get<double>("quantity") > 0) ?? batches.FirstOrDefault();
        }

        private void CancelParking()
        {
            ShowParkingMenu = false;
        }

        /// <summary>
        /// Abandons the order after a YES: unlocks every receive list on the page, deletes the
        /// saved order file and goes back with "NotParked". The finally always hides the parking
        /// menu and clears IsBusy.
        /// </summary>
        private async void AbortOrder()
        {
            try
            {
                // The last argument is false, unlike error dialogs, which pass the sounds setting.
                if (!await dialogService.DisplayAlert(Text("Abort?"), Text("Abort goodsreceipt?"), Text("YES"), Text("NO"), false))
                    return;

                IsBusy = true;

                var receivelist = Order.Get("receivelist");
                // Lines may come from several receive lists after a multi-order search, so every
                // distinct number is unlocked; with no lines the header's own number is used.
                var receivelists = Lines?.Count > 0 ? Lines.Select(l => l.Get("receivelist")).Distinct().ToArray() : new[] { Order.Get("receivelist") };
                // Unlocks before the file is deleted, so the orders are released even when no
                // saved file exists.
                orderLockService.UnlockOrders(Routine, receivelists);
                // Same path rule as UpdateOrderFile, for example
                // "Goodsreceipts/Goodsreceipt_42.json" for the default routine, or
                // "returns/Goodsreceipt_42.json" for routine "return".
                var fileName = (Routine.EqualsIgnoreCase("receivelist", false) ? "Goodsreceipts" : Routine + "s") + "/Goodsreceipt_" + receivelist + ".json";

                if (fileService.FileExists(fileName))
                    fileService.DeleteFile(fileName);
                
                // The previous page receives the receive-list number under "NotParked".
                var parameters = new NavigationParameters();
                parameters.Add("NotParked", receivelist);

                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                ShowParkingMenu = false;
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Parks the order: saves it to its file so it can be continued later and goes back with
        /// the number under "Parked"; the order stays locked here.
        /// </summary>
        private void ParkOrder()
        {
            try
            {
                UpdateOrderFile();
                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("Parked", Order.Get("receivelist"));
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                ShowParkingMenu = false;
            }
        }

        /// <summary>
        /// Opens the unit page for the selected line with the first unit preselected; a line with
        /// no units gets an error instead, and the chosen quantity returns as "newQuantity".
        /// </summary>
        private void SelectUnit()
        {
            try
            {
                if (SelectedLine != null)
                {
                    if (SelectedLine.GetDictList("units").Count == 0)
                    {
                        dialogService.DisplayAlert(Text("Error"), Text("No units found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                        return;
                    }

                    NavigationParameters parameters = new NavigationParameters();
                    parameters.Add("addUnit", SelectedLine);
                    parameters.Add("selectedUnitIndex", 0);

                    deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("GoodsreceiptUnitPage", parameters); });
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Saves the whole order, header plus every line, as JSON after each change so a parked or
        /// interrupted receipt can be reopened from the file. It does nothing without an order, and
        /// it also refreshes the send button colour.
        /// </summary>
        public void UpdateOrderFile()
        {
            if (Order is null)
                return;

            UpdateSendButtonColor();
            Order["bxpartial"] = !Lines.All(l => l.Get<double>("quantity") >= l.Get<double>("receivingQuantity"));
            // Lines is stored as the "lines" entry, which ReadGoodsreceiptFile later reads back as
            // a JArray.
            Order["lines"] = Lines;
            string orderJson = JsonConvert.SerializeObject(Order);

            // Folder "Goodsreceipts" for the default routine, "<Routine>s" otherwise; it is
            // created on first save.
            var path = Routine.EqualsIgnoreCase("receivelist", false) ? "Goodsreceipts" : $"{Routine}s";
            
            if (!fileService.DirectoryExists(path))
                fileService.CreateDirectory(path);

            // One file per receive list number, overwritten on each save.
            var fileName = $"{path}/Goodsreceipt_" + Order.Get("receivelist") + ".json";
            fileService.WriteFile(fileName, orderJson);
        }

        /// <summary>
        /// Picks the send button colour. D2D3D6 while sending is disabled, 009000 when every line
        /// is fully received, FFAA00 when every line has some quantity or is Confirmed (unless
        /// OrangeSendButton is "false"), and FF0000 otherwise. An empty Lines makes both All tests
        /// true, so it shows 009000.
        /// </summary>
        public void UpdateSendButtonColor()
        {
            var sendAllowed = Lines.All(l => l.Get<double>("quantity") >= l.Get<double>("receivingQuantity"));
            // True for lines such as 2/10 or a Confirmed 0/10, but false while any line is still
            // at zero and unconfirmed.
            var orange = Lines.All(l => l.Get<double>("quantity") > 0 || l.Get("bxstatus").EqualsIgnoreCase("Confirmed", false));

            var color = "FF0000";

            if (!SendButtonEnabled)
                color = "D2D3D6";
            else if (sendAllowed)
                color = "009000";
            else if (orange && configService.GetSetting(Routine, "OrangeSendButton") != "false")
                color = "FFAA00";

            if (SendButtonColor.ToHex() != color)
                SendButtonColor = Color.FromHex(color);
        }

        /// <summary>
        /// Selects and shows a tapped line; focus goes to an editor only when a hardware keyboard
        /// is attached.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item, bool longPress = false)
        {
            try
            {
                // Assigned only when different, so re-tapping the selected line does not raise a
                // change notification.
                if (item != SelectedLine)
                    SelectedLine = item;

                if (SelectedLine != null)
                {
                    ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard);
                    // The picker's result comes back through "selectedLineStatus" or
                    // "changedLineStatus" in OnNavigatingTo.
                    if (longPress && LineStatusSelection)
                        SelectLineStatus(SelectedLine, true);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies a line into the editors and works out which fields are visible and editable for
        /// it. It does not change SelectedLine, so callers that need the selection set it
        /// themselves.
        /// </summary>
        public void ShowLine(IDictionary<string, object> line, bool focusQuantity = false, bool showInfoPopup = true)
        {
            Productno = line.Get("productno");
            Productname = line.Get("productname");
            Unitname = line.Get("unitname");
            var quantity = line.Get<double>("quantity");
            // Written with the current culture, the same culture QuantityUnfocused parses with.
            Quantity = quantity.ToString();
            SetUnitQuantity(line, quantity);
            UnitQuantityHeader = line.Get("receivingUnitName");
            SearchText = "";

            // First-batch mode decides where location is read from and whether batch lines may be
            // edited directly.
            var isFirstBatchModus = ShouldUpdateFirstBatch(line);

            // Under an active lock every line shows the single header location.
            if (ShowLocationLock && LocationLocked)
            {
                Location = Order.Get("bxLockedLocation");
            }
            else
            {
                Location = isFirstBatchModus ? GetFirstBatch(line).Get("location") : line.Get("location");
            }
            
            // Expiry always comes from GetFirstBatch, and is null when the line has no batch.
            ExpiryDate = GetFirstBatch(line)?.Get<DateTime?>("expiryDate");

            // UseSerialno "1" or "Existing" counts as serial-numbered; only "Existing" allows
            // direct quantity editing.
            var useSerialno = new[] { "1", "Existing" }.ContainsIgnoreCase(line.Get("UseSerialno"));
            var updateExistingSerialno = line.Get("UseSerialno").EqualsIgnoreCase("Existing", false);
            var useBatchno = line.Get("UseBatchno");
            // Any of these batch modes means batches apply; only the first-batch modes among them
            // keep direct editing, while "1" forces the batch page.
            var useBatchnoOrExpiryDateOrAllowEmpty = new[] { "1", "ExpiryDate", "AllowEmpty", "LocationOnly" }.ContainsIgnoreCase(useBatchno);
            ShowExpiryDate = useBatchno.EqualsIgnoreCase("ExpiryDate", false);
            // Field precedence: a positive receivingUnitFactor shows the unit-quantity entry;
            // otherwise the scan-quantity selector if configured; and only when neither shows, the
            // unit field if configured.
            ShowUnitQuantity = line.Get<double>("receivingUnitFactor") > 0;
            ShowScanQuantitySelection = !ShowUnitQuantity && ShowScanQuantitySelectionSetting;
            ShowUnit = !ShowUnitQuantity && !ShowScanQuantitySelection && ShowUnitSetting;

            // Editing is blocked for serial lines other than "Existing" and for batch lines
            // outside first-batch mode. UseBatchno "1" gives false, so quantities go through the
            // batch page, while "ExpiryDate" with one batch gives true.
            var editingEnabled = (!useSerialno || updateExistingSerialno) && (!useBatchnoOrExpiryDateOrAllowEmpty || isFirstBatchModus);

            QuantityEnabled = ShowQuantity && editingEnabled;
            UnitSelectionEnabled = ShowUnit && Units && editingEnabled;
            UnitQuantityEnabled = ShowUnitQuantity && editingEnabled;
            LocationEnabled = ShowLocationEntry && editingEnabled;
            LocationSelectionEnabled = ShowLocationSelection && editingEnabled;
            ExpiryDateEnabled = ShowExpiryDate && editingEnabled;

            // Quantity focus wins unless FocusQuantity is "false"; with a hardware keyboard the
            // search box takes focus instead.
            if (focusQuantity && QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                QuantityFocused = true;
            else if (focusQuantity && CurrentSession.Instance.HardwareKeyboard)
                SearchFocused = true;

            // The label follows the line's mode: "Loc" for LocationOnly, "BATCH" for other batch
            // modes, "SERNO" for serial lines; other lines keep the previous label.
            if (useBatchno.EqualsIgnoreCase("LocationOnly", false))
                BatchButtonText = Text("Loc");
            else if (useBatchnoOrExpiryDateOrAllowEmpty)
                BatchButtonText = Text("BATCH");
            else if (useSerialno)
                BatchButtonText = Text("SERNO");

            // The batch button is visible only for serial or batch lines.
            ShowBatchButton = useSerialno || useBatchnoOrExpiryDateOrAllowEmpty;

            // Callers pass false when refreshing the view so the line's information text is not
            // offered again.
            if (showInfoPopup)
                ShowReceivingLineInformation(line);
        }

        /// <summary>
        /// Shows a line's receivinglineinformation once; the lineinfoshown flag is stored on the
        /// line, so it is saved with the order and stays set after reopening from file.
        /// </summary>
        public void ShowReceivingLineInformation(IDictionary<string, object> line)
        {
            var info = line.Get("receivinglineinformation");

            if (!String.IsNullOrWhiteSpace(info) && !line.Get<bool>("lineinfoshown")) {
                dialogService.DisplayAlert(Text("Info"), info, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                line["lineinfoshown"] = true;
            }
        }

        private void RunMore()
        {
            IsBusy = true;
            Task.Run(() => More());
        }

        /// <summary>
        /// Passes the selected line, the order and the lines to the info page; IsBusy is cleared
        /// afterwards even if navigation fails.
        /// </summary>
        public void More()
        {
            try
            {
                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("orderline", SelectedLine);
                parameters.Add("order", Order);
                parameters.Add("lines", Lines);

                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("GoodsreceiptInfoPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Opens the label page for the selected line with the routine's default layout and
        /// printer.
        /// </summary>
        private void PrintLine()
        {
            try
            {
                // The third argument true is passed for both defaults, as in FastPrint.
                var defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
                var defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);

                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("product", SelectedLine);
                parameters.Add("defaultLayout", defaultLayout);
                parameters.Add("defaultPrinter", defaultPrinter);
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PrintLabelPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// Marks the page busy and opens the batch page from a background task.
        /// </summary>
        private void RunBatch()
        {
            IsBusy = true;
            Task.Run(() => NavigateToBatchPage());
        }
        
        /// <summary>
        /// Opens the batch page for the selected line. It passes the line's index with the whole
        /// order and line list, and the scan that triggered it when there is one. Its result
        /// returns as "quantityChangedInBatchPage".
        /// </summary>
        public void NavigateToBatchPage(ScannerData scannerData = null)
        {
            try
            {
                // Blocks this worker thread for 100 ms before navigating; callers run this method
                // off the main thread.
                Task.Delay(100).Wait();

                // The batch page finds the line by position, so Lines must not be reordered
                // between here and its return.
                var index = Lines.IndexOf(SelectedLine);

                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("index", index);
                parameters.Add("order", Order);
                parameters.Add("lines", Lines);

                // Forwarded so the batch page can use a scan that led here from
                // CheckBatchActivation.
                if (scannerData != null)
                    parameters.Add("scannerData", scannerData);

                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("GoodsreceiptBatchPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Checks the location of every batch with a positive quantity, or of the line when it has
        /// no batches and a positive quantity. Accepted locations are replaced by the looked-up
        /// form and id. Zero-quantity entries are skipped. An invalid or missing location stops the
        /// batch loop and shows one combined error.
        /// </summary>
        public async Task<bool> ValidateLocation(IDictionary<string, object> line)
        {
            var errorMessage = new StringBuilder("");

            // The key test ignores case; a line with a "batches" key never falls back to the
            // line's own location, even with an empty list.
            if (line.ContainsKeyIgnoreCase("batches"))
            {
                var batches = line.GetDictList("batches");

                if (batches?.Count > 0)
                {
                    foreach (var batch in batches)
                    {
                        // Only batches actually received are checked.
                        if (batch.Get<double>("quantity") > 0)
                        {
                            var locationDict = ValidateLocation(line.Get("warehouse"), batch.Get("location"), line.Get("productno"));

                            if (String.IsNullOrWhiteSpace(locationDict?.Get("location")))
                            {
                                errorMessage.Append(String.IsNullOrWhiteSpace(batch.Get("location")) ? Text("Location must be entered") : Text("Location") + " " + batch.Get("location") + " " + Text("not valid"));
                                errorMessage.Append(" " + Text("on batch with productno") + ": " + line.Get("productno") + " " + Text("and batchno") + ": " + batch.Get("batchno"));
                                // Stops at the first bad batch so the dialog names just one.
                                break;
                            }

                            // For batches the type is checked only when the setting is "true"; the
                            // "warning" value that LocationUnfocused accepts skips the check here.
                            var validateLocationTypeSetting = configService.GetSetting(Routine, "ValidateLocationType");
                            var locationType = locationDict.Get("locationtype");

                            var locationTypeOk = validateLocationTypeSetting == "true"
                                ? await ValidateLocationType(batch, locationDict.Get("location"), locationType, validateLocationTypeSetting, true, true) 
                                : true;

                            // A type failure returns at once, without the combined error dialog.
                            if (!locationTypeOk)
                                return false;

                            // Normalised location and id are written onto the batch itself so the
                            // sent data carries the looked-up values.
                            batch["location"] = locationDict.Get("location");

                            if (!String.IsNullOrWhiteSpace(locationDict.Get("locationid")))
                                batch["locationid"] = locationDict.Get("locationid");
                        }
                    }
                }
            }
            else if (line.Get<double>("quantity") > 0)
            {
                // Line-level check used when the line has no batches key.
                var locationDict = ValidateLocation(line.Get("warehouse"), line.Get("location"), line.Get("productno"));

                if (String.IsNullOrWhiteSpace(locationDict?.Get("location")))
                {
                    errorMessage.Append(String.IsNullOrWhiteSpace(line.Get("location")) ? Text("Location must be entered") : Text("Location") + " " + line.Get("location") + " " + Text("not valid"));
                    errorMessage.Append(" " + Text("on line with productno") + ": " + line.Get("productno"));
                }
                else
                {
                    var validateLocationTypeSetting = configService.GetSetting(Routine, "ValidateLocationType");
                    var locationType = locationDict.Get("locationtype");

                    // At line level both "warning" and "true" run the type check.
                    var locationTypeOk = (validateLocationTypeSetting == "warning" || validateLocationTypeSetting == "true")
                        ? await ValidateLocationType(line, locationDict.Get("location"), locationType, validateLocationTypeSetting, true)
                        : true;

                    if (!locationTypeOk)
                        return false;

                    line["location"] = locationDict.Get("location");

                    if (!String.IsNullOrWhiteSpace(locationDict.Get("locationid")))
                        line["locationid"] = locationDict.Get("locationid");
                }
            }

            // The message builder is only filled on failure, so a non-empty message means a
            // location problem.
            if (!String.IsNullOrWhiteSpace(errorMessage.ToString()))
            {
                await dialogService.DisplayAlert(Text("Error"), errorMessage.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Validates the header's locked location by warehouse with an empty product number and
        /// stores the looked-up form back on the header.
        /// </summary>
        public async Task<bool> ValidateLockedLocation()
        {
            // The warehouse comes from the selected line, so a line must be selected.
            var locationDict = ValidateLocation(SelectedLine.Get("warehouse"), Order.Get("bxLockedLocation"), "");

            if (String.IsNullOrWhiteSpace(locationDict?.Get("location")))
            {
                var errorMessage = new StringBuilder();
                
                if (String.IsNullOrWhiteSpace(Order.Get("bxLockedLocation")))
                {
                    errorMessage.Append(Text("Location must be entered"));
                }
                else
                {
                    errorMessage.Append(Text("Location") + " " + Order.Get("bxLockedLocation") + " " + Text("not valid"));
                }
                
                await dialogService.DisplayAlert(Text("Error"), errorMessage.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }

            // Written under the lower-case key, as UpdateLocation does.
            Order["bxlockedlocation"] = locationDict.Get("location");
            return true;
        }

        /// <summary>
        /// Presence-only check used when RequireLocation is on: every received batch, or the
        /// received line without batches, must have a non-blank location. No lookup is made.
        /// </summary>
        public bool ValidateRequiredLocation(IDictionary<string, object> line)
        {
            var errorMessage = new StringBuilder("");

            if (line.ContainsKeyIgnoreCase("batches"))
            {
                var batches = line.GetDictList("batches");

                if (batches?.Count > 0)
                {
                    foreach (var batch in batches)
                    {
                        // Zero-quantity batches may stay without a location.
                        if (batch.Get<double>("quantity") > 0 && String.IsNullOrWhiteSpace(batch.Get("location")))
                        {
                            errorMessage.Append(Text("Location must be entered") + " " + Text("on batch with productno") + ": " + line.Get("productno") + " " + Text("and batchno") + ": " + batch.Get("batchno"));
                            break;
                        }
                    }
                }
            }
            else if (line.Get<double>("quantity") > 0 && String.IsNullOrWhiteSpace(line.Get("location")))
            {
                errorMessage.Append(Text("Location must be entered") + " " + Text("on line with productno") + ": " + line.Get("productno"));
            }

            if (!String.IsNullOrWhiteSpace(errorMessage.ToString()))
            {
                // The dialog is not awaited, so the method returns false while the message is
                // still on screen.
                dialogService.DisplayAlert(Text("Error"), errorMessage.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Requires an expiry date on every batch with quantity, or on a received line without
        /// batches; the first miss ends the check with one message.
        /// </summary>
        public bool ValidateExpiryDate(IDictionary<string, object> line)
        {
            var errorMessage = new StringBuilder("");

            if (line.ContainsKeyIgnoreCase("batches"))
            {
                var batches = line.GetDictList("batches");

                if (batches?.Count > 0)
                {
                    foreach (var batch in batches)
                    {
                        // Batches with zero quantity may lack a date.
                        if (batch.Get<double>("quantity") > 0)
                        {
                            if (!batch.Get<DateTime?>("expiryDate").HasValue)
                            {
                                errorMessage.Append(Text("Expiry date must be entered") + " " + Text("on batch with productno") + ": " + line.Get("productno") + " " + Text("and batchno") + ": " + batch.Get("batchno"));
                                break;
                            }
                        }
                    }
                }
            }
            else if (line.Get<double>("quantity") > 0)
            {
                if(!line.Get<DateTime?>("expiryDate").HasValue)
                {
                    errorMessage.Append(Text("Expiry date must be entered") + " " + Text("on line with productno") + ": " + line.Get("productno"));
                }
            }
            
            if (!String.IsNullOrWhiteSpace(errorMessage.ToString()))
            {
                dialogService.DisplayAlert(Text("Error"), errorMessage.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A per-line cfg_RequireExpiryDate overrides the routine setting; line "false" with
        /// routine "true" gives false, and a blank line value falls back to the routine.
        /// </summary>
        public bool GetRequireExpiryDateSetting(IDictionary<string, object> line)
        {
            var cfgSetting = !String.IsNullOrWhiteSpace(line.Get("cfg_RequireExpiryDate")) ? line.Get("cfg_RequireExpiryDate") : configService.GetSetting(Routine, "RequireExpiryDate");
            return cfgSetting.EqualsIgnoreCase("true", false);
        }

        /// <summary>
        /// Gatekeeper for sending. It disables the send button as a re-entry guard, checks the
        /// locked header location first, then checks each line. Only when a check fails is the
        /// button enabled again; on success it stays disabled for the caller to re-enable.
        /// </summary>
        public async Task<bool> AllowSend()
        {
            // A send already in progress, or a click that arrives after the button was disabled,
            // returns false without any dialog.
            if (!SendButtonEnabled)
                return false;

            // Cleared before the awaits so a second press or F1 during validation finds the guard
            // set.
            SendButtonEnabled = false;
            var validateLocation = configService.GetSetting(Routine, "ValidateLocation") == "true";
            var requireLocation = configService.GetSetting(Routine, "RequireLocation") == "true";
            var allowSend = true;

            // Header checks come first; when either fails the per-line checks are skipped.
            if (validateLocation && LocationHeadLock && !await ValidateLockedLocation())
            {
                allowSend = false;
            }
            else if (requireLocation && LocationHeadLock && String.IsNullOrWhiteSpace(Order.Get("bxLockedLocation")))
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Location must be entered"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                allowSend = false;
            }
            else
            {
                // The per-line loop runs only when neither header check failed.
                foreach (var line in Lines)
                {
                    // Read per line because each line may carry its own cfg_RequireExpiryDate.
                    var requireExpiryDate = GetRequireExpiryDateSetting(line);

                    // For each line only the first failing check runs its dialog: lookup
                    // validation, then presence, then expiry date.
                    if (validateLocation && !await ValidateLocation(line))
                    {
                        allowSend = false;
                    }
                    else if (requireLocation && !ValidateRequiredLocation(line))
                    {
                        allowSend = false;
                    }
                    else if (requireExpiryDate && !ValidateExpiryDate(line))
                    {
                        allowSend = false;
                    }

                    // The first failing line stops the loop, so only one line's problem is
                    // reported.
                    if (allowSend == false)
                        break;
                }
            }
            
            // Re-enabled only on failure; after success the button stays disabled until Send or
            // SendCompleted enables it.
            if (!allowSend)
                SendButtonEnabled = true;

            return allowSend;
        }

        /// <summary>
        /// Handler for the send command and F1: validates, asks for confirmation with a message
        /// that warns when the order is incomplete, then posts. As an async void method it catches
        /// everything itself and re-enables the button on error.
        /// </summary>
        public async void Send()
        {
            try
            {
                // A false result also covers a send already in progress.
                if (!await AllowSend())
                    return;

                var sendMessage = GetSendMessage();

                // Answering NO is the one path after a successful AllowSend where this method
                // turns sending back on itself.
                if (!await dialogService.DisplayAlert(Text("Send goodsreceipt?"), Text(sendMessage), Text("YES"), Text("NO"), false))
                {
                    SendButtonEnabled = true;
                    return;
                }
                
                // Stays busy through the post; IsBusy is cleared by SendCompleted's finally or by
                // the error path in SendGoodsreceipt.
                IsBusy = true;
                await SendGoodsreceipt();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                SendButtonEnabled = true;
            }
        }

        /// <summary>
        /// Posts the prepared order. On success it deletes the saved file and finishes on the main
        /// thread in SendCompleted. Any failure inside relocks the page's receive lists, then the
        /// outer handler shows the error, clears busy, records the message on the order through the
        /// base class and re-enables sending.
        /// </summary>
        public async Task SendGoodsreceipt()
        {
            try
            {
                try
                {
                    // Read before the post so the file name is known even though the payload is
                    // built separately.
                    var receivelist = Order.Get("receivelist");
                    var orderToSend = PrepareOrderToSend();
                    // Default routine posts to "receivelist", others to "custommodule/<Routine>".
                    var routine = Routine.EqualsIgnoreCase("receivelist", false) ? "receivelist" : "custommodule/" + Routine;
                    Response response = await apiCallManager.Post(routine, "1.0", orderToSend);

                    // Turns an unsuccessful response into an exception, using the error text or
                    // the status code when there is none.
                    if (!response.Success)
                        throw new BxException(response.Error ?? response.StatusCode.ToString());

                    // Same path rule as UpdateOrderFile; the file is removed only after the server
                    // accepted the order.
                    var fileName = (Routine.EqualsIgnoreCase("receivelist", false) ? "Goodsreceipts" : Routine + "s") +
                                   "/Goodsreceipt_" + receivelist + ".json";

                    if (fileService.FileExists(fileName))
                        fileService.DeleteFile(fileName);

                    // The follow-up may navigate and change Lines, so it runs on the main thread.
                    deviceService.RunOnMainThread(async () => { await SendCompleted(orderToSend, response); });
                }
                catch (Exception)
                {
                    // Runs for any failure in the block; lines come from the page, not the
                    // payload.
                    var receivelistNos = Lines?.Select(l => l.Get("receivelist")).Distinct().ToArray();

                    // LockOrders is called with false here, unlike the reload paths, which call it
                    // with no second argument.
                    if (receivelistNos != null && receivelistNos.Any())
                        await LockOrders(receivelistNos, false);

                    // Rethrows so the outer catch shows the error and restores the send button.
                    throw;
                }
            }
            catch (Exception ex)
            {
                // The dialog is not awaited; the button and busy flag are restored at once.
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                deviceService.RunOnMainThread(() => { IsBusy = false; });
                SettErrorMessageOnOrder(Order, ex.Message, timeService);
                SendButtonEnabled = true;
            }
        }

        /// <summary>
        /// Builds the payload: the order through ToObservable, with lines replaced by
        /// GetLinesToSend. It adds employee and config values, counts and times, plus the
        /// blacklisted barcodes when both barcode settings are on.
        /// </summary>
        public ObservableDictionary<string, object> PrepareOrderToSend()
        {
            ObservableDictionary<string, object> orderToSend = Order.ToObservable();
            var linesToSend = GetLinesToSend();
            orderToSend["lines"] = linesToSend;

            // Both helpers work on the payload, so the employee and cfg values are only added to
            // the sent data.
            orderToSend.SetEmployeeOnOrder(Routine);
            orderToSend.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);
            // Sums the lines as sent (after sub-line splitting); quantities 3, 0 and 2 give
            // totalquantity 5 and bxorderlines 2.
            orderToSend["totalquantity"] = linesToSend.Sum(l => l.Get<double>("quantity"));
            orderToSend["bxorderlines"] = linesToSend.Count(l => l.Get<double>("quantity") > 0);
            // Latest change time across lines; null when no line has a bxChangedTime.
            orderToSend["bxchangedtime"] = linesToSend.Max(l => l.Get<DateTime?>("bxChangedTime"));
            orderToSend["bxsendtime"] = timeService.GetCurrentTime();

            // Blacklisted barcodes are sent only when DuplicateBarcodeControl and
            // DownloadBlacklistedBarcodes are both "true".
            var duplicateBarcodeControl = configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true";
            var updateBlacklistedBarcodes = configService.GetSetting(Routine, "DownloadBlacklistedBarcodes") == "true";

            if (duplicateBarcodeControl && updateBlacklistedBarcodes)
            {
                var filter = new Dictionary<string, object>
                {
                    { "routine", Routine },
                    { "status", "new" }
                };

                // Filters by routine and status "new"; Int32.MaxValue as the limit asks for every
                // match.
                var blacklist = bxRepository.GetItems("BlacklistedBarcode", Int32.MaxValue, false, filter);
                orderToSend["blacklistedbarcodes"] = blacklist;
            }

            return orderToSend;
        }

        /// <summary>
        /// Converts each page line into its sent form. It removes the units list, applies the
        /// locked location, keeps only batches with quantity (numbered from 0), sets the
        /// skip-backorder value and either splits the line over its sublines or removes the
        /// sublines key. One page line can therefore become several sent lines.
        /// </summary>
        public List<ObservableDictionary<string, object>> GetLinesToSend()
        {
            var linesToSend = new List<ObservableDictionary<string, object>>();

            foreach (var l in Lines)
            {
                // The changes below are made on the ToObservable result, not on the entry in
                // Lines.
                var line = l.ToObservable();
                // The units key is found ignoring case, so "Units" or "units" is removed alike.
                var units = line.Keys.FirstOrDefault(key => key.EqualsIgnoreCase("units", false));

                if (!String.IsNullOrWhiteSpace(units))
                    line.Remove(units);

                var batches = line.GetDictList("batches");

                // Under head-lock the header location is copied onto the line and every batch.
                if (LocationHeadLock)
                    SetLockedLocationOnLine(line, batches);

                if (batches?.Count > 0)
                {
                    // Zero-quantity batches are dropped and the rest renumbered; quantities [2, 0,
                    // 1] leave two batches with bxbatchindex 0 and 1.
                    line["batches"] = batches.Where(batch => batch.Get<double>("quantity") != 0)
                        .Select((batch, index) =>
                        {
                            batch["bxbatchindex"] = index;
                            return batch;
                        })
                        .ToList();
                }

                // Base-class step applied to every sent line, before any split.
                SetBxSkipBackOrder(line);

                // Sublines are read from the page line; two or more make SplitLineOnSubLines
                // produce the sent lines from it by receivingQuantity.
                var subLines = l.GetDictList("subLines");

                if (subLines?.Count > 1)
                {
                    var split = SplitLineOnSubLines(l, subLines, "receivingQuantity");
                    linesToSend.AddRange(split);
                }
                else
                {
                    // With one subline or none the line goes as a single line, without the
                    // sublines key.
                    if (line.ContainsKey("sublines"))
                        line.Remove("sublines");

                    linesToSend.Add(line);
                }
            }

            return linesToSend;
        }

        /// <summary>
        /// Copies the header's locked location onto the line and onto every batch it holds.
        /// </summary>
        public void SetLockedLocationOnLine(ObservableDictionary<string, object> line, List<IDictionary<string, object>> batches)
        {
            line["location"] = Order.Get("bxLockedLocation");
            
            if (batches != null && batches.Any())
            {
                foreach (var batch in batches)
                {
                    batch["location"] = Order.Get("bxLockedLocation");
                }
            }
        }

        /// <summary>
        /// Picks the confirmation text; WarningNotDone "true" with any line below its
        /// receivingquantity asks "Order is not fully received. Send anyway?". Send passes the
        /// result through Text.
        /// </summary>
        public string GetSendMessage()
        {
            string sendMessage;

            if (Lines.Count(l => l.Get<double>("quantity") >= l.Get<double>("receivingquantity")) != Lines.Count && configService.GetSetting(Routine, "WarningNotDone") == "true")
                sendMessage = "Order is not fully received. Send anyway?";
            else
                sendMessage = "Are you sure you want to send the goodsreceipt?";

            return sendMessage;
        }

        /// <summary>
        /// Finishes a successful post on the main thread. A partial receipt may stay on the page
        /// (PartialSendAction "reload" or "reloadOffline"); otherwise it goes back with
        /// "OrderSent". Then the sent message is shown unless disabled. IsBusy is always cleared at
        /// the end.
        /// </summary>
        public async Task SendCompleted(ObservableDictionary<string, object> order, Response response)
        {
            try
            {
                var navigateBack = true;

                // The setting is compared ignoring case; any other value, or a fully received
                // order, navigates back.
                var setting = configService.GetSetting(Routine, "PartialSendAction");
                // Fully received means every line has at least its receivingQuantity; an empty
                // Lines counts as fully received.
                var fullyReceived = Lines.All(l => l.Get<double>("quantity") >= l.Get<double>("receivingQuantity"));

                // An online reload that fails or returns nothing still navigates back.
                if (!fullyReceived && setting.EqualsIgnoreCase("reload", false))
                {
                    bool success = await ReloadLines();
                    navigateBack = !success;
                }
                else if (!fullyReceived && setting.EqualsIgnoreCase("reloadOffline", false))
                {
                    // The offline reload always stays on the page.
                    navigateBack = false;
                    await ReloadLinesOffline();
                }

                // Staying on the page re-enables sending, which AllowSend left disabled.
                if (navigateBack)
                {
                    await navigationService.GoBackAsync(new NavigationParameters { { "OrderSent", "" } });
                }
                else
                {
                    SendButtonEnabled = true;
                }

                // The message appears after navigation has started, so it shows over the previous
                // page when going back.
                if (configService.GetSetting(Routine, "ShowOrderSentMessage") != "false")
                {
                    var sentMessage = GetSentMessage(order, response);
                    await dialogService.DisplayAlert(Text("Complete"), sentMessage, Text("OK"), false);
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                SendButtonEnabled = true;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Fetches the remaining lines for every receive list on the page after a partial send,
        /// relocks them and replaces Lines. Returns true only when lines were loaded, so
        /// SendCompleted navigates back on an empty or failed reload.
        /// </summary>
        public async Task<bool> ReloadLines()
        {
            try
            {
                // Several receive lists go in one request through a single filter.
                var receivelistNos = Lines.Select(l => l.Get("receivelist")).Distinct().ToArray();
                // Default routine reads "receivelistlines", others "custommodulelines/<Routine>".
                var path = Routine.EqualsIgnoreCase("receivelist", false) ? "receivelistlines" : "custommodulelines/" + Routine;
                var filters = new List<UrlFilter> { new UrlFilter("receivelist", true, receivelistNos) };
                var lines = await apiCallManager.GetItems(path, "1.0", filters);

                // An empty result keeps the old lines on screen and returns false.
                if (lines?.Any() == true)
                {
                    // Locks the receive lists found in the result, which may be fewer than those
                    // sent.
                    var toLock = lines.Select(l => l.Get("receivelist")).Distinct().ToArray();
                    await LockOrders(toLock);

                    // Cleared before the reload so InitializeSelectedLine picks the first
                    // incomplete line instead of keeping a stale one.
                    SelectedLine = null;
                    Lines.Clear();
                    SetLines(lines);
                    // Shows the line information popup for the reloaded lines.
                    InitializeSelectedLine(true);
                    UpdateOrderFile();
                    return true;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }

            return false;
        }

        /// <summary>
        /// Turns the page into the remainder of the order without a server call. Fully received
        /// lines are removed; every other line gets its remaining quantity as its new receiving
        /// quantity. Counts and statuses are reset, and the exceed limit shrinks. It then relocks,
        /// reselects and saves.
        /// </summary>
        public async Task ReloadLinesOffline()
        {
            // Walks backwards so RemoveAt does not shift lines not yet visited.
            for (var i = Lines.Count - 1; i >= 0; i--)
            {
                var line = Lines[i];
                var receivedQty = line.Get<double>("quantity");
                var orderQty = line.Get<double>("receivingQuantity");

                // A line with 5/5 or 6/5 is done and leaves the list.
                if (receivedQty >= orderQty)
                {
                    Lines.RemoveAt(i);
                    continue;
                }

                // Sublines are reduced before quantity is zeroed, because ReloadSubLines reads the
                // received quantity.
                if (line.ContainsKeyIgnoreCase("subLines"))   // if sublines, adjust the quantities accordingly first
                    ReloadSubLines(line);

                // Ordered 10 and received 4 becomes quantity 0 with receivingquantity 6.
                line["quantity"] = 0;

                if (line.ContainsKey("unitquantity"))
                    line["unitquantity"] = 0;

                line["receivingquantity"] = orderQty - receivedQty;
                line["bxscancount"] = 0;

                // Commas become dots before parsing with the invariant culture, so "12,5" reads as
                // 12.5; with 4 received the new limit is 8.5. Values that fail to parse, such as
                // negatives, are left as they were.
                if (Double.TryParse(line.Get("cfg_ExceedQuantity")?.Replace(",", "."), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var cfg_exceedQuantity))
                    line["cfg_exceedquantity"] = cfg_exceedQuantity - receivedQty;

                // Removing the status drops Confirmed or new marks, so the remainder starts fresh.
                if (line.ContainsKey("bxstatus"))
                    line.Remove("bxstatus");

                // First-batch lines get one fresh batch built from the now-zero quantity; other
                // lines lose their batches.
                if (UseFirstBatchModus(line))
                    line["batches"] = new List<IDictionary<string, object>> { CreateBatch(line) };
                else if (line.ContainsKey("batches"))
                    line.Remove("batches");

                SetLineColor(line, "receivingQuantity");
            }

            // All remaining receive lists are relocked, with no second argument to LockOrders.
            var receivelistNos = Lines.Select(l => l.Get("receivelist")).Distinct().ToArray();
            await LockOrders(receivelistNos);
            
            // SelectedLine may have been removed, so selection restarts from the first incomplete
            // line without the info popup.
            SelectedLine = null;
            InitializeSelectedLine(false);
            UpdateOrderFile();
        }

        /// <summary>
        /// Spreads the received quantity over the sublines in order and keeps only those with
        /// something left, each with its remaining amount. Sublines with 5, 3 and 4 and 6 received
        /// leave 2 on the second and 4 on the third; the first is dropped.
        /// </summary>
        private void ReloadSubLines(ObservableDictionary<string, object> line)
        {
            var subLines = line.GetDictList("subLines");
            var subLinesToKeep = new List<IDictionary<string, object>>();
            // Counts down as each subline absorbs part of the received quantity.
            var quantityToSubtract = line.Get<double>("quantity");

            for (var i = 0; i < subLines.Count; i++)
            {
                var subLine = subLines[i];

                // Sublines whose cfg_SendToServer is false get no share and are not kept.
                if (subLine.Get<bool?>("cfg_SendToServer") == false)
                    continue;

                var subLineOrderQty = subLine.Get<double>("receivingQuantity");
                // A subline absorbs at most its own order quantity.
                var quantityForSubLine = Math.Min(subLineOrderQty, quantityToSubtract);
                var remainingQty = subLineOrderQty - quantityForSubLine;
                
                // A fully covered subline is dropped.
                if (remainingQty > 0)
                {
                    subLine["receivingquantity"] = remainingQty;
                    subLinesToKeep.Add(subLine);
                }

                quantityToSubtract -= quantityForSubLine;
            }

            // Replaces the sublines with the kept ones under the lower-case key.
            line["sublines"] = subLinesToKeep;
        }

        /// <summary>
        /// Builds the sent confirmation. With CreatedOrdernoInSentMessage "true" it lists distinct
        /// order numbers from the response; otherwise, or when none come back, the page's receive
        /// lists; failing that, the order's own receive list.
        /// </summary>
        public string GetSentMessage(ObservableDictionary<string, object> order, Response response)
        {
            string[] orderNo = null;

            // Response items without an order number are skipped.
            if (configService.GetSetting(Routine, "CreatedOrdernoInSentMessage") == "true")
            {
                orderNo = response.Data?.ToDictionaryList()?.Where(x => !String.IsNullOrWhiteSpace(x.Get("orderno"))).Select(x => x.Get("orderno")).Distinct().ToArray();
            }

            if (orderNo is null || orderNo.Length == 0)
            {
                orderNo = Lines?.Select(l => l.Get("receivelist")).Distinct().ToArray();
            }

            // Several numbers are joined as "101, 102".
            var receivelist = (orderNo?.Length > 0) ? string.Join(", ", orderNo) : order.Get("receivelist");
            var vendor = order.Get("suppliername");
            return Text("Order") + " " + receivelist + " " + Text("on vendor") + " " + vendor + " " + Text("is sent");
        }

        /// <summary>
        /// Saves a typed base quantity. It mirrors UnitQuantityUnfocused without the unit
        /// conversion: parse, SetQuantity, advance when full, then validation on the first entry.
        /// The finally fixes focus even after the early return.
        /// </summary>
        private async Task QuantityUnfocused(bool? completed = null)
        {
            var movedToNextLine = false;

            try
            {
                // Returns while the entry still has focus; the command can arrive without focus
                // actually leaving.
                if (QuantityFocused)
                    return;

                var currentQuantity = SelectedLine.Get<double>("quantity");
                var currentLine = SelectedLine;
                // Parsed with the current culture, matching how ShowLine formats it; invalid text
                // becomes an error dialog.
                var quantity = Double.Parse(Quantity, CultureInfo.CurrentCulture);
                var quantitySet = await SetQuantity(SelectedLine, quantity, completed ?? false);

                if (quantitySet && SelectedLine.Get<double>("quantity") >= SelectedLine.Get<double>("receivingQuantity"))
                    movedToNextLine = MoveToNextLineWithRemainingQuantity(SelectedLine);

                var runValidation = ShouldRunValidation(currentLine, null);

                if (quantitySet && runValidation && currentQuantity == 0)
                    NavigateToValidationPage(currentLine);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                deviceService.RunOnMainThread(() => { SetFocusAfterQuantityUnfocused(completed, movedToNextLine); });
            }
        }

        /// <summary>
        /// After a quantity entry is confirmed on a hardware keyboard, focus goes to the location
        /// entry when it is editable, unlocked and the line did not advance (unless FocusLocation
        /// is "false"). Otherwise it goes to the quantity entry, else the search box. Errors are
        /// ignored.
        /// </summary>
        public void SetFocusAfterQuantityUnfocused(bool? completed, bool movedToNextLine)
        {
            try
            {
                // Touch input or leaving without Enter changes no focus.
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                {
                    var focusLocation = configService.GetSetting(Routine, "FocusLocation") != "false";

                    if (ShowLocationEntry && LocationEnabled && !LocationLocked && !movedToNextLine && focusLocation)
                        LocationFocused = true;
                    else if (ShowQuantity && QuantityEnabled)
                        QuantityFocused = true;
                    else
                        SearchFocused = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects the next line after the given one that is still short, when StayOnRow is not
        /// "true". It does not wrap to earlier lines. For lines [done, current, done, open] it
        /// selects the fourth. Returns true only when the selection moved.
        /// </summary>
        public bool MoveToNextLineWithRemainingQuantity(ObservableDictionary<string, object> line)
        {
            // Returns before the next line is searched.
            if (configService.GetSetting(Routine, "StayOnRow") == "true")
                return false;

            var currentLineIndex = Lines.IndexOf(line);
            // Only lines after the current position count; an earlier open line is left for the
            // arrow keys.
            var nextLineWithRemainingQuantity = Lines.FirstOrDefault(p => Lines.IndexOf(p) > currentLineIndex && p.Get<double>("quantity") < p.Get<double>("receivingquantity"));

            if (nextLineWithRemainingQuantity is null)
                return false;

            SelectedLine = nextLineWithRemainingQuantity;
            ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard);

            // With MoveFinishedLinesToEnd the finished line goes to the bottom after the next line
            // is selected, so the selection itself is not moved.
            if (configService.GetSetting(Routine, "MoveFinishedLinesToEnd") == "true")
                Lines.Move(currentLineIndex, Lines.Count - 1);

            return true;
        }

        /// <summary>
        /// Central quantity write used by typing, scanning and returning pages. It rounds, applies
        /// the ConfirmZero rule and the exceed check. Then it stores quantity, unit quantity,
        /// employee, colour, first-batch and serial updates, and saves. Returns true only when
        /// something was stored.
        /// </summary>
        public async Task<bool> SetQuantity(ObservableDictionary<string, object> line, double quantity, bool completed = false)
        {
            // Rounded to four decimals on both sides so tiny float differences do not count as
            // changes; 2.123456 becomes 2.1235.
            quantity = Math.Round(quantity, 4);
            var currentQuantity = Math.Round(line.Get<double>("quantity"), 4);

            // With ConfirmZero on, a confirmed entry of 0 on an unconfirmed line marks it
            // Confirmed and carries on even when the quantity is already 0, so a zero line can be
            // closed.
            if (GetLineSetting(line, "ConfirmZero", true).EqualsIgnoreCase("true", false) && quantity == 0 && completed && !line.Get("bxstatus").EqualsIgnoreCase("Confirmed", false))
            {
                line["bxstatus"] = "Confirmed";
            }
            else if (quantity == currentQuantity)
            {
                // Otherwise an unchanged quantity writes nothing and returns false, which also
                // keeps the caller from advancing.
                return false;
            }

            // The entry shows the rounded value before the exceed check, which may replace it.
            Quantity = quantity.ToString();
            // The exceed check may reject the value or cap it at the maximum; the returned
            // quantity is the one to store.
            var (handled, exceedQty) = await HandleExceedQuantity(line, quantity);
            quantity = exceedQty;

            // A rejection keeps the old quantity; HandleExceedQuantity has already restored the
            // entry text.
            if (handled)
                return false;

            // Base-class step that receives the new quantity before it is stored.
            SetStartedTime(line, quantity, timeService);
            line["quantity"] = quantity;
            SetUnitQuantity(line, quantity);
            line.SetEmployeeOnLine();
            SetLineColor(line, "receivingQuantity");

            // In first-batch mode the single batch's quantity follows the line's.
            if (ShouldUpdateFirstBatch(line))
                SetValueOnFirstBatch(line, "quantity", quantity);

            var updateExistingSerialno = line.Get("UseSerialno").EqualsIgnoreCase("Existing", false);

            // For UseSerialno "Existing" the quantity is spread over the existing serial-number
            // batches.
            if (updateExistingSerialno)
                UpdateQuantityOnExistingSerialnos(line, quantity);

            // Every stored change is saved to the order file at once.
            UpdateOrderFile();

            return true;
        }

        /// <summary>
        /// Checks a new quantity against the maximum from GetExceedQuantitySetting. Returns whether
        /// the change was refused and the quantity to use. With no configured limit an excess is
        /// refused outright; with one, WarnExceedQuantity asks and a NO refuses. ExceedQuantityMode
        /// "maxQuantity" turns any refusal into the maximum: entering 12 against 10 stores 10.
        /// </summary>
        public async Task<(bool, double)> HandleExceedQuantity(IDictionary<string, object> line, double quantity)
        {
            // Lines added on this page have status "new" and a receiving quantity of 0, so they
            // are never limited.
            if (line.Get("bxstatus") == "new")
                return (false, quantity);
                
            var handled = false;
            // The first value tells whether an exceed limit is configured for the line, the second
            // is the limit itself.
            var (configuredCfgValue, maxQuantity) = GetExceedQuantitySetting(line, "receivingQuantity");

            if (quantity > maxQuantity)
            {
                var warnExceedQuantity = GetLineSetting(line, "WarnExceedQuantity", true).EqualsIgnoreCase("true", false);

                // With no configured limit, anything above the maximum is refused with a dialog.
                if (!configuredCfgValue)
                {
                    var message = $"{Text("Cannot exceed quantity")} {maxQuantity}";
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    handled = true;
                }
                else
                {
                    // With a configured limit and no warning setting the excess is accepted
                    // silently.
                    if (warnExceedQuantity)
                    {
                        var message = $"{Text("Quantity exceeded")}. {Text("Add anyway?")}";
                        handled = !await dialogService.DisplayAlert(Text("Warning"), message, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                    }
                }
            }

            // The cap is applied after the dialog, so the user sees the refusal before the maximum
            // is stored.
            if (handled && GetLineSetting(line, "ExceedQuantityMode", true).EqualsIgnoreCase("maxQuantity", false))
            {
                handled = false;
                quantity = maxQuantity;
                Quantity = maxQuantity.ToString();
            }
            else if (handled)
            {
                // A plain refusal puts the stored quantity back into the quantity and
                // unit-quantity entries.
                var currentQuantity = Math.Round(line.Get<double>("quantity"), 4);
                Quantity = currentQuantity.ToString();
                SetUnitQuantity(line, currentQuantity);
            }

            return (handled, quantity);
        }
        
        /// <summary>
        /// Derives the receiving-unit quantity from a base quantity and stores it on the line and
        /// in the entry; 36 with factor 12 gives 3, and 10 with factor 3 gives 3.3333. With no
        /// positive factor nothing changes.
        /// </summary>
        private void SetUnitQuantity(IDictionary<string, object> line, double quantity)
        {
            var unitFactor = line.Get<double>("receivingUnitFactor");

            if (unitFactor > 0)
            {
                var unitQuantity = Math.Round((quantity / unitFactor), 4);
                line["unitquantity"] = unitQuantity;
                UnitQuantity = unitQuantity.ToString();
            }
        }

        /// <summary>
        /// Marks existing serial-number batches as received in list order: quantity 3 over five
        /// serials gives 1, 1, 1, 0, 0. A fractional 2.5 also marks three, because index 2 is below
        /// 2.5.
        /// </summary>
        private void UpdateQuantityOnExistingSerialnos(ObservableDictionary<string, object> line, double quantity)
        {
            var batches = line.GetDictList("batches");

            for (var i = 0; i < batches.Count; i++)
            {
                // Each serial batch holds 0 or 1, so the count of ones follows the rounded-up
                // quantity.
                batches[i]["quantity"] = i < quantity ? 1 : 0;
            }

            // The list is stored back on the line after updating.
            line["batches"] = batches;
        }
        
        /// <summary>
        /// Flags searching and runs the search on a worker task; the flag is cleared by
        /// CheckSearchResults, CheckAddableSearchResults, AddOrderLines or the error path.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            Task.Run(async () => await Search(scannerData, scanned));
        }

        /// <summary>
        /// Finds lines for a code. When nothing open matches and MultiReceive is on, it may pull
        /// further orders online. Without matches it may offer addable products or report an error.
        /// Otherwise it hands the matches to CheckSearchResults on the main thread. AddOrderLines
        /// calls back with recursive true so the online step runs at most once per scan.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned, bool recursive = false)
        {
            try
            {
                // An empty code is refused with "Browsing not available".
                if (scannerData is null || String.IsNullOrWhiteSpace(scannerData.GTIN))
                    throw new BxException("Browsing not available");

                // Local matches only; see SearchLines for the match order.
                var lines = SearchLines(scannerData, scanned);

                var multiReceive = configService.GetSetting(Routine, "MultiReceive") == "true";
                // True when every match is fully received and none was added on this page; also
                // true for no matches.
                var linesDoneOrNew = lines.TrueForAll(l => l.Get<double>("quantity") >= l.Get<double>("receivingQuantity") && l.Get("bxstatus") != "new");

                // Online lookup only when nothing usable matched, this is not the recursive call,
                // and MultiReceive is "true".
                if ((lines.Count == 0 || linesDoneOrNew) && !recursive && multiReceive)
                {
                    var runSearchOnline = true;
                    // With OnlineSearchDialog "true" the user is asked first.
                    if (configService.GetSetting(Routine, "OnlineSearchDialog") == "true")
                    {
                        runSearchOnline = await dialogService.DisplayAlert(Text("Search online?"), Text("No match found. Search online for new orders?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                    }

                    // Starts true, so a declined dialog also returns at the next check without
                    // trying local matches.
                    var searchOnlineResult = true;
                    if (runSearchOnline)
                        searchOnlineResult = await SearchOnlineLines(scannerData, scanned);

                    // A found order ends this search; AddOrderLines or the multi-list page takes
                    // over.
                    if (searchOnlineResult == true)
                        return;
                }

                // Reached when the online step was skipped or found no new orders.
                if (lines.Count == 0)
                {
                    if (AddProducts)
                    {
                        if (await SearchForAddableProducts(scannerData, scanned))
                            return;
                    }

                    // The error text includes the searched code and is shown by the catch below.
                    throw new BxException(Text("Could not find product that matches the search") + ": " + scannerData.GTIN);
                }

                // Processing touches bound properties and dialogs, so it runs on the main thread.
                deviceService.RunOnMainThread(async () => { await CheckSearchResults(lines, scannerData, scanned); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                // On error, searching ends and a typed search puts focus back in the search box.
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        IsSearching = false;
                        if (!scanned)
                            SearchFocused = true;
                    }
                    catch { }
                });
            }
        }

        /// <summary>
        /// Searches products marked addWhenReceiving, using the configured method and prefix
        /// setting. Returns true when any were found and handed on.
        /// </summary>
        public async Task<bool> SearchForAddableProducts(ScannerData scannerData, bool scanned)
        {
            var parameters = new SearchParameters();
            parameters.SearchMethod = ProductSearchMethod;
            parameters.SearchText = scannerData.GTIN;
            parameters.Scanned = scanned;
            parameters.SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true";
            parameters.Units = Units;
            // Only products whose addWhenReceiving is "1" are candidates.
            parameters.Filter = new Dictionary<string, object>{ { "addWhenReceiving", "1" } };
            
            var searchResult = await productSearchService.SearchProducts(parameters);

            if (searchResult.Items?.Count > 0)
            {
                await CheckAddableSearchResults(searchResult.Items, scannerData, scanned);
                return true;
            }

            return false;
        }

        /// <summary>
        /// One product is added directly, after an optional confirmation; several go to the product
        /// list page, whose choice returns as "selectedProduct". Searching ends in the finally
        /// either way.
        /// </summary>
        public async Task CheckAddableSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (searchItems.Count == 1)
                {
                    var product = searchItems[0];
                    // The scan-quantity rules decide how much the new line starts with.
                    var (_, quantity) = GetIncrement(scannerData, product, scanned);
                    var runAddProduct = true;

                    // Here the confirmation shows unless ShowAddProductDialog is "false".
                    if (ShouldShowAddProductDialog(product))
                    {
                        runAddProduct = await dialogService.DisplayAlert(Text("Add orderline?"),
                            Text("Add orderline with productno") + " " + product.Get("productno") + "?",
                            Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                    }

                    if (!runAddProduct)
                        return;

                    await AddableProductFound(product, scannerData, quantity);
                }
                else
                {
                    // The list page lets the user pick one of several matches.
                    var parameters = new NavigationParameters();
                    parameters.Add("products", searchItems);
                    deviceService.RunOnMainThread(() => { navigationService.NavigateAsync($"ProductListPage", parameters); });
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsSearching = false; });
            }
        }
        
        /// <summary>
        /// Decides on the add-line confirmation. Normally it shows unless the setting is "false";
        /// with requireAlways, used for products already chosen from a list, only "always" shows
        /// it.
        /// </summary>
        public bool ShouldShowAddProductDialog(IDictionary<string, object> product, bool requireAlways = false)
        {
            var cfgShowAddProductDialog = GetLineSetting(product, "ShowAddProductDialog", true);

            if (!requireAlways)
                return !cfgShowAddProductDialog.EqualsIgnoreCase("false", false);
            else
                return cfgShowAddProductDialog.EqualsIgnoreCase("always", false);
        }

        /// <summary>
        /// Adds a found product as a new line and sends serial or batch products to the batch page.
        /// Such products start at 0 because the batch page collects their quantities.
        /// </summary>
        public async Task AddableProductFound(IDictionary<string, object> product, ScannerData scannerData, double quantity)
        {
            var useSerialno = GetUseSerialnoString(product) == "1";
            var useBatchnoOrExpiryDateOrAllowEmpty = new[] { "1", "ExpiryDate", "AllowEmpty" }.ContainsIgnoreCase(GetUseBatchnoString(product));
            // A plain product starts at the scanned or default quantity.
            product["quantity"] = (useSerialno || useBatchnoOrExpiryDateOrAllowEmpty) ? 0 : quantity;

            AddLine(product);

            // Opens the batch page for the new line when it needs batch or serial input.
            if (await CheckBatchActivation(SelectedLine, scannerData))
                return;
        }

        /// <summary>
        /// Turns a product into an order line with status "new", the order's receive list and order
        /// number, and receiving quantity 0. It places the line and selects it, shows it with focus
        /// and saves.
        /// </summary>
        public void AddLine(IDictionary<string, object> product)
        {
            var line = product.ToObservable();
            // Status "new" exempts the line from the exceed check and keeps Search from treating
            // it as done.
            line["bxstatus"] = "new";
            line["receivelist"] = Order.Get("receivelist");
            line["orderno"] = Order.Get("orderno");
            // Nothing was ordered, so any received quantity is extra.
            line["receivingquantity"] = 0;
            line.SetEmployeeOnLine();
            SetLineColor(line, "receivingQuantity");

            // First-batch lines get their single batch at creation.
            if (UseFirstBatchModus(line))
            {
                var batch = CreateBatch(line);
                line["batches"] = new List<IDictionary<string, object>> { batch };
            }

            // With AddLineToEnd "true" the line goes last; otherwise it goes beside the selection.
            if (configService.GetSetting(Routine, "AddLineToEnd") == "true")
            {
                Lines.Add(line);
                SelectedLine = Lines[Lines.Count - 1];
            }
            else
            {
                // Placement beside the selection: before it when the selection is still open,
                // after it when full. For a selected 3/5 at index 2 the new line takes index 2;
                // for 5/5 it takes index 3.
                var selectedIndex = Lines.IndexOf(SelectedLine);

                var selectedQuantity = SelectedLine?.Get<double>("quantity");
                var selectedReceivingQuantity = SelectedLine?.Get<double>("receivingQuantity");

                // With no selection both values are null, the comparison is false and the index
                // stays -1.
                if (selectedQuantity >= selectedReceivingQuantity)
                    selectedIndex += 1;

                // -1 becomes 0, so without a selection the line goes first.
                if (selectedIndex < 0)
                    selectedIndex = 0;

                Lines.Insert(selectedIndex, line);
                SelectedLine = Lines[selectedIndex];
            }

            ShowLine(SelectedLine, true);
            UpdateOrderFile();
        }

        /// <summary>
        /// Shows an order's receivinginformation text when it has one; errors become a dialog.
        /// </summary>
        public async Task ShowReceivingInformation(IDictionary<string, object> order)
        {
            try
            {
                var receivingInformation = order.Get("receivinginformation");

                if (!String.IsNullOrWhiteSpace(receivingInformation))
                    await dialogService.DisplayAlert(Text("Info"), receivingInformation, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Looks up orders online for the code and drops those already on the page. One order with
        /// MultiReceiveForceSelection exactly "false" is added directly; otherwise the list page
        /// opens and its choice returns as "addSelectedOrder". Returns true when any new order was
        /// found.
        /// </summary>
        public async Task<bool> SearchOnlineLines(ScannerData scannerData, bool scanned)
        {
            var orders = await GetOnlineOrders(scannerData.GTIN, scanned ? "scannedquery" : "typedquery");
            // Orders whose receive list is already loaded are left out.
            orders = orders?.Where(o => !Lines.Any(l => l.Get("receivelist") == o.Get("receivelist"))).ToList();

            if (orders?.Any() == true)
            {
                // An unset MultiReceiveForceSelection is not "false", so even a single order goes
                // through the list page.
                if (orders.Count == 1 && configService.GetSetting(Routine, "MultiReceiveForceSelection") == "false")
                {
                    var order = orders.First();
                    await ShowReceivingInformation(order);
                    await AddOrderLines(scannerData, scanned, order);
                }
                else
                {
                    // Scan data and the scanned flag travel along so the search can be replayed
                    // when the order is added.
                    var parameters = new NavigationParameters();
                    parameters.Add("items", orders);
                    parameters.Add("searchData", scannerData);
                    parameters.Add("scanned", scanned);
                    deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("GoodsreceiptMultiListPage", parameters); });
                }

                // True tells Search the scan is handled, even while the list page is still open.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies a search hit. It picks the line, counts the scan and works out the increment. It
        /// may divert to the batch page, unit page or accumulate dialog, otherwise it increments.
        /// Searching ends in the finally.
        /// </summary>
        public async Task CheckSearchResults(List<ObservableDictionary<string, object>> lines, ScannerData scannerData, bool scanned)
        {
            try
            {
                // See GetLineToSelect for the order in which matched lines are preferred.
                var toSelect = GetLineToSelect(lines);
                // Captured before any change, so IncrementLine can reselect the same position.
                var selectedIndex = Lines.IndexOf(toSelect);

                // Scans are counted on the line; typed searches are not.
                if (scanned)
                    toSelect["bxscancount"] = toSelect.Get<int>("bxScanCount") + 1;

                // The flag tells whether a scan-quantity rule fixed the increment, in which case
                // the unit factor is ignored.
                var (scanQuantityConfigured, increment) = GetIncrement(scannerData, toSelect, scanned);

                // Batch and serial lines stop here and take their quantity on the batch page.
                if (await CheckBatchActivation(toSelect, scannerData))
                    return;

                // Refreshes the editors for the hit; SelectedLine still points at the earlier
                // line, which ShouldShowAccumulateDialog relies on.
                ShowLine(toSelect);

                var runValidation = ShouldRunValidation(toSelect, scannerData);

                // A match through a unit GTIN adjusts the increment by that unit, unless a
                // scan-quantity rule fixed it.
                if (UnitFound && !scanQuantityConfigured)
                {
                    var (runUnitPage, factorIncrement) = FoundUnit(toSelect, scannerData, increment, runValidation);
                    if (runUnitPage) return;
                    increment = factorIncrement;
                }

                // When the accumulate dialog applies, the unit page takes the increment and
                // returns the result as "newQuantity".
                if (ShouldShowAccumulateDialog(toSelect, increment))
                {
                    var parameters = new NavigationParameters
                    {
                        { "accumulate", toSelect },
                        { "quantity", increment }
                    };

                    NavigateToUnitPageFromSearch(parameters, toSelect, runValidation);
                    return;
                }

                // Plain path: add the increment, advance when full, then validate.
                await IncrementLine(toSelect, selectedIndex, scannerData, increment, runValidation);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsSearching = false; });
            }
        }

        /// <summary>
        /// Chooses among matched lines in order of preference: the selected line if it is still
        /// short, then the first partly received, then the first untouched, then the selected line
        /// even when full, then the first match. Matches [10/10, 0/5, 2/5] with no selection give
        /// the third.
        /// </summary>
        public ObservableDictionary<string, object> GetLineToSelect(List<ObservableDictionary<string, object>> lines)
        {
            ObservableDictionary<string, object> toSelect = null;

            // Keeps scanning on the current line while it still needs quantity.
            if (lines.Contains(SelectedLine) && SelectedLine.Get<double>("quantity") < SelectedLine.Get<double>("receivingQuantity"))
                toSelect = SelectedLine;

            // A partly received line is preferred over an untouched one, so work already started
            // is finished first.
            toSelect ??= lines.FirstOrDefault(l => l.Get<double>("quantity") > 0 && l.Get<double>("quantity") < l.Get<double>("receivingQuantity"));
            // Then the first line not yet started.
            toSelect ??= lines.FirstOrDefault(l => l.Get<double>("quantity") == 0 && l.Get<double>("quantity") < l.Get<double>("receivingQuantity"));

            // All matches full: the selection stays where it is if it matched.
            if (toSelect is null && lines.Contains(SelectedLine))
                toSelect = SelectedLine;

            // Otherwise the first match; lines is never empty here because Search stops earlier on
            // no matches.
            toSelect ??= lines.First();

            return toSelect;
        }

        /// <summary>
        /// Works out how much one scan adds; 1 or the quantity carried in the barcode unless a rule
        /// applies. Rules in order: the scan-quantity selector (scans only), a numeric setting such
        /// as "2.5", and "expected", which fills the rest: 10 ordered and 7 received gives 3, while
        /// 12 received gives 0. Returns whether a rule applied.
        /// </summary>
        public (bool, double) GetIncrement(ScannerData scannerData, IDictionary<string, object> line, bool scanned)
        {
            // A quantity carried in the barcode replaces the default 1.
            var increment = scannerData.Quantity ?? 1;
            var scanQuantityConfigured = false;
            var cfgValue = GetScanQuantitySetting(line);

            // The selector only applies to real scans, not typed searches.
            if (ShowScanQuantitySelection && scanned)
            {
                increment = GetScanQuantityIncrement(line);
                scanQuantityConfigured = true;
            }
            else if (Double.TryParse(cfgValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var cfgIncrement))
            {
                // The setting is read with the invariant culture and without thousands, so "2,5"
                // does not parse and falls through.
                increment = cfgIncrement;
                scanQuantityConfigured = true;
            }
            else if (cfgValue.EqualsIgnoreCase("expected", false))
            {
                // Never negative, so an over-received line adds nothing.
                increment = Math.Max(0, line.Get<double>("receivingQuantity") - line.Get<double>("quantity"));
                scanQuantityConfigured = true;
            }

            // Rounded like SetQuantity rounds.
            increment = Math.Round(increment, 4);
            return (scanQuantityConfigured, increment);
        }

        /// <summary>
        /// Sends lines that need batch or serial input to the batch page and returns true so the
        /// caller stops. That covers UseSerialno "1", the batch modes "1", ExpiryDate and
        /// AllowEmpty, and LocationOnly once two or more batches have quantity.
        /// </summary>
        public async Task<bool> CheckBatchActivation(ObservableDictionary<string, object> line, ScannerData scannerData)
        {
            // Only "1" counts here; "Existing" serial lines are edited through quantity instead.
            var useSerialno = line.Get("UseSerialno") == "1";
            var useBatchnoOrExpiryDate = new[] { "1", "ExpiryDate", "AllowEmpty" }.ContainsIgnoreCase(line.Get("UseBatchno"));
            // Counts batches with quantity; a single-batch LocationOnly line stays on the page.
            var multipleBatchesExists = line.GetDictList("batches")?.Where(b => b.Get<double>("quantity") > 0)?.Count() > 1;
            var useBatchnoModeLocationOnly = line.Get("UseBatchno").EqualsIgnoreCase("LocationOnly", false) && multipleBatchesExists;

            if (useSerialno || useBatchnoOrExpiryDate || useBatchnoModeLocationOnly)
            {
                SelectedLine = line;
                ShowLine(SelectedLine);
                // Awaited, so navigation has been requested before the caller returns.
                await Task.Run(() => NavigateToBatchPage(scannerData));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Base-class checks decide whether the validation page opens. With scan data it opens only
        /// when ValidateFields fails on the scanned values.
        /// </summary>
        public bool ShouldRunValidation(ObservableDictionary<string, object> line, ScannerData scannerData)
        {
            var runValidation = HasValuesToValidate(line);

            // Scanned values that already satisfy the fields skip the page.
            if (scannerData != null && runValidation)
                runValidation = !ValidateFields(line, scannerData);

            return runValidation;
        }

        /// <summary>
        /// Adjusts the increment for a scanned unit that differs from the line's unit. The
        /// increment is scaled by GetIncrementFactor, or forced to 1 when factors differ and
        /// AllowScanDifferentUnit is not "true". The unit page opens when ShouldShowUnitDialog says
        /// so. Returns whether the unit page took over, and the increment to use.
        /// </summary>
        public (bool, double) FoundUnit(ObservableDictionary<string, object> line, ScannerData scannerData, double increment, bool runValidation)
        {
            var units = line.GetDictList("units");
            // SearchLines only sets UnitFound when some unit's GTIN matched, so a match is
            // expected here.
            var foundUnit = units.First(u => u.Get("gtin").EqualsIgnoreCase(scannerData.GTIN, false));

            // Scanning the line's own unit keeps the increment unchanged.
            if (foundUnit.Get<int>("unit") != line.Get<int>("unit"))
            {
                // Scales the per-scan increment from the scanned unit's factor relative to the
                // line's unitFactor.
                increment = GetIncrementFactor(line.Get<double>("unitFactor"), foundUnit.Get<double>("factor")) * increment;

                // Without permission for other units the factor is ignored and one scan counts 1.
                if (line.Get<double>("unitFactor") != foundUnit.Get<double>("factor") && configService.GetSetting(Routine, "AllowScanDifferentUnit") != "true")
                    increment = 1;

                // The dialog is skipped when the scaled increment exactly completes the line.
                if (ShouldShowUnitDialog(line, increment))
                {
                    var selectedUnitIndex = units.IndexOf(foundUnit);
                    // The page gets the raw quantity from the barcode, not the scaled increment.
                    var quantity = scannerData.Quantity ?? 1;

                    var parameters = new NavigationParameters
                    {
                        { "addUnit", line },
                        { "selectedUnitIndex", selectedUnitIndex },
                        { "quantity", quantity }
                    };

                    NavigateToUnitPageFromSearch(parameters, line, runValidation);

                    return (true, increment);
                }
            }

            return (false, increment);
        }

        /// <summary>
        /// The unit dialog opens unless its setting is "false" or the increment lands exactly on
        /// the receiving quantity; 12 ordered, 0 received and an increment of 12 skips it. A
        /// per-line cfg_ShowUnitDialog overrides the routine setting.
        /// </summary>
        public bool ShouldShowUnitDialog(ObservableDictionary<string, object> line, double increment)
        {
            // A blank line value falls back to the routine setting.
            var cfgShowAddUnitDialog = !String.IsNullOrWhiteSpace(line.Get("cfg_ShowUnitDialog")) ? line.Get("cfg_ShowUnitDialog") : configService.GetSetting(Routine, "ShowUnitDialog");
            // Exact float equality; any shortfall or excess shows the dialog.
            var quantityOk = increment + line.Get<double>("quantity") == line.Get<double>("receivingQuantity");
            return cfgShowAddUnitDialog != "false" && !quantityOk;
        }

        /// <summary>
        /// The accumulate dialog needs a line that already has quantity and a nonzero increment.
        /// Setting "always" shows it every time, "true" only when the scan hit a line other than
        /// the selection, and a per-line cfg_AccumulateDialog overrides the routine setting.
        /// </summary>
        public bool ShouldShowAccumulateDialog(ObservableDictionary<string, object> line, double increment)
        {
            var cfgShowAccumulateDialog = !String.IsNullOrWhiteSpace(line.Get("cfg_AccumulateDialog")) ? line.Get("cfg_AccumulateDialog") : configService.GetSetting(Routine, "AccumulateDialog");
            // SelectedLine is still the previous selection at this point, which makes "true" mean
            // switching lines.
            var showAccumulateDialog = ((line != SelectedLine && cfgShowAccumulateDialog == "true") || cfgShowAccumulateDialog == "always");
            // A first scan on an untouched line never asks.
            var quantityOk = line.Get<double>("quantity") > 0 && increment != 0;

            return showAccumulateDialog && quantityOk;
        }

        /// <summary>
        /// Stores the scan's dates and extras, adds the increment, advances when the line is full,
        /// otherwise reselects the scanned line and shows it with focus. Validation opens
        /// afterwards for the scanned line.
        /// </summary>
        public async Task IncrementLine(ObservableDictionary<string, object> line, int selectedIndex, ScannerData scannerData, double increment, bool runValidation)
        {
            var wentToNextRow = false;
            // Scanned dates and extras are stored before the quantity, so the save in SetQuantity
            // includes them.
            SetScannerData(line, scannerData);

            // Advances only when SetQuantity stored something and the line is now full.
            if (await SetQuantity(line, line.Get<double>("quantity") + increment) && line.Get<double>("quantity") >= line.Get<double>("receivingQuantity"))
                wentToNextRow = MoveToNextLineWithRemainingQuantity(line);

            // Without an advance, selection returns to the scanned line by the index taken in
            // CheckSearchResults.
            if (!wentToNextRow)
            {
                SelectedLine = Lines[selectedIndex];
                ShowLine(SelectedLine, true);
            }

            // Validation opens even when the line advanced, using the scanned line.
            if (runValidation)
                NavigateToValidationPage(line, scannerData);
        }

        /// <summary>
        /// Writes scanned expiry (ExpiryDate before BestBeforeDate), production date and extra
        /// fields onto the line through SetValueOnLine.
        /// </summary>
        public void SetScannerData(ObservableDictionary<string, object> line, ScannerData scannerData)
        {
            // Expiry is only taken when the expiry field is enabled for the line as last shown.
            if ((scannerData.ExpiryDate ?? scannerData.BestBeforeDate) is DateTime expiryDate && ExpiryDateEnabled)
                SetValueOnLine(line, "expirydate", expiryDate);

            // Production date and extras are stored whatever the line's settings.
            if (scannerData.ProductionDate is DateTime productionDate)
                SetValueOnLine(line, "productiondate", scannerData.ProductionDate);

            // Extras go in under their own keys.
            if (scannerData.Extra?.Any() == true)
            {
                foreach (var extra in scannerData.Extra)
                    SetValueOnLine(line, extra.Key, extra.Value);
            }
        }

        /// <summary>
        /// Opens the unit page from a search: shows the line's information, selects the line, and
        /// tells the page through a flag key whether validation should follow.
        /// </summary>
        public void NavigateToUnitPageFromSearch(NavigationParameters parameters, ObservableDictionary<string, object> toSelect, bool runValidation)
        {
            var selectedIndex = Lines.IndexOf(toSelect);
            ShowReceivingLineInformation(toSelect);
            // Selection changes here, after the accumulate check compared against the earlier
            // selection.
            SelectedLine = Lines[selectedIndex];

            // The page only checks that runValidation is present; its value is empty.
            if (runValidation)
                parameters.Add("runValidation", "");

            deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("GoodsreceiptUnitPage", parameters); });
        }

        /// <summary>
        /// Finds lines for a code in a fixed order, taking the first step that finds anything. The
        /// order is unit GTIN (which sets UnitFound), line GTIN, PLU, product number, supplier
        /// product number, all exact and ignoring case. Typed searches then try substrings of
        /// product number, supplier number and name, so typing "123" finds product "A1234".
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchLines(ScannerData scannerData, bool scanned)
        {
            // Reset on every search so a previous unit hit does not leak into this one.
            UnitFound = false;
            var lines = new List<ObservableDictionary<string, object>>();

            if (Lines != null)
            {
                // Unit GTINs are tried first; only this step sets UnitFound.
                lines = Lines.Where(l => l.GetDictList("units")?.Any(u => u.Get("gtin").EqualsIgnoreCase(scannerData?.GTIN, false)) == true).ToList();

                if (lines.Count == 0)
                {
                    // A line without a GTIN compares unequal rather than failing.
                    lines = Lines.Where(l => scannerData.GTIN.Equals(l.Get("gtin"), StringComparison.OrdinalIgnoreCase)).ToList();

                    if (lines.Count == 0)
                    {
                        lines = Lines.Where(l => scannerData.GTIN.Equals(l.Get("plu"), StringComparison.OrdinalIgnoreCase)).ToList();

                        if (lines.Count == 0)
                        {
                            lines = Lines.Where(l => scannerData.GTIN.Equals(l.Get("productno") ?? "", StringComparison.OrdinalIgnoreCase)).ToList();

                            if (lines.Count == 0)
                            {
                                lines = Lines.Where(l => scannerData.GTIN.Equals(l.Get("supplierproductno") ?? "", StringComparison.OrdinalIgnoreCase)).ToList();

                                // Substring matching is for typed searches only; scans must match
                                // exactly.
                                if (lines.Count == 0 && !scanned)
                                {
                                    // Partial product-number match, ignoring case.
                                    lines = Lines.Where(l => l.Get("productno") != null && l.Get("productno").IndexOf(scannerData.GTIN, StringComparison.OrdinalIgnoreCase) >= 0).ToList();

                                    if (lines.Count == 0)
                                    {
                                        lines = Lines.Where(l => l.Get("supplierproductno") != null && l.Get("supplierproductno").IndexOf(scannerData.GTIN, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                                    }

                                    if (lines.Count == 0)
                                    {
                                        lines = Lines.Where(l => l.Get("productname") != null && l.Get("productname").IndexOf(scannerData.GTIN, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    UnitFound = true;
                }
            }

            return lines;
        }

        /// <summary>
        /// Increment from the selector file's mode: "Custom" uses ScanQuantityFactor or 1,
        /// "Remaining" uses receivingquantity minus quantity, and anything else 1.
        /// </summary>
        public double GetScanQuantityIncrement(IDictionary<string, object> line)
        {
            var increment = 1.0;

            // The mode compare ignores case.
            if (ScanQuantityMode.EqualsIgnoreCase("Custom", false))
            {
                increment = ScanQuantityFactor > 0 ? ScanQuantityFactor : 1.0;
            }
            else if (ScanQuantityMode.EqualsIgnoreCase("Remaining", false))
            {
                // Unlike GetIncrement's "expected", this is not floored, so an over-received line
                // gives a negative value.
                increment = line.Get<double>("receivingquantity") - line.Get<double>("quantity");
            }

            return increment;
        }

        /// <summary>
        /// Online order search; the filter name tells the server whether the text was scanned or
        /// typed, and ReceivelistLimit caps the count.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOnlineOrders(string searchText, string filter)
        {
            var path = Routine.EqualsIgnoreCase("receivelist", false) ? "receivelist" : "custommodule/" + Routine;
            // Default routine searches "receivelist", others "custommodule/<Routine>".
            var orders = await apiCallManager.GetItems(path, "1.0", ReceivelistLimit, filter, searchText, false, true);
            return orders;
        }

        /// <summary>
        /// Adds a found order to the page: fetches its lines from the server and locks it, appends
        /// the lines on the main thread and recolours the send button. Unless
        /// IncrementOnMultiOrderSearch is "false" it replays the original search with recursive
        /// true so the scan lands on the new lines. Errors inside the main-thread block are
        /// ignored.
        /// </summary>
        public async Task AddOrderLines(ScannerData scannerData, bool scanned, IDictionary<string, object> order)
        {
            // Always from the server, not from a saved file.
            var newLines = await GetGoodsreceiptLines(order.Get("receivelist"));

            if (newLines?.Count > 0)
            {
                // Locked before the lines appear, with true as the second argument.
                await LockOrders(new[] { order.Get("receivelist") }, true);

                // Appending to Lines and the replayed search touch bound state, so they run on the
                // main thread.
                deviceService.RunOnMainThread(async () =>
                {
                    try
                    {
                        foreach (var newLine in newLines)
                        {
                            var line = CreateObservableLine(newLine);
                            Lines.Add(line);
                        }

                        // New, untouched lines usually change the colour from green.
                        UpdateSendButtonColor();

                        // With replay off, searching just ends here and nothing is incremented.
                        if (configService.GetSetting(Routine, "IncrementOnMultiOrderSearch") != "false")
                            await Search(scannerData, scanned, true);
                        else
                            IsSearching = false;
                    }
                    catch { }
                });
            }
        }

        /// <summary>
        /// Back button, Back key and barcode command: the parking setting "true" shows the
        /// park/abort menu, "auto" parks at once, anything else aborts after a YES.
        /// </summary>
        public void GoBack()
        {
            try
            {
                // A missing setting counts as empty and leads to abort.
                string parking = configService.GetSetting(Routine, "parking") ?? "";

                if (parking == "true")
                {
                    ShowParkingMenu = true;
                }
                else if (parking == "auto")
                {
                    ParkOrder();
                }
                else
                {
                    AbortOrder();
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// Runs before the page shows, both on first entry and on return from sub-pages. The first
        /// matching result key wins: unit quantity or scan, batch change, scan-quantity choice,
        /// product choice, added product, line status, location or combo box. Without any, it does
        /// the first-time setup.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The unit page may return both a quantity and a scan made there; the quantity is
                // applied first.
                if (parameters.ContainsKey("newQuantity") || parameters.ContainsKey("scannedInUnitPage"))
                {
                    if (parameters.ContainsKey("newQuantity"))
                    {
                        var newQuantity = parameters.GetValue<double>("newQuantity");

                        // The result's advance flag is discarded; focus is not set here.
                        if (await SetQuantity(SelectedLine, newQuantity) && SelectedLine.Get<double>("quantity") >= SelectedLine.Get<double>("receivingQuantity"))
                            _ = MoveToNextLineWithRemainingQuantity(SelectedLine);
                    }

                    if (parameters.ContainsKey("scannedInUnitPage"))
                    {
                        var scannerData = parameters.GetValue<ScannerData>("scannedInUnitPage");
                        // A scan made while the unit page was open is searched again here.
                        RunSearch(scannerData, true);
                    }
                }
                else if (parameters.ContainsKey("quantityChangedInBatchPage"))
                {
                    // The batch page has already changed the line, so only the colour and the
                    // advance are handled.
                    UpdateSendButtonColor();

                    if (SelectedLine.Get<double>("quantity") >= SelectedLine.Get<double>("receivingQuantity"))
                        MoveToNextLineWithRemainingQuantity(SelectedLine);
                }
                else if (parameters.ContainsKey("scanQuantitySelected"))
                {
                    // Refreshes the selector label and mode from the file the selector page wrote.
                    ReadScanQuantityFile();
                }
                else if (parameters.ContainsKey("selectedProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    await ProductSelected(product);
                }
                else if (parameters.ContainsKey("addProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("addProduct");
                    await AddableProductFound(product, null, 1);
                }
                else if (parameters.ContainsKey("selectedLineStatus"))
                {
                    var selectedLineStatus = parameters.GetValue<int>("selectedLineStatus");
                    // Index into the base class's LineStatuses list.
                    LineStatusSelected(LineStatuses[selectedLineStatus]);
                }
                else if (parameters.ContainsKey("changedLineStatus"))
                {
                    var changedLineStatus = parameters.GetValue<string>("changedLineStatus");
                    LineStatusSelected(changedLineStatus);
                }
                else if (parameters.ContainsKey("selectedLocation"))
                {
                    var selectedLocation = parameters.GetValue<IDictionary<string, object>>("selectedLocation");
                    // Stored like a typed location, but without validation.
                    UpdateLocation(selectedLocation.Get("location"), selectedLocation.Get("locationId"));
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
                else
                {
                    // The session's routine replaces the default, so folders, API paths and
                    // settings follow it.
                    if (!String.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine, false))
                        Routine = CurrentSession.Instance.CurrentRoutine;

                    // Config comes before translations and client UI, which read visibility and
                    // widths set here.
                    ApplyConfig();
                    TranslateText();
                    AddClientUIToPage(parameters);

                    if (ShowScanQuantitySelection)
                        ReadScanQuantityFile();
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Adds a product picked from the product list; here the confirmation appears only when
        /// ShowAddProductDialog is "always".
        /// </summary>
        public async Task ProductSelected(IDictionary<string, object> product)
        {
            var runAddProduct = true;

            // requireAlways true, because the user already chose this product.
            if (ShouldShowAddProductDialog(product, true))
            {
                runAddProduct = await dialogService.DisplayAlert(Text("Add orderline?"),
                    Text("Add orderline with productno") + " " + product.Get("productno") + "?",
                    Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
            }

            if (!runAddProduct)
                return;

            await AddableProductFound(product, null, 1);
        }

        /// <summary>
        /// Applies a chosen line status. "NoBackOrder" becomes Confirmed with bxskipbackorder true,
        /// "Default" clears the status, and anything else is stored as given with bxskipbackorder
        /// false. Then the line's employee, colour and file are updated.
        /// </summary>
        public void LineStatusSelected(string lineStatus)
        {
            var skipBackorder = false;

            // Both special names are compared ignoring case.
            if (lineStatus.EqualsIgnoreCase("NoBackOrder", false))
            {
                lineStatus = "Confirmed";
                skipBackorder = true;
            }
            else if (lineStatus.EqualsIgnoreCase("Default", false))
            {
                // An empty status returns the line to the default behaviour.
                lineStatus = "";
            }

            SelectedLine["bxstatus"] = lineStatus;
            // Every status choice sets bxskipbackorder, so choosing another status clears an
            // earlier NoBackOrder.
            SelectedLine["bxskipbackorder"] = skipBackorder;
            SelectedLine.SetEmployeeOnLine();
            SetLineColor(SelectedLine, "receivingQuantity");
            UpdateOrderFile();
        }

        /// <summary>
        /// Adds the client UI once per fresh page visit; returning from sub-pages does not add it
        /// again. Errors are ignored.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                // Only a new navigation, not a return, adds it.
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // Page name "Goodsreceipt" for the default routine, "<Routine>_Goodsreceipt"
                    // otherwise.
                    var pageName = Routine.EqualsIgnoreCase("receivelist", false) ? "Goodsreceipt" : Routine + "_Goodsreceipt";
                    AddClientUI?.Invoke("Order", "SelectedLine", null, pageName, OverviewHeaderWidth);
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads the scan-quantity choice and sets the selector label. The label is "X = 2" for a
        /// custom factor 2, the "RMNG" translation for Remaining, and "1" otherwise, when the file
        /// is missing, or when reading fails. A missing file leaves ScanQuantityMode and
        /// ScanQuantityFactor as they were.
        /// </summary>
        public void ReadScanQuantityFile()
        {
            var scanQuantity = "1"; // Default value

            try
            {
                // The file name uses the session's routine, not Routine.
                var fileName = CurrentSession.Instance.CurrentRoutine + "ScanQuantity.json";

                if (fileService.FileExists(fileName))
                {
                    var json = fileService.ReadFile(fileName);
                    var customScanQuantity = JsonConvert.DeserializeObject<IDictionary<string, object>>(json);
                    // A file without a mode leaves the mode null and the label at "1".
                    ScanQuantityMode = customScanQuantity?.Get("mode");

                    if (ScanQuantityMode.EqualsIgnoreCase("Custom", false))
                    {
                        // A missing factor counts as 1.
                        var factor = customScanQuantity?.Get<double?>("factor") ?? 1.0;
                        ScanQuantityFactor = factor;
                        scanQuantity = $"X = {factor}";
                    }
                    else if (ScanQuantityMode.EqualsIgnoreCase("Remaining", false))
                    {
                        scanQuantity = Text("RMNG");
                    }
                    else
                    {
                        scanQuantity = "1";
                    }
                }
            }
            catch
            {
                // Unreadable content falls back to the label "1".
                scanQuantity = "1";
            }

            // Assigned once, after the outcome is known.
            ScanQuantity = scanQuantity;
        }

        /// <summary>
        /// Sets every header, placeholder and button label through Text; called from OnNavigatingTo
        /// after ApplyConfig.
        /// </summary>
        public override void TranslateText()
        {
            QuantityHeader = Text("Qty") + ":";
            UnitHeader = Text("Unit") + ":";
            ScanQuantityHeader = Text("Mod") + ":";
            LocationHeader = Text("Loc") + ":";
            ExpiryDateHeader = Text("Exp") + ":";
            SearchBarPlaceholder = Text("Search...");

            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");

            BackButtonText = Text("BACK");
            MoreButtonText = Text("MORE");
            PrintLineButtonText = Text("LINE");
            SendButtonText = Text("SEND");

            ParkOrderButtonText = Text("PARK");
            AbortOrderButtonText = Text("ABORT");
            CancelParkingButtonText = Text("CANCEL");
        }

        /// <summary>
        /// Resets to defaults, then applies each routine setting that is present; a blank setting
        /// keeps the default. It then derives combined flags: product info, location modes, unit
        /// versus scan-quantity, and the add-product button. Column widths, limits and enum values
        /// apply only when they parse.
        /// </summary>
        public override void ApplyConfig()
        {
            // Starting from defaults means a setting removed since the last visit falls back
            // instead of keeping its old value.
            SetDefaultConfig();

            var showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!String.IsNullOrWhiteSpace(showProductno))
            {
                ShowProductno = showProductno == "true";
            }

            var showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!String.IsNullOrWhiteSpace(showProductname))
            {
                ShowProductname = showProductname == "true";
            }

            // Showing both number and name switches to the combined ProductInfo field.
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

            // LocationLockMode "Head" (any case) forces the location to be shown and editable.
            var locationLockModeHead =
                configService.GetSetting(Routine, "LocationLockMode").EqualsIgnoreCase("Head", false);
            var showLocation =
                (configService.GetSetting(Routine, "ShowLocation") != "false") | locationLockModeHead;
            var editLocation =
                (configService.GetSetting(Routine, "EditLocation") == "true") | locationLockModeHead;
            var showLocationSelection =
                configService.GetSetting(Routine, "ShowLocationSelection") == "true";
            // Head mode shows the lock icon and turns on head-lock, whose setter also locks the
            // location.
            LocationHeadLock = ShowLocationLock = locationLockModeHead;
            // Selection mode wins over the entry and the label.
            ShowLocationSelection = showLocation && showLocationSelection;
            // An editable location without selection shows the entry.
            ShowLocationEntry = showLocation && editLocation && !showLocationSelection;
            // A read-only location without selection shows the label.
            ShowLocationLabel = showLocation && !editLocation && !showLocationSelection;
            // The header shows when any of the three location forms is visible.
            ShowLocationHeader = ShowLocationLabel || ShowLocationEntry || ShowLocationSelection;

            var showUnitSetting = configService.GetSetting(Routine, "ShowUnit");
            if (!String.IsNullOrWhiteSpace(showUnitSetting))
            {
                ShowUnit = ShowUnitSetting = showUnitSetting == "true";
            }

            var showScanQuantitySelectionSetting = configService.GetSetting(Routine, "ShowScanQuantitySelection");
            if (!String.IsNullOrWhiteSpace(showScanQuantitySelectionSetting))
            {
                ShowScanQuantitySelection = ShowScanQuantitySelectionSetting = showScanQuantitySelectionSetting == "true";
            }

            // The scan-quantity selector and the unit field share space, so the selector hides the
            // unit field.
            if (ShowScanQuantitySelection)
            {
                ShowUnit = ShowUnitSetting = false;
            }

            var showQuantity = configService.GetSetting(Routine, "ShowQuantity");
            if (!String.IsNullOrWhiteSpace(showQuantity))
            {
                ShowQuantity = showQuantity == "true";
            }

            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!String.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showMoreButton = configService.GetSetting(Routine, "ShowMoreButton");
            if (!String.IsNullOrWhiteSpace(showMoreButton))
            {
                ShowMoreButton = showMoreButton == "true";
            }

            var showPrintLineButton = configService.GetSetting(Routine, "ShowPrintLineButton");
            if (!String.IsNullOrWhiteSpace(showPrintLineButton))
            {
                ShowPrintLineButton = showPrintLineButton == "true";
            }

            var showSendButton = configService.GetSetting(Routine, "ShowSendButton");
            if (!String.IsNullOrWhiteSpace(showSendButton))
            {
                ShowSendButton = showSendButton == "true";
            }

            var units = configService.GetSetting(Routine, "Units");
            if (!String.IsNullOrWhiteSpace(units))
            {
                Units = units == "true";
            }
            
            var showLock = configService.GetSetting(Routine, "ShowLock");
            if (!String.IsNullOrWhiteSpace(showLock))
            {
                ShowLock = showLock == "true";
            }

            var addProducts = configService.GetSetting(Routine, "AddProducts");
            if (!String.IsNullOrWhiteSpace(addProducts))
            {
                AddProducts = addProducts == "true";
            }

            // The add-product button needs AddProducts; its own setting can only hide it.
            var showAddProductButton = (configService.GetSetting(Routine, "ShowAddProductButton") != "false");
            ShowAddProductButton = AddProducts && showAddProductButton;

            var lineStatusSelection = configService.GetSetting(Routine, "LineStatusSelection");
            if (!String.IsNullOrWhiteSpace(lineStatusSelection))
            {
                LineStatusSelection = lineStatusSelection == "true";
            }

            var datePickerFormat = configService.GetSetting("system", "DatePickerFormat", true);
            if (!String.IsNullOrWhiteSpace(datePickerFormat))
            {
                DatePickerFormat = datePickerFormat;
            }

            // Widths are read with the invariant culture, so "25.5" works and "25,5" is ignored.
            if (Double.TryParse(configService.GetSetting(Routine, "LocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var locationColumnWidth))
            {
                LocationColumnWidth = locationColumnWidth.GetGridLength();
            }

            if (Double.TryParse(configService.GetSetting(Routine, "ProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var productnoColumnWidth))
            {
                ProductnoColumnWidth = productnoColumnWidth.GetGridLength();
            }

            if (Double.TryParse(configService.GetSetting(Routine, "ProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var productnameColumnWidth))
            {
                ProductnameColumnWidth = productnameColumnWidth.GetGridLength();
            }

            if (Double.TryParse(configService.GetSetting(Routine, "BatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var batchnoColumnWidth))
            {
                BatchnoColumnWidth = batchnoColumnWidth.GetGridLength();
            }

            if (Double.TryParse(configService.GetSetting(Routine, "QuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var quantityColumnWidth))
            {
                QuantityColumnWidth = quantityColumnWidth.GetGridLength();
            }

            if (Double.TryParse(configService.GetSetting(Routine, "UnitColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var unitColumnWidth))
            {
                UnitColumnWidth = unitColumnWidth.GetGridLength();
            }

            if (Double.TryParse(configService.GetSetting(Routine, "OverviewHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var overviewHeaderWidth))
            {
                OverviewHeaderWidth = overviewHeaderWidth;
            }

            // Limits parse as plain integers; invalid text keeps the current value.
            if (Int32.TryParse(configService.GetSetting(Routine, "ReceivelistLimit"), out var receivelistLimit))
            {
                ReceivelistLimit = receivelistLimit;
            }

            if (Int32.TryParse(configService.GetSetting(Routine, "WarnExpiryDateDays"), out var warnExpiryDateDays))
            {
                WarnExpiryDateDays = warnExpiryDateDays;
            }

            // Key names are parsed ignoring case, so "f6" gives F6.
            if (Enum.TryParse(configService.GetSetting(Routine, "SelectLineStatusShortcut"), true, out KeyCode selectLineStatusShortcut))
            {
                SelectLineStatusShortcut = selectLineStatusShortcut;
            }

            if (Enum.TryParse(configService.GetSetting(Routine, "SelectedItemPosition"), true, out ScrollToPosition selectedItemPosition))
            {
                SelectedItemPosition = selectedItemPosition;
            }
            
            // Always assigned, so a missing setting leaves the search method empty.
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
        }

        /// <summary>
        /// Defaults applied before each ApplyConfig. Location and batch-number column widths,
        /// OverviewHeaderWidth and ReceivelistLimit are not reset here, so values set by an earlier
        /// ApplyConfig stay when their setting is later missing.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowLock = true;
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowUnit = ShowUnitSetting = true;
            ShowScanQuantitySelection = ShowScanQuantitySelectionSetting = false;
            ShowQuantity = true;
            ShowBackButton = true;
            ShowMoreButton = true;
            ShowPrintLineButton = true;
            ShowBatchButton = false;
            ShowSendButton = true;
            Units = true;
            AddProducts = false;
            ShowAddProductButton = false;
            LineStatusSelection = false;
            ProductnoColumnWidth = 0d.GetGridLength();
            ProductnameColumnWidth = 60d.GetGridLength();
            QuantityColumnWidth = 20d.GetGridLength();
            UnitColumnWidth = 20d.GetGridLength();
            DatePickerFormat = "yyyy-MM-dd";
            WarnExpiryDateDays = 0;
            SelectLineStatusShortcut = KeyCode.F5;
            SelectedItemPosition = null;
        }

        /// <summary>
        /// Loads the page's data after navigation. From the menu it opens an order or continues a
        /// saved one; from the multi-list page it adds the chosen order. It then selects a line, or
        /// focuses search, and replays a scan handed over by the previous page. Finally it clears
        /// busy, ends navigation mode and runs the base activation.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            // The base runs first, before any order is loaded.
            base.OnNavigatedTo(parameters);

            try
            {
                // Either key means the page was opened from the order menu.
                var fromGoodsceiptMenu = parameters.ContainsKey("selectedOrder") || parameters.ContainsKey("continueOnGoodsreceipt");

                if (fromGoodsceiptMenu)
                {
                    await Open(parameters);
                }
                else if (parameters.ContainsKey("addSelectedOrder"))
                {
                    // Busy is cleared in the finally after the order is added.
                    IsBusy = true;
                    await AddSelectedOrder(parameters);
                }

                // Returns from sub-pages also pass here and keep or restore the selection.
                if (Lines?.Any() == true)
                {
                    // The line info popup is offered only on opening from the menu.
                    InitializeSelectedLine(fromGoodsceiptMenu);
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }

                // A scan or raw barcode from the previous page is handled as if scanned here.
                if (parameters.ContainsKey("scannerData"))
                {
                    var scannerData = parameters.GetValue<ScannerData>("scannerData");
                    OnScanned(scannerData);
                }
                else if (parameters.TryGetValue<string>("rawBarcode", out var rawBarcode) && !String.IsNullOrWhiteSpace(rawBarcode))
                {
                    // Raw barcodes are decoded with the global custom barcode definitions, and
                    // only a result with a GTIN counts as a scan.
                    var scannerData = customBarcodeService.Decode(rawBarcode, GlobalContext.Instance.CustomBarcodes);
                    
                    if (!String.IsNullOrWhiteSpace(scannerData?.GTIN))
                        OnScanned(scannerData);    
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
            finally
            {
                // Busy is cleared on the main thread even after an error.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }

            // From here focus losses may write again; see ExpiryDateUnfocused.
            IsNavigating = false;
            // Base-class activation runs after loading, on every navigation here.
            RunActivation();
        }

        /// <summary>
        /// Opens an order from the menu. A fresh order comes from the server and is stamped with
        /// bxstartedtime. A continued order is read from its saved file, which also replaces Order,
        /// falling back to the server when there is no file. The result is saved at once.
        /// </summary>
        public async Task Open(NavigationParameters parameters)
        {
            // A new collection replaces the old one, so lines from an earlier order never mix in.
            Lines = new ObservableCollection<ObservableDictionary<string, object>>();
            List<IDictionary<string, object>> lines = new List<IDictionary<string, object>>();
            IsBusy = true;

            if (parameters.ContainsKey("selectedOrder"))
            {
                Order = parameters.GetValue<ObservableDictionary<string, object>>("selectedOrder");
                // The start time is set on the order header when it is opened from the menu.
                Order["bxstartedtime"] = timeService.GetCurrentTime();
                // The fetch runs on a worker task so the UI stays responsive.
                lines = await Task.Run(() => GetGoodsreceiptLines(Order.Get("receivelist")));
            }
            else if (parameters.ContainsKey("continueOnGoodsreceipt"))
            {
                var receivelist = parameters.GetValue<string>("continueOnGoodsreceipt");
                // true asks GetGoodsreceiptLines to prefer the saved file.
                lines = await Task.Run(() => GetGoodsreceiptLines(receivelist, true));
            }

            if (lines?.Count > 0)
                SetLines(lines);

            // Saved even when no lines came back, as long as Order is set.
            UpdateOrderFile();
        }

        /// <summary>
        /// Wraps and appends each line; Lines must already exist.
        /// </summary>
        public void SetLines(List<IDictionary<string, object>> lines)
        {
            foreach (var line in lines)
            {
                ObservableDictionary<string, object> observableLine = CreateObservableLine(line);
                Lines.Add(observableLine);
            }
        }

        /// <summary>
        /// Prepares a raw line for the page. A first-batch line gets a batch if it has none, and
        /// missing quantity and bxscancount default to 0. The line is converted with ToObservable
        /// and coloured. The incoming dictionary is changed before conversion.
        /// </summary>
        private ObservableDictionary<string, object> CreateObservableLine(IDictionary<string, object> line)
        {
            // A single batch lets first-batch mode hold location and expiry from the start.
            if (UseFirstBatchModus(line))
            {
                var batches = line.GetDictList("batches");
                
                if (batches?.Any() != true)
                {
                    var batch = CreateBatch(line);
                    line["batches"] = new List<IDictionary<string, object>> { batch };
                }
            }

            // Keys are checked ignoring case, so a server "Quantity" is not overwritten.
            if (!line.ContainsKeyIgnoreCase("quantity"))
                line["quantity"] = 0;

            if (!line.ContainsKeyIgnoreCase("bxScanCount"))
                line["bxscancount"] = 0;

            var observableLine = line.ToObservable();

            // Colour follows received versus receivingQuantity.
            SetLineColor(observableLine, "receivingQuantity");
            return observableLine;
        }

        /// <summary>
        /// Adds an order chosen on the multi-list page: shows its receiving information, then adds
        /// its lines and replays the original search with the scan data and flag passed back.
        /// </summary>
        public async Task AddSelectedOrder(NavigationParameters parameters)
        {
            var order = parameters.GetValue<IDictionary<string, object>>("addSelectedOrder");

            // Without searchData an empty ScannerData is used.
            var searchData = new ScannerData();
            if (parameters.ContainsKey("searchData"))
                searchData = parameters.GetValue<ScannerData>("searchData");

            var scanned = false;
            if (parameters.ContainsKey("scanned"))
                scanned = parameters.GetValue<bool>("scanned");

            await ShowReceivingInformation(order);
            await AddOrderLines(searchData, scanned, order);
        }

        /// <summary>
        /// Selects and shows a line on the main thread. With no selection it picks the first line
        /// still short, or the first line when all are full; an existing selection is kept.
        /// Exceptions, such as an empty Lines, are ignored.
        /// </summary>
        public void InitializeSelectedLine(bool showInfoPopup)
        {
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    // An existing selection is looked up in Lines again by index.
                    var firstIncompleteLine = SelectedLine == null
                        ? Lines.Where(p => p.Get<double>("quantity") < p.Get<double>("receivingquantity")).FirstOrDefault() ?? Lines.First()
                        : Lines[Lines.IndexOf(SelectedLine)];

                    SelectedLine = firstIncompleteLine;
                    ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard, showInfoPopup);
                }
                catch { }
            });
        }

        /// <summary>
        /// Builds a batch from a line: empty batch number, a new id, and the line's quantity and
        /// location. It adds the line's expiry date for batch or expiry lines unless UseExpiryDate
        /// is "0", and for serial lines only when UseExpiryDate is "1".
        /// </summary>
        public IDictionary<string, object> CreateBatch(IDictionary<string, object> line)
        {
            var batch = new Dictionary<string, object>
            {
                { "productno", line.Get("productno") },
                { "batchno", "" },
                { "id", CreateBatchId() },
                { "quantity", line.Get<double>("quantity") },
                { "location", line.Get("location") }
            };

            // Only "1" counts as serial here.
            var useSerialno = line.Get("UseSerialno") == "1";
            var useBatchnoOrExpiryDateOrAllowEmpty = new[] { "1", "ExpiryDate", "AllowEmpty" }.ContainsIgnoreCase(line.Get("UseBatchno"));
            // UseExpiryDate "0" or "1" changes whether the expiry is copied; see the condition
            // below.
            var hideExpiryDate = line.Get("UseExpiryDate");

            // Nothing is copied when the line has no expiry date.
            if (((useBatchnoOrExpiryDateOrAllowEmpty && hideExpiryDate != "0") || (useSerialno && hideExpiryDate == "1")) && line.Get<DateTime?>("expiryDate").HasValue)
                batch["expirydate"] = line.Get<DateTime>("expiryDate");

            return batch;
        }

        /// <summary>
        /// Batch id: with useTimestampAsBatchId "true" a 17-digit UTC timestamp down to
        /// milliseconds, otherwise a new GUID string.
        /// </summary>
        private string CreateBatchId()
        {
            if (configService.GetSetting(Routine, "useTimestampAsBatchId") == "true")
                return timeService.GetCurrentUtcTime().ToString("yyyyMMddHHmmssfff");
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Scanner entry point. It may first save the typed quantity (SaveQuantityOnScan), then
        /// matches and checks the scan. Data without a GTIN is applied to the selected line;
        /// everything else is searched as a scan.
        /// </summary>
        public async void OnScanned(ScannerData scannerData)
        {
            try
            {
                // The typed quantity must parse before it is saved, so a half-typed entry does not
                // block the scan.
                if (configService.GetSetting("system", "SaveQuantityOnScan") == "true" && SelectedLine != null && double.TryParse(Quantity, out double number))
                {
                    var quantity = Double.Parse(Quantity, CultureInfo.CurrentCulture);
                    await SetQuantity(SelectedLine, quantity);
                }

                // Base-class step that may change the scan data before it is checked.
                scannerData = MatchTryFields(scannerData);
                // Throws for unusable scans, and the catch shows the message.
                ValidateScannerData(scannerData);

                // Dates, extras or a location without a GTIN are meant for the current line, not a
                // search.
                if (String.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    deviceService.RunOnMainThread(async () => { await AddScannerData(scannerData); });
                    return;
                }

                // Marks the scan as scanned, which blocks substring matching and counts the scan.
                RunSearch(scannerData, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// Refuses scans that cannot be used on this page. Decoder errors are raised, barcode ids
        /// are checked when duplicate control is on, and a GTIN, any date or any extra is accepted.
        /// Batch or serial data alone gets a specific message, and anything else "No data in
        /// input".
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            // A decoding error is raised before anything else.
            if (!String.IsNullOrWhiteSpace(scannerData.Error))
                throw new BxException(scannerData.Error);

            // The base-class check runs only with DuplicateBarcodeControl "true".
            if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
                ValidateBarcodeId(scannerData.BarcodeId);

            // A GTIN is enough, and the rest is handled by the search.
            if (!String.IsNullOrWhiteSpace(scannerData.GTIN))
                return;

            // A date alone is accepted and stored on the selected line.
            if ((scannerData.ExpiryDate ?? scannerData.BestBeforeDate ?? scannerData.ProductionDate).HasValue)
                return;

            if (scannerData.Extra?.Any() == true)
                return;

            // Batch or serial data needs the batch page, so it is refused here.
            if (!String.IsNullOrWhiteSpace(scannerData.Batchno))
                throw new BxException("Cannot scan only batchno here");

            if (!String.IsNullOrWhiteSpace(scannerData.Serialno))
                throw new BxException("Cannot scan only serialno here");

            if (!String.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !String.IsNullOrWhiteSpace(scannerData.SerialnoTo))
                throw new BxException("Cannot scan only serialno from/to here");

            if (scannerData.SerialnoList?.Count > 0)
                throw new BxException("Cannot scan only serialno list here");

            // Nothing usable was found in the scan.
            throw new BxException("No data in input");
        }

        /// <summary>
        /// Applies a scan without a GTIN to the selected line. The expiry (only when enabled) and
        /// production date are stored. A "location" extra goes through LocationUnfocused
        /// validation, and other extras are stored by key. The file is saved if anything was
        /// stored, then the line is shown again without focus.
        /// </summary>
        public async Task AddScannerData(ScannerData scannerData)
        {
            try
            {
                if (SelectedLine == null)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                var updateOrderFile = false;

                // ExpiryDate wins over BestBeforeDate, and only when the expiry field is enabled
                // for the line.
                if ((scannerData.ExpiryDate ?? scannerData.BestBeforeDate) is DateTime expiryDate && ExpiryDateEnabled)
                {
                    SetValueOnLine(SelectedLine, "expirydate", expiryDate);
                    updateOrderFile = true;
                }

                if (scannerData.ProductionDate is DateTime productionDate)
                {
                    SetValueOnLine(SelectedLine, "productiondate", scannerData.ProductionDate);
                    updateOrderFile = true;
                }

                if (scannerData.Extra?.Any() == true)
                {
                    foreach (var extra in scannerData.Extra)
                    {
                        // Matching ignores case; a scanned location gets the same checks as a
                        // typed one.
                        if (extra.Key.EqualsIgnoreCase("location", false))
                        {
                            // focusOnError false; LocationUnfocused saves by itself when the
                            // location is accepted.
                            await LocationUnfocused(extra.Value.ToString(), false);
                        }
                        else
                        {
                            SetValueOnLine(SelectedLine, extra.Key, extra.Value);
                            updateOrderFile = true;
                        }
                    }
                }

                // Saves once for all stored fields.
                if (updateOrderFile)
                    UpdateOrderFile();

                // Refreshes the editors without moving focus or showing the info popup again.
                ShowLine(SelectedLine, false);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// First-batch mode covers ExpiryDate, AllowEmpty and LocationOnly, compared ignoring case;
        /// "1" batch lines are not included.
        /// </summary>
        public bool UseFirstBatchModus(IDictionary<string, object> line)
        {
            var useBatchno = line.Get("UseBatchno");
            return new[] { "ExpiryDate", "AllowEmpty", "LocationOnly" }.ContainsIgnoreCase(useBatchno);
        }

        /// <summary>
        /// True when the line is in first-batch mode and has exactly one batch, or several with at
        /// most one holding quantity. Quantities [3, 0] give true, [3, 2] false, and no batches or
        /// an empty list give false.
        /// </summary>
        public bool ShouldUpdateFirstBatch(IDictionary<string, object> line)
        {
            var batches = line.GetDictList("batches");
            // Counts of 1, or any count with at most one batch holding quantity, mean a single
            // effective batch.
            var moreThanOneBatch = !(batches?.Count == 1 || batches?.Count > 0 && batches?.Where(b => b.Get<double>("quantity") > 0)?.Count() <= 1);
            return UseFirstBatchModus(line) && !moreThanOneBatch;
        }

        /// <summary>
        /// Returns lines for a receive list. With fromFile and an existing file it reads them from
        /// disk, which also loads Order. Otherwise it fetches from the server and groups the lines
        /// by bxGroupBy when any line carries it.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetGoodsreceiptLines(string receivelist, bool fromFile = false)
        {
            List<IDictionary<string, object>> lines = null;
            var fileName = (Routine.EqualsIgnoreCase("receivelist", false) ? "Goodsreceipts" : Routine + "s") + "/Goodsreceipt_" + receivelist + ".json";

            // Without the file a continued order falls back to the server.
            if (fromFile && fileService.FileExists(fileName))
            {
                lines = ReadGoodsreceiptFile(fileName);
            }
            else
            {
                var path = Routine.EqualsIgnoreCase("receivelist", false) ? "receivelistlines" : "custommodulelines/" + Routine;
                lines = await apiCallManager.GetItems(path, "1.0", 0, "receivelist", receivelist, true);

                if (lines != null)
                {
                    // Grouping happens only when at least one line has a non-blank bxGroupBy.
                    if (lines.Any(l => !String.IsNullOrWhiteSpace(l.Get("bxGroupBy"))))
                    {
                        lines = GroupLinesByBxGroupBy(lines, "receivingQuantity");
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// Reads a saved order: Order becomes the file's content and its "lines" array becomes the
        /// returned list; it returns an empty list when there are no lines.
        /// </summary>
        public List<IDictionary<string, object>> ReadGoodsreceiptFile(string fileName)
        {
            var lines = new List<IDictionary<string, object>>();
            var content = fileService.ReadFile(fileName);
            // Replaces Order entirely, including a locked location saved earlier.
            Order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(content);
            // Saved lines come back as a JArray and are turned into dictionaries.
            var jArray = Order.Get<JArray>("lines");

            if (jArray?.Count > 0)
                lines = jArray.ToList<object>().ToDictionaryList();

            return lines;
        }

        /// <summary>
        /// Print-label shortcut and barcode command: prints labels for the selected line only;
        /// errors become a dialog.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedLine != null)
                {
                    var lines = new List<IDictionary<string, object>> { SelectedLine };
                    await FastPrint(products: lines, quantity: quantity, layout: layout, printer: printer, printLineQuantity: printLineQuantity, printErpQuantity: printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Prints labels from copies of the given lines. Copies come from the line quantity or the
        /// receiving quantity when requested. The original lines' bxprinted counters rise by the
        /// copies, or by the quantity argument when there are none. Blank layout or printer use the
        /// routine defaults.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity, bool printErpQuantity)
        {
            if (String.IsNullOrWhiteSpace(layout))
                layout = configService.GetSetting(Routine, "DefaultLayout", true);

            if (String.IsNullOrWhiteSpace(printer))
                printer = configService.GetSetting(Routine, "DefaultPrinter", true);

            var labels = new List<IDictionary<string, object>>();

            foreach (var selectedProduct in products)
            {
                // Labels are new dictionaries, so the copies field is not added to the lines.
                var product = selectedProduct.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                // printLineQuantity wins over printErpQuantity.
                if (printLineQuantity)
                    product["copies"] = product.Get<int>("quantity");
                else if (printErpQuantity)
                    product["copies"] = product.Get<int>("receivingquantity");

                labels.Add(product);

                // A line with quantity 4 and printLineQuantity adds 4; with no copies the quantity
                // argument is added instead.
                var linePrintQuantity = product.Get<int>("copies") > 0 ? product.Get<int>("copies") : quantity;
                // The counter is kept on the line itself and saved with the next UpdateOrderFile.
                selectedProduct["bxprinted"] = selectedProduct.Get<int>("bxprinted") + linePrintQuantity;
            }

            // All labels go to the print service in one call.
            await printService.FastPrint(labels, quantity, layout, printer);
        }

        /// <summary>
        /// Prints labels for every line on the page; does nothing without lines.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Lines?.Count > 0)
                {
                    var lines = Lines.Select(l => l as IDictionary<string, object>).ToList();
                    await FastPrint(products: lines, quantity: quantity, layout: layout, printer: printer, printLineQuantity: printLineQuantity, printErpQuantity: printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Hands all lines to the unprinted-label service, which decides what to print, using the
        /// default layout and printer when none are given.
        /// </summary>
        public async void RunPrintUnprinted(int quantity = 1, string layout = "", string printer = "")
        {
            try
            {
                // Returns at once without lines.
                if (Lines?.Any() != true)
                    return;

                if (String.IsNullOrWhiteSpace(layout))
                    layout = configService.GetSetting(Routine, "DefaultLayout", true);

                if (String.IsNullOrWhiteSpace(printer))
                    printer = configService.GetSetting(Routine, "DefaultPrinter", true);

                var lines = Lines.Select(l => l as IDictionary<string, object>).ToList();
                await printUnprintedService.PrintUnprinted(lines, quantity, layout, printer);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Hardware key handler. It returns true for every key it handles and false otherwise, and
        /// also when handling throws. Action keys (print label, line status, F1 send, F9 config,
        /// Back) run at most once per 300 ms using LastKeyDown. Arrow keys are not throttled:
        /// up/down step one line without wrapping, while left/right jump to the previous or next
        /// incomplete line with wrap-around.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            var index = 0;

            try
            {
                // The label shortcut comes from the session, not from this routine's settings.
                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
                    // Key repeats within 300 ms are swallowed but still reported as handled.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunFastPrint();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == SelectLineStatusShortcut)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        if (LineStatusSelection)
                            SelectLineStatus(SelectedLine, true);

                        LastKeyDown = DateTime.Now;
                    }

                    return true;
                }
                else if (keyCode == KeyCode.DpadUp)
                {
                    // The index is fixed before the main-thread callback runs.
                    index = Lines.IndexOf(SelectedLine);
                    if (index > 0)
                        deviceService.RunOnMainThread(() => { ItemTapped(Lines[index - 1]); });
                    return true;
                }
                else if (keyCode == KeyCode.DpadDown)
                {
                    index = Lines.IndexOf(SelectedLine);
                    // At the last line nothing happens, and the key is still consumed.
                    if (Lines.Count > index + 1)
                        deviceService.RunOnMainThread(() => { ItemTapped(Lines[index + 1]); });
                    return true;
                }
                else if (keyCode == KeyCode.DpadLeft)
                {
                    // See GetPreviousIncompleteLineIndex for what counts as incomplete.
                    int previousIndex = GetPreviousIncompleteLineIndex();
                    if (previousIndex >= 0)
                        deviceService.RunOnMainThread(() => { ItemTapped(Lines[previousIndex]); });
                    return true;
                }
                else if (keyCode == KeyCode.DpadRight)
                {
                    int nextIndex = GetNextIncompleteLineIndex();
                    if (nextIndex >= 0)
                        deviceService.RunOnMainThread(() => { ItemTapped(Lines[nextIndex]); });
                    return true;
                }
                else if (keyCode == KeyCode.F1)
                {
                    // F1 sends only when the send button is enabled.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        if (SendButtonEnabled)
                            Send();

                        LastKeyDown = DateTime.Now;
                    }

                    return true;
                }
                else if (keyCode == KeyCode.F9)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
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

            // Unhandled keys and errors return false.
            return false;
        }

        /// <summary>
        /// Index of the previous line still to do, searching backwards and then wrapping from the
        /// end; the selected line itself is never returned. With JumpToRow "Untouched", to do means
        /// quantity 0 and not Confirmed, otherwise below receivingQuantity. With five lines, the
        /// second selected and the fourth and fifth open, the result is the fifth. Returns -1 when
        /// none qualifies.
        /// </summary>
        public int GetPreviousIncompleteLineIndex()
        {
            int selectedIndex = Lines.IndexOf(SelectedLine);

            // The JumpToRow compare ignores case.
            if (configService.GetSetting(Routine, "JumpToRow").EqualsIgnoreCase("Untouched", false))
            {
                for (int i = selectedIndex - 1; i >= 0; i--)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && !Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed", false))
                        return i;
                }
                // The wrap stops just after the selected line.
                for (int i = Lines.Count - 1; i > selectedIndex; i--)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && !Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed", false))
                        return i;
                }
            }
            else
            {
                // In the default mode a partly received line still counts as to do.
                for (int i = selectedIndex - 1; i >= 0; i--)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("receivingQuantity"))
                        return i;
                }
                for (int i = Lines.Count - 1; i > selectedIndex; i--)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("receivingQuantity"))
                        return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Forward twin of GetPreviousIncompleteLineIndex: searches after the selection, then wraps
        /// from the start up to just before it, with the same two meanings of "to do". Returns -1
        /// when none qualifies.
        /// </summary>
        public int GetNextIncompleteLineIndex()
        {
            int selectedIndex = Lines.IndexOf(SelectedLine);

            // Same JumpToRow switch as the backward search.
            if (configService.GetSetting(Routine, "JumpToRow").EqualsIgnoreCase("Untouched", false))
            {
                for (int i = selectedIndex + 1; i < Lines.Count; i++)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && !Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed", false))
                        return i;
                }
                // The wrap stops before the selected line.
                for (int i = 0; i < selectedIndex; i++)
                {
                    if (Lines[i].Get<double>("quantity") == 0 && !Lines[i].Get("bxstatus").EqualsIgnoreCase("Confirmed", false))
                        return i;
                }
            }
            else
            {
                for (int i = selectedIndex + 1; i < Lines.Count; i++)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("receivingQuantity"))
                        return i;
                }
                for (int i = 0; i < selectedIndex; i++)
                {
                    if (Lines[i].Get<double>("quantity") < Lines[i].Get<double>("receivingQuantity"))
                        return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Connects the shared key, scanner and barcode-command handlers to this page; each
        /// assignment replaces the previous handler. Errors are ignored.
        /// </summary>
        public override void Activate()
        {
            try
            {
                // Key events go to KeyDown, whose bool? result reports whether the key was
                // handled.
                KeyEventHandler.Instance.KeyDown = (KeyCode keyCode) => KeyDown(keyCode);
                ScannerService.Instance.Scanned = (scannerData) => OnScanned(scannerData);
                BarcodeCommandHandler.Instance.PrintLine = RunFastPrint;
                BarcodeCommandHandler.Instance.PrintAll = RunFastPrintAll;
                BarcodeCommandHandler.Instance.PrintUnprinted = RunPrintUnprinted;
                BarcodeCommandHandler.Instance.GoBack = () => GoBack();
            }
            catch { }
        }

        /// <summary>
        /// Sets the same handlers to null so this page no longer receives keys, scans or barcode
        /// commands. Errors are ignored.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.PrintLine = null;
                BarcodeCommandHandler.Instance.PrintAll = null;
                BarcodeCommandHandler.Instance.PrintUnprinted = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }
    }
}
