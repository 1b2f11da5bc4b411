/*
 * Drives a stock-count screen where scanned or typed products become counted lines. The lines live
 * in Items as observable dictionaries, and each one is mirrored by its pk to a temp table named
 * StockCountLine or Routine + "Line". A scan or search runs RunSearch, then SearchVisibleList or
 * Search, then CheckSearchResults, which adds a line (AddLine) or raises one (IncrementLine).
 * Batch products go through GetBatches, FilterBatches and the batch page. Pages opened from here
 * answer through parameter keys in OnNavigatingTo, using Scanned, ScannerData and CurrentProduct
 * saved beforehand. Send posts the lines and then rebuilds the table.
 */
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.AppModel;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using static PelleRix.Extensions;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Routine picks the config section and the table and file names, and it starts as
    /// "stockcount". Most public properties are bound by the page and call SetProperty so the view
    /// is notified. SelectedIndex and SelectedItem must point at the same line, because many
    /// methods write to Items[SelectedIndex] and then read SelectedItem, or the other way round.
    /// </summary>
    public class StockCountPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// The lines themselves are kept in tempRepository. stockCountRepository holds the
        /// downloaded StockCountProduct, StockCountUnit and StockCountBatch tables, and
        /// bxRepository supplies the Product, Unit and Batch tables when DedicatedProductDB is
        /// false.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IProductSearchService productSearchService;
        private readonly IDialogService dialogService;
        private readonly IBxRepository bxRepository;
        private readonly IApiCallManager apiCallManager;
        private readonly IFileService fileService;
        private readonly IDataService dataService;
        private readonly ITempRepository tempRepository;
        private readonly IStockCountRepository stockCountRepository;
        private readonly IKeyboardService keyboardService;
        private readonly IPrintService printService;
        /// <summary>
        /// Set by SearchUnits when a line was matched through a unit GTIN. GetIncrement reads it to
        /// convert the increment into the line's unit.
        /// </summary>
        public bool FoundUnit { get; set; }
        /// <summary>
        /// Index into Items of the line being edited. It raises no change notification, so it has
        /// to be set together with SelectedItem, as AddLine, IncrementLine and ItemTapped do.
        /// </summary>
        public int SelectedIndex { get; set; }
        /// <summary>
        /// Scanned and ScannerData keep the last search input while a list page is open. When the
        /// page returns selectedProduct or selectedLine, the increment is worked out from that
        /// original input.
        /// </summary>
        public bool Scanned { get; set; }
        public ScannerData ScannerData { get; set; }
        /// <summary>
        /// Product waiting for a batch or a location choice. On return, selectedBatch, addBatch and
        /// addLocationLine first add it as a new line. It is null when the batch page was opened
        /// for the selected line, so only that line is updated.
        /// </summary>
        public IDictionary<string, object> CurrentProduct { get; set; }
        /// <summary>
        /// These feature flags start from SetStandardConfig and are then overwritten by ApplyConfig
        /// from the routine's settings.
        /// </summary>
        public bool FilterOnWarehouse { get; set; }
        public bool FilterBatchesOnLockedLocationSetting { get; set; }
        public bool UseLocationAsBatchFilter { get; set; }
        public bool ValidateLocationSetting { get; set; }
        public bool UseLists { get; set; }
        public bool ShowList { get; set; }
        public bool CycleCount { get; set; }
        public bool AddProducts { get; set; }
        public bool AddLocations { get; set; }
        public bool AddLineToEnd { get; set; }
        public bool LineStatusSelection { get; set; }
        /// <summary>
        /// Passed to AddClientUI in AddClientUIToPage. ApplyConfig can replace it from the
        /// OverviewHeaderWidth setting.
        /// </summary>
        private double _overviewHeaderWidth = 50;
        public double OverviewHeaderWidth { get { return _overviewHeaderWidth; } set { SetProperty(ref _overviewHeaderWidth, value); } }
        private string _productno = "";
        public string Productno { get { return _productno; } set { SetProperty(ref _productno, value); } }
        private bool _showProductno = true;
        public bool ShowProductno { get { return _showProductno; } set { SetProperty(ref _showProductno, value); } }
        private string _productname = "";
        public string Productname { get { return _productname; } set { SetProperty(ref _productname, value); } }
        private bool _showProductname = true;
        public bool ShowProductname { get { return _showProductname; } set { SetProperty(ref _showProductname, value); } }
        private string _productInfo = "";
        public string ProductInfo { get { return _productInfo; } set { SetProperty(ref _productInfo, value); } }
        private bool _showProductInfo = false;
        public bool ShowProductInfo { get { return _showProductInfo; } set { SetProperty(ref _showProductInfo, value); } }
        private string _quantityHeader;
        public string QuantityHeader { get { return _quantityHeader; } set { SetProperty(ref _quantityHeader, value); } }
        private string _quantity = "";
        public string Quantity { get { return _quantity; } set { SetProperty(ref _quantity, value); } }
        private string _quantityPlaceholder;
        public string QuantityPlaceholder { get { return _quantityPlaceholder; } set { SetProperty(ref _quantityPlaceholder, value); } }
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
        private bool _units = true;
        public bool Units { get { return _units; } set { SetProperty(ref _units, value); } }
        private bool _unitSelectionEnabled;
        public bool UnitSelectionEnabled { get { return _unitSelectionEnabled; } set { SetProperty(ref _unitSelectionEnabled, value); } }
        private string _scanQuantityHeader;
        public string ScanQuantityHeader { get { return _scanQuantityHeader; } set { SetProperty(ref _scanQuantityHeader, value); } }
        private string _scanQuantity = "";
        public string ScanQuantity { get { return _scanQuantity; } set { SetProperty(ref _scanQuantity, value); } }
        private bool _showScanQuantitySelection;
        public bool ShowScanQuantitySelection { get { return _showScanQuantitySelection; } set { SetProperty(ref _showScanQuantitySelection, value); } }
        public string ScanQuantityMode { get; set; }
        public double ScanQuantityFactor { get; set; }
        private string _locationHeader;
        public string LocationHeader { get { return _locationHeader; } set { SetProperty(ref _locationHeader, value); } }
        private string _location = "";
        public string Location { get { return _location; } set { SetProperty(ref _location, value); } }
        private string _locationPlaceholder;
        public string LocationPlaceholder { get { return _locationPlaceholder; } set { SetProperty(ref _locationPlaceholder, value); } }
        private bool _showLocation = true;
        public bool ShowLocation { get { return _showLocation; } set { SetProperty(ref _showLocation, value); } }
        private bool _showLocationEntry = true;
        /// <summary>
        /// Entry and label for the location are kept mutually exclusive. Turning the entry on hides
        /// the label, but turning it off does not show the label.
        /// </summary>
        public bool ShowLocationEntry
        {
            get { return _showLocationEntry; }
            set
            {
                SetProperty(ref _showLocationEntry, value);

                if (value)
                {
                    ShowLocationLabel = false;
                }
            }
        }
        private bool _showLocationLabel;
        /// <summary>
        /// Showing the label also disables and hides the entry. That is why DisplayLocationField
        /// sets LocationEnabled back to true in its entry branch.
        /// </summary>
        public bool ShowLocationLabel
        {
            get { return _showLocationLabel; }
            set
            {
                SetProperty(ref _showLocationLabel, value);

                if (value)
                {
                    ShowLocationEntry = LocationEnabled = false;
                }
            }
        }
        private bool _locationEnabled = true;
        public bool LocationEnabled { get { return _locationEnabled; } set { SetProperty(ref _locationEnabled, value); } }
        private string _locationLockIcon = "fas-lock-open";
        public string LocationLockIcon { get { return _locationLockIcon; } set { SetProperty(ref _locationLockIcon, value); } }
        private bool _locationLocked;
        /// <summary>
        /// Changing the flag only swaps the lock icon. The lock file is written or deleted by
        /// LocationLock, UpdateLockedLocation and the selectedWarehouse return.
        /// </summary>
        public bool LocationLocked { get { return _locationLocked; } set { SetProperty(ref _locationLocked, value); LocationLockIcon = value ? "fas-lock" : "fas-lock-open"; } }
        private bool _showLocationLock = true;
        public bool ShowLocationLock { get { return _showLocationLock; } set { SetProperty(ref _showLocationLock, value); } }
        private bool _forceLocationSelection;
        /// <summary>
        /// ApplyConfig sets this to true for the setting values "true" and "always".
        /// ForceLocationSelectionAlways is true for "always" alone, and it adds the location check
        /// for a single result in SingleProductFound.
        /// </summary>
        public bool ForceLocationSelection { get { return _forceLocationSelection; } set { SetProperty(ref _forceLocationSelection, value); } }
        private bool _forceLocationSelectionAlways;
        public bool ForceLocationSelectionAlways { get { return _forceLocationSelectionAlways; } set { SetProperty(ref _forceLocationSelectionAlways, value); } }
        private bool _forceLocationSelectionSound;
        public bool ForceLocationSelectionSound { get { return _forceLocationSelectionSound; } set { SetProperty(ref _forceLocationSelectionSound, value); } }
        private bool _unfocusLocation;
        public bool UnfocusLocation { get { return _unfocusLocation; } set { SetProperty(ref _unfocusLocation, value); } }
        private bool _LocationFocused;
        public bool LocationFocused { get { return _LocationFocused; } set { SetProperty(ref _LocationFocused, value); } }
        private bool _showLocationSelection;
        public bool ShowLocationSelection { get { return _showLocationSelection; } set { SetProperty(ref _showLocationSelection, value); } }
        private bool _locationSelectionEnabled;
        public bool LocationSelectionEnabled { get { return _locationSelectionEnabled; } set { SetProperty(ref _locationSelectionEnabled, value); } }
        private string _batchnoHeader;
        public string BatchnoHeader { get { return _batchnoHeader; } set { SetProperty(ref _batchnoHeader, value); } }
        private string _batchno = "";
        public string Batchno { get { return _batchno; } set { SetProperty(ref _batchno, value); } }
        private bool _showBatchnoLabel;
        /// <summary>
        /// Batch number label and entry exclude each other. Setting either one to true clears the
        /// other, while setting both to false leaves both hidden.
        /// </summary>
        public bool ShowBatchnoLabel
        {
            get { return _showBatchnoLabel; }
            set
            {
                SetProperty(ref _showBatchnoLabel, value);

                if (value)
                {
                    ShowBatchnoEntry = false;
                }
            }
        }
        private bool _showBatchnoEntry;
        public bool ShowBatchnoEntry
        {
            get { return _showBatchnoEntry; }
            set
            {
                SetProperty(ref _showBatchnoEntry, value);

                if (value)
                {
                    ShowBatchnoLabel = false;
                }
            }
        }
        private bool _showBatchnoSetting;
        /// <summary>
        /// Routine setting that allows the batch number entry to be shown at all.
        /// DisplayBatchnoField combines it with the per-line showBatchno setting.
        /// </summary>
        public bool ShowBatchnoSetting { get { return _showBatchnoSetting; } set { SetProperty(ref _showBatchnoSetting, value); } }
        private string _expiryDateHeader = "";
        public string ExpiryDateHeader { get { return _expiryDateHeader; } set { SetProperty(ref _expiryDateHeader, value); } }
        private DateTime? _expiryDate;
        public DateTime? ExpiryDate { get { return _expiryDate; } set { SetProperty(ref _expiryDate, value); } }
        private bool _showExpiryDate;
        /// <summary>
        /// Editable expiry date picker and read-only label exclude each other in the same way as
        /// the batch number fields.
        /// </summary>
        public bool ShowExpiryDate
        {
            get { return _showExpiryDate; }
            set
            {
                SetProperty(ref _showExpiryDate, value);

                if (value)
                {
                    ShowExpiryDateLabel = false;
                }
            }
        }
        private bool _showExpiryDateLabel;
        public bool ShowExpiryDateLabel
        {
            get { return _showExpiryDateLabel; }
            set
            {
                SetProperty(ref _showExpiryDateLabel, value);

                if (value)
                {
                    ShowExpiryDate = false;
                }
            }
        }
        private bool _showExpiryDateSetting;
        public bool ShowExpiryDateSetting { get { return _showExpiryDateSetting; } set { SetProperty(ref _showExpiryDateSetting, value); } }
        private bool _expiryDateEnabled;
        public bool ExpiryDateEnabled { get { return _expiryDateEnabled; } set { SetProperty(ref _expiryDateEnabled, value); } }
        private string _datePickerFormat = "yyyy-MM-dd";
        /// <summary>
        /// Format string for the expiry date picker. ApplyConfig overrides it from the system
        /// setting DatePickerFormat when that is not blank.
        /// </summary>
        public string DatePickerFormat { get { return _datePickerFormat; } set { SetProperty(ref _datePickerFormat, value); } }
        private string _searchBarPlaceholder;
        public string SearchBarPlaceholder { get { return _searchBarPlaceholder; } set { SetProperty(ref _searchBarPlaceholder, value); } }
        private string _searchText = "";
        public string SearchText { get { return _searchText; } set { SetProperty(ref _searchText, value); } }
        private string _productSearchMethod;
        public string ProductSearchMethod { get { return _productSearchMethod; } set { SetProperty(ref _productSearchMethod, value); } }
        private bool _searchFocused;
        public bool SearchFocused { get { return _searchFocused; } set { SetProperty(ref _searchFocused, value); } }
        private int _searchLimit = 100;
        /// <summary>
        /// Row limit passed to product and unit searches. ApplyConfig resets it to 100 and then
        /// takes the SearchLimit setting when that parses as an int.
        /// </summary>
        public int SearchLimit { get { return _searchLimit; } set { SetProperty(ref _searchLimit, value); } }
        /// <summary>
        /// Column widths of the line list. These defaults match the ones SetStandardConfig sets
        /// again, and ApplyConfig may replace each one from a setting.
        /// </summary>
        private GridLength _locationColumnWidth = 0d.GetGridLength();
        public GridLength LocationColumnWidth { get { return _locationColumnWidth; } set { SetProperty(ref _locationColumnWidth, value); } }
        private string _locationColumnHeader;
        public string LocationColumnHeader { get { return _locationColumnHeader; } set { SetProperty(ref _locationColumnHeader, value); } }
        private GridLength _productnoColumnWidth = 15d.GetGridLength();
        public GridLength ProductnoColumnWidth { get { return _productnoColumnWidth; } set { SetProperty(ref _productnoColumnWidth, value); } }
        private string _productnoColumnHeader;
        public string ProductnoColumnHeader { get { return _productnoColumnHeader; } set { SetProperty(ref _productnoColumnHeader, value); } }
        private GridLength _productnameColumnWidth = 50d.GetGridLength();
        public GridLength ProductnameColumnWidth { get { return _productnameColumnWidth; } set { SetProperty(ref _productnameColumnWidth, value); } }
        private string _productnameColumnHeader;
        public string ProductnameColumnHeader { get { return _productnameColumnHeader; } set { SetProperty(ref _productnameColumnHeader, value); } }
        private GridLength _batchnoColumnWidth = 0d.GetGridLength();
        public GridLength BatchnoColumnWidth { get { return _batchnoColumnWidth; } set { SetProperty(ref _batchnoColumnWidth, value); } }
        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader { get { return _batchnoColumnHeader; } set { SetProperty(ref _batchnoColumnHeader, value); } }
        private GridLength _quantityColumnWidth = 10d.GetGridLength();
        public GridLength QuantityColumnWidth { get { return _quantityColumnWidth; } set { SetProperty(ref _quantityColumnWidth, value); } }
        private string _quantityColumnHeader;
        public string QuantityColumnHeader { get { return _quantityColumnHeader; } set { SetProperty(ref _quantityColumnHeader, value); } }
        private GridLength _unitColumnWidth = 10d.GetGridLength();
        public GridLength UnitColumnWidth { get { return _unitColumnWidth; } set { SetProperty(ref _unitColumnWidth, value); } }
        private string _unitColumnHeader;
        public string UnitColumnHeader { get { return _unitColumnHeader; } set { SetProperty(ref _unitColumnHeader, value); } }
        private ObservableDictionary<string, object> _selectedItem;
        /// <summary>
        /// The setter enables printing whenever a line is selected. Clearing the selection disables
        /// delete and unit selection, and keeps location selection only when the location is locked
        /// and ShowLocationSelection is on. The setter does not change SelectedIndex.
        /// </summary>
        public ObservableDictionary<string, object> SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                SetProperty(ref _selectedItem, value);

                PrintLineEnabled = value != null;

                if (value == null)
                {
                    DeleteLineEnabled = UnitSelectionEnabled = false;
                    LocationSelectionEnabled = ShowLocationSelection && LocationLocked;
                }
            }
        }
        private ObservableCollection<ObservableDictionary<string, object>> _items = new();
        /// <summary>
        /// Open and ResetStockCount replace the whole collection. Other methods add, insert or
        /// remove lines in place, so the bound list updates without being rebound.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set
            {
                SetProperty(ref _items, value);
            }
        }
        private string _backButtonText;
        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
        private bool _showBackButton = true;
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }
        private string _deleteLineButtonText;
        public string DeleteLineButtonText { get { return _deleteLineButtonText; } set { SetProperty(ref _deleteLineButtonText, value); } }
        private bool _showDeleteLineButton = true;
        public bool ShowDeleteLineButton { get { return _showDeleteLineButton; } set { SetProperty(ref _showDeleteLineButton, value); } }
        private bool _deleteLineEnabled;
        /// <summary>
        /// Keeps the button color in step with the flag: one color when enabled, another when
        /// disabled. The DeleteLineCommand CanExecute delegate reads the same flag.
        /// </summary>
        public bool DeleteLineEnabled
        {
            get { return _deleteLineEnabled; }
            set
            {
                SetProperty(ref _deleteLineEnabled, value);
                DeleteLineButtonColor = value ? Color.FromHex("#1A237E") : Color.FromHex("#D2D3D6");
            }
        }
        private Color _deleteLineButtonColor = Color.FromHex("1A237E");
        public Color DeleteLineButtonColor { get { return _deleteLineButtonColor; } set { SetProperty(ref _deleteLineButtonColor, value); } }
        private string _moreButtonText;
        public string MoreButtonText { get { return _moreButtonText; } set { SetProperty(ref _moreButtonText, value); } }
        private bool _showMoreButton = true;
        public bool ShowMoreButton { get { return _showMoreButton; } set { SetProperty(ref _showMoreButton, value); } }
        private string _printLineButtonText;
        public string PrintLineButtonText { get { return _printLineButtonText; } set { SetProperty(ref _printLineButtonText, value); } }
        private bool _showPrintLineButton = true;
        public bool ShowPrintLineButton { get { return _showPrintLineButton; } set { SetProperty(ref _showPrintLineButton, value); } }
        private bool _printLineEnabled;
        public bool PrintLineEnabled
        {
            get { return _printLineEnabled; }
            set
            {
                SetProperty(ref _printLineEnabled, value);
                PrintLineButtonColor = value ? Color.FromHex("#1A237E") : Color.FromHex("#D2D3D6");
            }
        }
        private Color _printLineButtonColor = Color.FromHex("1A237E");
        public Color PrintLineButtonColor { get { return _printLineButtonColor; } set { SetProperty(ref _printLineButtonColor, value); } }
        private string _batchButtonText;
        public string BatchButtonText { get { return _batchButtonText; } set { SetProperty(ref _batchButtonText, value); } }
        private bool _showBatchButton;
        public bool ShowBatchButton { get { return _showBatchButton; } set { SetProperty(ref _showBatchButton, value); } }
        private string _sendButtonText;
        public string SendButtonText { get { return _sendButtonText; } set { SetProperty(ref _sendButtonText, value); } }
        private bool _showSendButton = true;
        public bool ShowSendButton { get { return _showSendButton; } set { SetProperty(ref _showSendButton, value); } }
        private bool _sendButtonEnabled;
        /// <summary>
        /// Besides enabling the command, this flag is the guard in AllowSend. It is cleared before
        /// a send starts and set again when the send is cancelled or fails, so a second send cannot
        /// start while one is running.
        /// </summary>
        public bool SendButtonEnabled
        {
            get { return _sendButtonEnabled; }
            set
            {
                SetProperty(ref _sendButtonEnabled, value);
                SendButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }
        private Color _sendButtonColor = Color.FromHex("D2D3D6");
        public Color SendButtonColor { get { return _sendButtonColor; } set { SetProperty(ref _sendButtonColor, value); } }
        /// <summary>
        /// When true, products, units and batches come from the stock-count tables in
        /// stockCountRepository. When false they come from bxRepository.
        /// </summary>
        public bool DedicatedProductDB { get; set; } = true;
        /// <summary>
        /// Location of the last line that was added or relocated. New products, single-result
        /// location checks and CheckSearchResultsByLocation reuse it.
        /// </summary>
        public string PrevLocation { get; set; } = "";
        /// <summary>
        /// Maximum number of batch rows requested by GetBatches, from the BatchLimit setting.
        /// </summary>
        public int BatchLimit { get; set; } = 1000;
        /// <summary>
        /// Key that opens line-status selection in KeyDown, default F5. ApplyConfig parses the
        /// setting case-insensitively into a KeyCode.
        /// </summary>
        public KeyCode SelectLineStatusShortcut { get; set; } = KeyCode.F5;

        /// <summary>
        /// Most services go to the base class as well. This class keeps its own copies for direct
        /// use.
        /// </summary>
        public StockCountPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IProductSearchService productSearchService,
            IDialogService dialogService,
            IBxRepository bxRepository,
            IApiCallManager apiCallManager,
            IFileService fileService,
            IDataService dataService,
            ITempRepository tempRepository,
            IStockCountRepository stockCountRepository,
            IKeyboardService keyboardService,
            IPrintService printService,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService,
                  translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.productSearchService = productSearchService;
            this.dialogService = dialogService;
            this.bxRepository = bxRepository;
            this.apiCallManager = apiCallManager;
            this.fileService = fileService;
            this.dataService = dataService;
            this.tempRepository = tempRepository;
            this.stockCountRepository = stockCountRepository;
            this.keyboardService = keyboardService;
            this.printService = printService;

            // Routine decides the config section and the names "StockCountLine",
            // "StockCountLockedLocation.json" and so on. OnNavigatingTo may switch it to the
            // session's current routine before the config is applied.
            Routine = "stockcount";
            Screen = "stockcount";
        }

        /// <summary>
        /// Each command property builds a new command object whenever it is read. The CanExecute
        /// lambdas read the matching *Enabled flag when they are evaluated.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        /// <summary>
        /// The delete confirmation is awaited inside the command, and the deletion itself is then
        /// run on the main thread.
        /// </summary>
        public BxCommand DeleteLineCommand => new BxCommand(timeService, async () => await RunDeleteLine(), () => DeleteLineEnabled);

        public BxCommand MoreCommand => new BxCommand(timeService, RunMore);

        public BxCommand PrintLineCommand => new BxCommand(timeService, PrintLine, () => PrintLineEnabled);

        public BxCommand SendCommand => new BxCommand(timeService, Send, () => SendButtonEnabled);

        /// <summary>
        /// Tap and long press share ItemTapped. The long-press flag also opens line-status
        /// selection when LineStatusSelection is on.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand =>
            new DelegateCommand<ObservableDictionary<string, object>>((item) => ItemTapped(item));

        public DelegateCommand<ObservableDictionary<string, object>> ItemLongPressedCommand =>
            new DelegateCommand<ObservableDictionary<string, object>>((item) => ItemTapped(item, true));

        public BxCommand SelectUnitCommand => new BxCommand(timeService, SelectUnit, () => UnitSelectionEnabled);

        /// <summary>
        /// Typed searches pass scanned = false. This lets SearchLines fall back to substring
        /// matching and lets the product search run in its non-scan mode.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService,
            () => RunSearch(new ScannerData { GTIN = SearchText }, false));

        /// <summary>
        /// The bool argument tells whether editing ended with the Enter key (completed). Only then
        /// is focus moved on to the next field.
        /// </summary>
        public DelegateCommand<bool?> QuantityUnfocusedCommand => new DelegateCommand<bool?>((completed) => QuantityUnfocused(completed));

        /// <summary>
        /// The bound Location text is validated as if the user had typed it, with focusOnError true
        /// so the field can take focus again after an error.
        /// </summary>
        public DelegateCommand<bool?> LocationUnfocusedCommand => new DelegateCommand<bool?>((completed) => LocationUnfocused(Location, true, completed));

        public BxCommand LocationLockCommand => new BxCommand(timeService, LocationLock);

        public BxCommand SelectLocationCommand => new BxCommand(timeService, SelectLocation, () => LocationSelectionEnabled);

        public BxCommand BatchCommand => new BxCommand(timeService, () => RunBatch());

        public BxCommand SelectScanQuantityCommand => new BxCommand(timeService, RunSelectScanQuantity);

        public DelegateCommand ExpiryDateUnfocusedCommand => new DelegateCommand(ExpiryDateUnfocused);

        public DelegateCommand BatchnoUnfocusedCommand => new DelegateCommand(BatchnoUnfocused);

        /// <summary>
        /// Copies the batch number entry into the selected line and persists it. An out-of-range
        /// SelectedIndex throws here and is reported in the error dialog.
        /// </summary>
        private void BatchnoUnfocused()
        {
            try
            {
                Items[SelectedIndex]["batchno"] = Batchno;
                UpdateDatabase(Items[SelectedIndex]);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Skipped while IsNavigating is true, because unfocus events can fire as the page is left.
        /// OnNavigatedTo clears that flag. Dates are stored in the sortable "s" form
        /// yyyy-MM-ddTHH:mm:ss, or null when the picker is cleared.
        /// </summary>
        private void ExpiryDateUnfocused()
        {
            try
            {
                if (IsNavigating)
                {
                    return;
                }

                Items[SelectedIndex]["expirydate"] = ExpiryDate?.ToString("s");
                UpdateDatabase(Items[SelectedIndex]);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Sets the busy indicator on the calling thread, then runs the navigation on a worker
        /// thread. SelectScanQuantity clears the indicator on the main thread when it finishes.
        /// </summary>
        private void RunSelectScanQuantity()
        {
            IsBusy = true;
            Task.Run(SelectScanQuantity);
        }

        /// <summary>
        /// Opens the scan quantity page without the remaining-quantity display. That page's answer
        /// comes back as scanQuantitySelected, which makes OnNavigatingTo re-read the scan quantity
        /// file.
        /// </summary>
        public void SelectScanQuantity()
        {
            try
            {
                Task.Delay(100);

                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("showQuantityRemaining", false);

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ScanQuantitySelectionPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Commits an edited location. With a lock, the value goes to the lock file. Without a
        /// lock, the selected line is updated after optional validation. On any rejection the entry
        /// reverts to the line's stored location, and it is refocused only when focusOnError is set
        /// and completed is true.
        /// </summary>
        public async void LocationUnfocused(string location, bool focusOnError, bool? completed = null)
        {
            try
            {
                // While locked, the typed location replaces the lock instead of changing a line.
                if (LocationLocked)
                {
                    UpdateLockedLocation(location, focusOnError, completed ?? false);
                    return;
                }

                if (SelectedItem != null)
                {
                    // An empty location is rejected only when location validation is on. Without
                    // validation, blank differs from a filled line location and is saved like any
                    // other change.
                    if (string.IsNullOrWhiteSpace(location) && ValidateLocationSetting)
                    {
                        await dialogService.DisplayAlert(Text("Error"), Text("Location cannot be empty"), Text("OK"), configService.GetSetting("system", "sounds") != "false");

                        Location = SelectedItem.Get("location");

                        // The non-short-circuit & still gives a plain AND of two bools. Focus
                        // returns to the field only if it is shown and enabled and editing ended
                        // with Enter.
                        if ((focusOnError && ShowLocation && LocationEnabled) & (completed ?? false))
                        {
                            deviceService.RunOnMainThread(() => LocationFocused = true);
                        }

                        return;
                    }
                    else if (location != SelectedItem.Get("location"))
                    {
                        string locationId = null;

                        if (ValidateLocationSetting)
                        {
                            // Validation uses the line's own warehouse and product. The returned
                            // row supplies the stored spelling of the location and its id.
                            IDictionary<string, object> locationDict = ValidateLocation(SelectedItem.Get("warehouse"), location, SelectedItem.Get("productno"));

                            if (string.IsNullOrWhiteSpace(locationDict?.Get("location")))
                            {
                                await dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + location + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");

                                Location = SelectedItem.Get("location");

                                if ((focusOnError && ShowLocation && LocationEnabled) & (completed ?? false))
                                {
                                    deviceService.RunOnMainThread(() => LocationFocused = true);
                                }

                                return;
                            }

                            // Uses the location as stored in the validated row, so a typed "a-01"
                            // is saved with the stored casing, for example "A-01".
                            location = locationDict.Get("location");
                            var locationValidationType = configService.GetSetting(Routine, "ValidateLocationType");
                            var locationType = locationDict.Get("locationtype");
                            // For setting values "warning" and "true", ValidateLocationType is
                            // asked about the location's type. A false answer sets the flag to
                            // true, and the next block then reverts the entry. Any other setting
                            // value leaves the flag false and skips the type check.
                            bool validLocationType = locationValidationType == "warning" || locationValidationType == "true";

                            if (validLocationType)
                            {
                                validLocationType = !await ValidateLocationType(SelectedItem, location, locationType, locationValidationType);
                            }

                            if (validLocationType)
                            {
                                Location = SelectedItem.Get("location");

                                if ((focusOnError && ShowLocation && LocationEnabled) & (completed ?? false))
                                {
                                    deviceService.RunOnMainThread(() => LocationFocused = true);
                                }

                                return;
                            }

                            // The location id is known only after validation. Without validation,
                            // UpdateLocation receives null and the line's locationid is left as it
                            // was.
                            locationId = locationDict.Get("locationid");
                        }

                        UpdateLocation(location, locationId);
                    }
                }

                // After Enter on a device with a hardware keyboard, focus goes to the search field
                // for the next scan.
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() => SearchFocused = true);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Validates the new lock against the warehouse in the LocationValidationWarehouse setting,
        /// without a product. A blank location skips validation and is written as the lock as it
        /// is. An invalid one reverts the entry to the current lock, or to "" when no lock file can
        /// be read.
        /// </summary>
        private void UpdateLockedLocation(string location, bool focusOnError, bool completed)
        {
            if (ValidateLocationSetting && !string.IsNullOrWhiteSpace(location))
            {
                var warehouse = configService.GetSetting(Routine, "LocationValidationWarehouse");

                var locationDict = ValidateLocation(warehouse, location);

                if (string.IsNullOrWhiteSpace(locationDict?.Get("location")))
                {
                    dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + location + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");

                    Location = GetLockedLocation() ?? "";

                    if ((focusOnError && ShowLocation && LocationEnabled) & completed)
                    {
                        deviceService.RunOnMainThread(() => LocationFocused = true);
                    }

                    return;
                }

                location = locationDict.Get("location");
            }

            Location = location;

            WriteLockedLocationFile(location);

            if (completed && CurrentSession.Instance.HardwareKeyboard)
            {
                deviceService.RunOnMainThread(() => SearchFocused = true);
            }
        }

        private void WriteLockedLocationFile(string location)
        {
            // The routine "stockCount", in any casing, uses the fixed name
            // "StockCountLockedLocation.json". Any other routine prefixes its name, so "inventory"
            // becomes "inventoryLockedLocation.json". GetLockedLocation and LocationLock build the
            // same name and read this file.
            string fileName = Routine.EqualsIgnoreCase("stockCount") ? "StockCountLockedLocation.json" : Routine + "LockedLocation.json";

            fileService.WriteFile(fileName, JsonConvert.SerializeObject(new Dictionary<string, object> { { "location", location } }));
        }

        /// <summary>
        /// With forced location selection, a StockCountProduct row for this product at the new
        /// location takes priority: UpdateWithLocation copies its expected quantity, import id and
        /// warehouse. Otherwise only the location, and the id when one is given, is written to the
        /// selected line.
        /// </summary>
        public void UpdateLocation(string location, string locationId = null)
        {
            if (ForceLocationSelection)
            {
                var products = FindProductsByLocation(location);

                if (products.Count > 0)
                {
                    UpdateWithLocation(products[0]);
                    return;
                }
            }

            // The chained assignment writes the same value to the line, the overview field and
            // PrevLocation, so the next new product defaults to this location.
            Items[SelectedIndex]["location"] = Location = PrevLocation = location;

            if (!string.IsNullOrWhiteSpace(locationId))
            {
                Items[SelectedIndex]["locationid"] = locationId;
            }

            UpdateDatabase(Items[SelectedIndex]);
        }

        /// <summary>
        /// Entry point for the BATCH button, where every argument is null. It sets the busy
        /// indicator and moves the navigation to a worker thread.
        /// </summary>
        private void RunBatch(IDictionary<string, object> product = null, ScannerData scannerData = null, List<IDictionary<string, object>> batches = null, List<IDictionary<string, object>> filteredBatches = null)
        {
            IsBusy = true;

            Task.Run(() => NavigateToBatchPage(product, scannerData, batches, filteredBatches));
        }

        /// <summary>
        /// Runs on a worker thread; the short wait comes before navigating. The page gets the
        /// product (or the selected line), all lines and any preloaded batch lists. Setting
        /// CurrentProduct decides what happens on return: a non-null product is added as a new line
        /// when a batch is picked.
        /// </summary>
        public void NavigateToBatchPage(IDictionary<string, object> product = null, ScannerData scannerData = null, List<IDictionary<string, object>> batches = null, List<IDictionary<string, object>> filteredBatches = null)
        {
            try
            {
                Task.Delay(100).Wait();

                CurrentProduct = product;

                NavigationParameters parameters = new NavigationParameters();
                // The batch page receives the product being added, or the selected line when none
                // is given.
                parameters.Add("product", product ?? SelectedItem);
                parameters.Add("lines", Items);

                // Batch lists are passed on only when some were found. Otherwise the batch page
                // works without them.
                if (batches?.Count > 0)
                {
                    parameters.Add("batches", batches);
                    parameters.Add("filteredBatches", filteredBatches);
                }

                // Products that use serial numbers prefer the scanned serial number and fall back
                // to the batch number; others do the reverse. A scan with Batchno "B7" and
                // Serialno "S9" passes "S9" for a serial product and "B7" otherwise.
                string batchno = GetUseSerialnoString(product ?? SelectedItem) == "1" ? scannerData?.Serialno ?? scannerData?.Batchno : scannerData?.Batchno ?? scannerData?.Serialno;
                if (!string.IsNullOrWhiteSpace(batchno))
                {
                    parameters.Add("batchno", batchno);
                }

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountBatchPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Handles a batch number that does not exist yet. The selected line is first marked new,
        /// with expected quantity 0 and no import id. The batch number, plus a fresh GUID batchid
        /// when AddBatchidOnNewBatch is "true", is then applied through UpdateWithBatch with
        /// updateWarehouse false, so the line keeps its warehouse.
        /// </summary>
        public void AddBatchno(string batchno, ScannerData scannerData)
        {
            var batch = new Dictionary<string, object> { { "batchno", batchno } };

            if (configService.GetSetting(Routine, "AddBatchidOnNewBatch") == "true")
            {
                batch["batchid"] = Guid.NewGuid().ToString();
            }

            SetNewLineProperties(Items[SelectedIndex]);

            UpdateWithBatch(batch, scannerData, false);
        }

        /// <summary>
        /// Completes a location picked for CurrentProduct, which ShowLocationList must have set.
        /// The product is marked new at that location with quantity 1 and added as a line.
        /// </summary>
        public void AddLocationLine(string location, string locationId = "")
        {
            UpdateWithNewLocation(CurrentProduct, location, locationId);

            CurrentProduct["quantity"] = 1;

            AddLine(CurrentProduct);
        }

        /// <summary>
        /// Builds the text shown when no batch matches. Example: product P1, scanned batch B7, and
        /// a locked location A-01 with location filtering on gives roughly "Could not find batch
        /// with productno: P1, Batchno: B7, Location: A-01", with the labels translated.
        /// </summary>
        public string GetBatchNotFoundMessage(ScannerData scannerData, IDictionary<string, object> product)
        {
            StringBuilder message = new(Text("Could not find batch with productno") + ": " + product.Get("productno"));

            // The batch part is added only if the product uses batch numbers, and the serial part
            // only if it uses serial numbers, so values that did not take part in filtering are
            // left out.
            if (!string.IsNullOrWhiteSpace(scannerData?.Batchno) && GetUseBatchnoString(product) == "1")
            {
                message.Append(", " + Text("Batchno") + ": " + scannerData.Batchno);
            }
            if (!string.IsNullOrWhiteSpace(scannerData?.Serialno) && GetUseSerialnoString(product) == "1")
            {
                message.Append(", " + Text("serialno") + ": " + scannerData.Serialno);
            }
            if (scannerData?.Extra?.Count > 0)
            {
                foreach (var kvp in scannerData.Extra)
                {
                    if (!string.IsNullOrWhiteSpace(kvp.Value?.ToString()))
                    {
                        message.Append(", " + Text(kvp.Key) + ": " + kvp.Value?.ToString());
                    }
                }
            }
            // The locked location is added only when FilterBatches would have filtered on it.
            if (FilterBatchesOnLockedLocationSetting || UseLocationAsBatchFilter)
            {
                var location = GetLockedLocation();

                if (location != null)
                {
                    message.Append(", " + Text("Location") + ": " + location);
                }
            }

            return message.ToString();
        }

        /// <summary>
        /// A product flagged "new" was not part of the downloaded count, so its batches are looked
        /// up in the general tables even when DedicatedProductDB is true.
        /// </summary>
        public Task<List<IDictionary<string, object>>> GetBatches(IDictionary<string, object> product)
        {
            var dedicatedProductDb = !product.Get("bxStatus").EqualsIgnoreCase("new") && DedicatedProductDB;
            return GetBatches("productno", product.Get("productno"), dedicatedProductDb);
        }

        /// <summary>
        /// Four sources: the general Batch table or the batches API for the general data, and the
        /// StockCountBatch table or the stockcountbatches API for count data. The DownloadBatches
        /// setting of the products section or of the routine decides between the local table and
        /// the API call. Both are capped at BatchLimit rows.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetBatches(string filterKey, string filterValue, bool dedicatedProductDb)
        {
            List<IDictionary<string, object>> batches;

            if (!dedicatedProductDb)
            {
                if (configService.GetSetting("products", "DownloadBatches") == "true")
                {
                    batches = bxRepository.GetSearchItems("Batch", filterKey, filterValue, true, true, BatchLimit, true);
                }
                else
                {
                    batches = await apiCallManager.GetItems("batches", "1.0", BatchLimit, filterKey, filterValue, true, true);
                }
            }
            else if (configService.GetSetting(Routine, "DownloadBatches") == "true")
            {
                batches = stockCountRepository.GetSearchItems("StockCountBatch", filterKey, filterValue, true, true, BatchLimit, true);
            }
            else
            {
                batches = await apiCallManager.GetItems("stockcountbatches", "1.0", BatchLimit, filterKey, filterValue, true, true);
            }

            return batches;
        }

        /// <summary>
        /// Narrows the batches for a scan in this order: locked location (when enabled), then batch
        /// or serial number, then each Extra field. A null input gives an empty list. The function
        /// returns early as soon as a step leaves nothing, so later filters never run on an empty
        /// list.
        /// </summary>
        public List<IDictionary<string, object>> FilterBatches(List<IDictionary<string, object>> batches, ScannerData scannerData, IDictionary<string, object> product)
        {
            if (batches == null)
            {
                return new List<IDictionary<string, object>>();
            }

            if (FilterBatchesOnLockedLocationSetting || UseLocationAsBatchFilter)
            {
                batches = FilterBatchesOnLockedLocation(batches);
            }

            var useSerialno = GetUseSerialnoString(product) == "1";
            // Same preference as in NavigateToBatchPage: serial number first for serial products,
            // batch number first otherwise. When the scan carries neither, the step is skipped and
            // all batches remain.
            var batchno = !useSerialno ? scannerData?.Batchno ?? scannerData?.Serialno : scannerData?.Serialno ?? scannerData?.Batchno;

            if (!string.IsNullOrWhiteSpace(batchno))
            {
                batches = batches.Where(b => b.Get("batchno").EqualsIgnoreCase(batchno)).ToList();

                if (batches.Count == 0)
                {
                    return batches;
                }
            }

            if (scannerData?.Extra?.Count > 0)
            {
                foreach (var kvp in scannerData.Extra)
                {
                    // Every Extra key must match the batch field of the same name, compared
                    // case-insensitively. ToList evaluates the filter inside the loop, so each
                    // pass works on the result of the previous one.
                    batches = batches.Where(b => b.Get(kvp.Key).EqualsIgnoreCase(kvp.Value?.ToString())).ToList();

                    if (batches.Count == 0)
                    {
                        return batches;
                    }
                }
            }

            return batches;
        }

        /// <summary>
        /// Keeps only batches at the locked location. When no lock is set, or the lock is blank,
        /// the list is returned unchanged.
        /// </summary>
        public List<IDictionary<string, object>> FilterBatchesOnLockedLocation(List<IDictionary<string, object>> batches)
        {
            if (batches == null || batches.Count == 0)
            {
                return batches;
            }

            var lockedLocation = GetLockedLocation();

            if (!string.IsNullOrWhiteSpace(lockedLocation))
            {
                batches = batches.Where(b => b.Get("location").EqualsIgnoreCase(lockedLocation)).ToList();
            }

            return batches;
        }

        /// <summary>
        /// Opens a location picker. With a lock, the choice replaces the lock. For new lines, or
        /// without forced selection, any location of the line's warehouse can be chosen. Otherwise
        /// only StockCountProduct rows of this product with a non-blank location are offered, and
        /// having none raises "No locations found".
        /// </summary>
        private void SelectLocation()
        {
            try
            {
                // Closes the keyboard and unfocuses the entry first so the picker is not covered.
                // Errors from this step are ignored.
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        UnfocusLocation = true;
                        keyboardService.HideKeyboard();
                    }
                    catch
                    {
                    }
                });

                if (LocationLocked)
                {
                    var warehouse = configService.GetSetting(Routine, "LocationValidationWarehouse");
                    RunSelectLocation("selectedLockedLocation", warehouse);
                }
                else if (SelectedItem.Get("bxStatus") == "new" || !ForceLocationSelection)
                {
                    RunSelectLocation("selectedProductLocation", SelectedItem.Get("warehouse"));
                }
                else
                {
                    var locationItems = stockCountRepository.GetSearchItems("StockCountProduct", "productno",
                        SelectedItem.Get("productno"), false, true, 100, true);

                    locationItems = locationItems.Where(i => !string.IsNullOrWhiteSpace(i.Get("location"))).ToList();

                    if (locationItems.Count == 0)
                    {
                        throw new BxException("No locations found");
                    }

                    ShowLocationList(locationItems, SelectedItem, "selectedLocation", false);
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Looks up StockCountProduct rows for the selected product at the scanned location. No
        /// rows leads to adding a new location or an error, one row is adopted directly, and
        /// several open the location list.
        /// </summary>
        public async Task SearchLocations(string location)
        {
            var products = FindProductsByLocation(location);

            if (products.Count == 0)
            {
                await NoLocationsFoundWithSearch(location);
            }
            else if (products.Count == 1)
            {
                UpdateWithLocation(products[0]);
            }
            else
            {
                ShowLocationList(products, SelectedItem, "selectedLocation", false);
            }
        }

        /// <summary>
        /// Exact match on productno and location, up to 100 rows. Requires a selected line.
        /// </summary>
        private List<IDictionary<string, object>> FindProductsByLocation(string location)
        {
            Dictionary<string, object> filters = new() { { "productno", SelectedItem.Get("productno") }, { "location", location } };

            return stockCountRepository.GetItems("StockCountProduct", 100, true, filters);
        }

        /// <summary>
        /// With AddLocations on, the location is validated through ValidateNewLocation, whose tuple
        /// gives the normalized location, its id and whether to go on. The user then confirms
        /// unless ShowAddLocationDialog is "false", and the selected line is moved there as a new
        /// line. Without AddLocations an error is shown.
        /// </summary>
        private async Task NoLocationsFoundWithSearch(string location)
        {
            if (AddLocations)
            {
                var validationResult = await ValidateNewLocation(SelectedItem, location);
                location = validationResult.Item1;
                var locationId = validationResult.Item2;

                if (!validationResult.Item3)
                {
                    return;
                }

                var headerText = Text("Add location") + "?";
                var messageText = Text("Add location") + ": " + location + "?";

                var answer = true;

                if (configService.GetSetting(Routine, "ShowAddLocationDialog") != "false")
                {
                    answer = await dialogService.DisplayAlert(headerText, messageText, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                }

                if (answer)
                {
                    UpdateWithNewLocation(location, locationId);
                }
            }
            else
            {
                await dialogService.DisplayAlert(Text("Error"), Text("No locations found for search") + ": " + location,
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");

                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Opens the label page for the selected line with the routine's default layout and
        /// printer. The CanExecute delegate (PrintLineEnabled) is true only while a line is
        /// selected.
        /// </summary>
        private void PrintLine()
        {
            try
            {
                var layout = configService.GetSetting(Routine, "DefaultLayout", true);
                var printer = configService.GetSetting(Routine, "DefaultPrinter", true);

                NavigationParameters parameters = new();
                parameters.Add("product", SelectedItem);
                parameters.Add("defaultLayout", layout);
                parameters.Add("defaultPrinter", printer);

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PrintLabelPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Toggles the lock. Locking writes the current Location to the lock file, and unlocking
        /// deletes the file. The flag is flipped after the file operation, so a file error leaves
        /// LocationLocked unchanged.
        /// </summary>
        private void LocationLock()
        {
            try
            {
                var fileName = Routine.EqualsIgnoreCase("stockCount") ? "StockCountLockedLocation.json" : Routine + "LockedLocation.json";
                if (!LocationLocked)
                {
                    fileService.WriteFile(fileName, JsonConvert.SerializeObject(new Dictionary<string, object> { { "location", Location } }));
                }
                else
                {
                    fileService.DeleteFile(fileName);
                }
                LocationLocked = !LocationLocked;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Persists one line to the temp table, keyed by its "pk" from AddLine. A null line is
        /// ignored.
        /// </summary>
        public void UpdateDatabase(IDictionary<string, object> line)
        {
            if (line == null)
            {
                return;
            }

            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    // The immutable snapshot is taken when the main-thread callback runs, so it
                    // contains every change made to the line up to that moment, including changes
                    // made after UpdateDatabase was called.
                    var updateLine = line.ToImmutableDictionary();
                    int pk = updateLine.Get<int>("pk");
                    var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";

                    tempRepository.Update(updateLine, tableName, new Dictionary<string, object> { { "pk", pk } });
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });
        }

        /// <summary>
        /// Saves the typed quantity when the field loses focus, unless it already has focus again.
        /// The finally block runs even after an error: after Enter on a hardware keyboard it moves
        /// focus to the location, when FocusLocation is "true" and the field is usable, or to the
        /// search field.
        /// </summary>
        private void QuantityUnfocused(bool? completed = null)
        {
            try
            {
                if (SelectedItem != null && !QuantityFocused)
                {
                    SetQuantity(completed ?? false);
                }

                return;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                        {
                            if (ShowLocation && LocationEnabled && configService.GetSetting(Routine, "FocusLocation") == "true")
                            {
                                LocationFocused = true;
                            }
                            else if (CurrentSession.Instance.HardwareKeyboard)
                            {
                                SearchFocused = true;
                            }
                        }
                    }
                    catch
                    {
                    }
                });
            }
        }

        /// <summary>
        /// Applies the Quantity text to the line at SelectedIndex on the main thread. The text is
        /// parsed in the current culture and rounded to 4 decimals. When the value is unchanged
        /// nothing is saved, so an unfocus without an edit does not refresh countedtime. An
        /// unparsable text throws and is shown as an error.
        /// </summary>
        public void SetQuantity(bool completed = false)
        {
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    var line = Items.ElementAtOrDefault(SelectedIndex);

                    if (line == null)
                    {
                        return;
                    }

                    double qty = Math.Round(double.Parse(Quantity, System.Globalization.CultureInfo.CurrentCulture), 4);
                    double previousQty = Math.Round(line.Get<double>("quantity"), 4);

                    // Pressing Enter on a zero quantity confirms the line when its ConfirmZero
                    // setting is "true" and it is not confirmed yet. This branch saves even though
                    // the quantity is unchanged, for example 0 to 0.
                    if (GetLineSetting(line, "ConfirmZero", true).EqualsIgnoreCase("true") && qty == 0 && completed && !line.Get("bxLineStatus").EqualsIgnoreCase("Confirmed"))
                    {
                        line["bxlinestatus"] = "Confirmed";
                    }
                    else if (qty == previousQty)
                    {
                        return;
                    }

                    // Writes the normalized value back. Typing "2.50000" shows "2.5" again,
                    // formatted in the current culture.
                    Quantity = qty.ToString();
                    line["quantity"] = qty;
                    line["countedtime"] = timeService.GetCurrentTime().ToString("s");
                    line.SetEmployeeOnLine();

                    SetLineColor(line);

                    UpdateDatabase(line);
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });
        }

        /// <summary>
        /// Chooses "colorcode" in this order: a difference from the expected quantity, then counted
        /// (only in list mode with ColorCountedLines), then the reset value. The last branch reads
        /// as setColorOnDiff || (setColorOnCounted &amp;&amp; ShowList), because &amp;&amp; binds
        /// tighter. Example: expected 10 and quantity 8 with ColorDiffLines "true" gives the
        /// difference color. When neither setting applies, colorcode is left as it was.
        /// </summary>
        private void SetLineColor(IDictionary<string, object> line)
        {
            var quantity = line.Get<double>("quantity");
            // Only the expected quantity is rounded here. Quantities reach this point already
            // rounded to 4 decimals by SetQuantity, IncrementLine or GetIncrement.
            var expectedQuantity = Math.Round(line.Get<double>("expectedQuantity"), 4);
            bool setColorOnDiff = configService.GetSetting(Routine, "ColorDiffLines") == "true";
            bool setColorOnCounted = configService.GetSetting(Routine, "ColorCountedLines") == "true";

            if (setColorOnDiff && quantity != expectedQuantity)
            {
                line["colorcode"] = "FF0000";
            }
            else if (ShowList && setColorOnCounted && (quantity > 0 || line.Get("bxLineStatus").EqualsIgnoreCase("Confirmed")))
            {
                line["colorcode"] = GetCountedColor(line);
            }
            else if (setColorOnDiff || setColorOnCounted && ShowList)
            {
                line["colorcode"] = "000000";
            }
        }

        /// <summary>
        /// Per-line CountedColor setting, with a fixed fallback color code when that setting is
        /// blank.
        /// </summary>
        private string GetCountedColor(IDictionary<string, object> line)
        {
            string color = GetLineSetting(line, "CountedColor", true);
            if (string.IsNullOrWhiteSpace(color))
            {
                color = "009000";
            }

            return color;
        }

        /// <summary>
        /// Turns a product into a new counted line. The locked warehouse and location override the
        /// product's own, countedtime, employee and color are set, and the row is inserted to
        /// obtain its pk. The line is then placed first or last and selected. The send button is
        /// enabled because at least one line now exists.
        /// </summary>
        public void AddLine(IDictionary<string, object> product)
        {
            ObservableDictionary<string, object> line = product.ToObservable();

            var lockedWarehouse = GetLockedWarehouse();
            if (!string.IsNullOrWhiteSpace(lockedWarehouse))
            {
                line["warehouse"] = lockedWarehouse;
            }

            var lockedLocation = GetLockedLocation();
            // Only a missing lock gives null here. A lock file holding an empty location still
            // overrides, whereas the warehouse above must be non-blank to override.
            if (lockedLocation != null)
            {
                line["location"] = lockedLocation;
            }

            line["countedtime"] = timeService.GetCurrentTime().ToString("s");
            line.SetEmployeeOnLine();
            SetLineColor(line);

            if (CycleCount)
            {
                line["cyclecount"] = true;
            }

            var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
            // The pk returned by the insert is stored on the line, because UpdateDatabase and
            // DeleteLine locate the row by it.
            int pk = tempRepository.Insert(line.ToImmutableDictionary(), tableName);
            line["pk"] = pk;

            // PrevLocation follows the newest line, so a product found later without a location
            // inherits this one.
            PrevLocation = line.Get("location");

            // New lines go to the top unless AddLineToEnd is set. Open loads stored rows in the
            // same order, so the list looks the same after a reload.
            if (AddLineToEnd)
            {
                Items.Add(line);
                SelectedIndex = Items.Count - 1;
            }
            else
            {
                Items.Insert(0, line);
                SelectedIndex = 0;
            }

            // SelectedIndex is set before SelectedItem so both point at the new line once
            // SelectedItem notifies the view.
            SelectedItem = line;

            ShowProduct(line, true);

            SendButtonEnabled = true;
        }

        /// <summary>
        /// Reads the warehouse lock file, named like the location lock but with
        /// "LockedWarehouse.json". A missing file, blank content or bad JSON gives "", and errors
        /// are ignored.
        /// </summary>
        public string GetLockedWarehouse()
        {
            string warehouse = "";

            try
            {
                string path = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedWarehouse.json" : Routine + "LockedWarehouse.json";

                if (fileService.FileExists(path))
                {
                    var data = fileService.ReadFile(path);

                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        warehouse = JsonConvert.DeserializeObject<IDictionary<string, object>>(data)?.Get("warehouse");
                    }
                }
            }
            catch
            {
            }

            return warehouse;
        }

        /// <summary>
        /// Returns null when no lock file exists, it is blank or it cannot be parsed, so callers
        /// can tell "no lock" apart from a stored location.
        /// </summary>
        public string GetLockedLocation()
        {
            string location = null;

            try
            {
                string path = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedLocation.json" : Routine + "LockedLocation.json";

                if (fileService.FileExists(path))
                {
                    var data = fileService.ReadFile(path);

                    if (!string.IsNullOrWhiteSpace(data))
                    {
                        location = JsonConvert.DeserializeObject<IDictionary<string, object>>(data)?.Get("location");
                    }
                }
            }
            catch
            {
            }

            return location;
        }

        /// <summary>
        /// Checks only that the file exists and does not read it. SetBatchProperties uses this to
        /// keep a line's location while a lock exists.
        /// </summary>
        public bool LocationLockFileExist()
        {
            string path = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedLocation.json" : Routine + "LockedLocation.json";
            return fileService.FileExists(path);
        }

        /// <summary>
        /// Empties the product overview. A locked location stays visible. The location entry is
        /// disabled only when the lock button is hidden and the location is not used as a batch
        /// filter, because in those two cases the field must stay usable without a line.
        /// </summary>
        public void ClearOverview()
        {
            Productno = "";
            Productname = "";
            ProductInfo = "";

            if (!LocationLocked)
            {
                Location = "";
            }

            Quantity = "";
            Unitname = "";
            Batchno = "";
            ExpiryDate = null;
            ShowExpiryDateLabel = false;
            QuantityEnabled = false;
            ShowBatchButton = false;
            ShowBatchnoLabel = ShowBatchnoEntry = false;

            if (!ShowLocationLock && !UseLocationAsBatchFilter)
            {
                LocationEnabled = false;
            }

            ExpiryDateEnabled = false;
        }

        /// <summary>
        /// Picks a search path and runs it on a worker thread. In list mode only existing lines are
        /// searched. An empty search with BrowseBatches "true" lists the batches at the entered
        /// location. Everything else is a product search. IsSearching is cleared at the end of
        /// whichever path runs.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            try
            {
                IsSearching = true;

                if (ShowList)
                {
                    Task.Run(() => SearchVisibleList(scannerData, scanned));
                }
                else if (string.IsNullOrWhiteSpace(scannerData.GTIN) && configService.GetSetting(Routine, "BrowseBatches") == "true")
                {
                    Task.Run(async () => await BrowseBatches());
                }
                else
                {
                    Task.Run(async () => await Search(scannerData, scanned));
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// List-mode search over existing lines. A GTIN or text match comes first, then a batch or
        /// serial number, then a scanned location. A scan with none of these raises "Browsing not
        /// available".
        /// </summary>
        public void SearchVisibleList(ScannerData scannerData, bool scanned)
        {
            try
            {
                List<ObservableDictionary<string, object>> searchItems;
                var batchno = scannerData.Batchno ?? scannerData.Serialno;
                var location = scannerData.Extra?.Get("location");

                if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    searchItems = SearchLines(scannerData, scanned);
                }
                else if (!string.IsNullOrWhiteSpace(batchno))
                {
                    searchItems = Items.Where(l => l.Get("batchno").EqualsIgnoreCase(batchno)).ToList();
                }
                else if (!string.IsNullOrWhiteSpace(location))
                {
                    searchItems = Items.Where(l => l.Get("location").EqualsIgnoreCase(location)).ToList();
                }
                else
                {
                    throw new BxException("Browsing not available");
                }

                // The results are checked on the main thread because they change the selection and
                // the bound fields.
                deviceService.RunOnMainThread(async () => await CheckVisibleListSearchResults(searchItems, scannerData, scanned));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// Finds lines for a scanned or typed code. It first tries unit GTINs, then exact matches
        /// on gtin, plu, productno, supplierproductno, batchno and location, taking the first field
        /// that matches anything. Typed input then falls back to substring matches on productno,
        /// supplierproductno and productname. Example: typing "123" with no exact hit can find
        /// productno "A1234"; scanning "123" cannot. An empty Items list returns an empty list and
        /// leaves FoundUnit false.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchLines(ScannerData scannerData, bool scanned)
        {
            FoundUnit = false;

            if (Items == null || !Items.Any())
            {
                return new List<ObservableDictionary<string, object>>(0);
            }

            var items = SearchUnits(scannerData);

            if (items.Count == 0)
            {
                items = Items.Where(i => i.Get("gtin").EqualsIgnoreCase(scannerData.GTIN)).ToList();

                if (items.Count == 0)
                {
                    items = Items.Where(i => i.Get("plu").EqualsIgnoreCase(scannerData.GTIN)).ToList();

                    if (items.Count == 0)
                    {
                        items = Items.Where(i => i.Get("productno").EqualsIgnoreCase(scannerData.GTIN)).ToList();

                        if (items.Count == 0)
                        {
                            items = Items.Where(i => i.Get("supplierproductno").EqualsIgnoreCase(scannerData.GTIN)).ToList();

                            if (items.Count == 0)
                            {
                                items = Items.Where(i => i.Get("batchno").EqualsIgnoreCase(scannerData.GTIN)).ToList();

                                if (items.Count == 0)
                                {
                                    items = Items.Where(i => i.Get("location").EqualsIgnoreCase(scannerData.GTIN)).ToList();

                                    if (items.Count == 0 && !scanned)
                                    {
                                        items = Items.Where(i => i.Get("productno").ContainsIgnoreCase(scannerData.GTIN)).ToList();

                                        if (items.Count == 0)
                                        {
                                            items = Items.Where(i => i.Get("supplierproductno").ContainsIgnoreCase(scannerData.GTIN)).ToList();

                                            if (items.Count == 0)
                                            {
                                                items = Items.Where(i => i.Get("productname").ContainsIgnoreCase(scannerData.GTIN)).ToList();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // When the scan also carries a batch or serial number, lines with a different batch
            // number are dropped. Lines without a batch number stay. This comparison is
            // case-sensitive.
            var scannedBatchno = scannerData?.Batchno ?? scannerData?.Serialno;

            if (!string.IsNullOrWhiteSpace(scannedBatchno))
            {
                items = items.Where(l => string.IsNullOrWhiteSpace(l.Get("batchno")) || scannedBatchno == l.Get("batchno")).ToList();
            }

            return items;
        }

        /// <summary>
        /// With units enabled, looks up the first StockCountUnit row with the scanned GTIN and
        /// returns every line of that unit's product. FoundUnit is set so GetIncrement can later
        /// scale the quantity.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchUnits(ScannerData scannerData)
        {
            List<ObservableDictionary<string, object>> items = new();

            if (Units)
            {
                var unit = stockCountRepository.GetSearchItems("StockCountUnit", "gtin", scannerData.GTIN, true, true, SearchLimit, true)?.FirstOrDefault();

                if (unit != null)
                {
                    items = Items.Where(i => i.Get("productno").EqualsIgnoreCase(unit.Get("productno"))).ToList();
                }

                if (items.Count > 0)
                {
                    FoundUnit = true;
                }
            }

            return items;
        }

        /// <summary>
        /// Zero lines show the not-found message, because AddProducts is forced off in list mode.
        /// One line is incremented. Several lines go to MultipleLinesFound.
        /// </summary>
        public async Task CheckVisibleListSearchResults(List<ObservableDictionary<string, object>> lines, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (lines.Count == 0)
                {
                    await NoProductsFound(scannerData, scanned, true);
                }
                else if (lines.Count == 1)
                {
                    var line = lines[0];
                    var increment = GetIncrement(line, scannerData, scanned, FoundUnit);
                    IncrementLine(line, increment);
                }
                else
                {
                    // Multiple lines found
                    MultipleLinesFound(lines, scannerData, scanned);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// If the current line is among the matches, it is incremented without asking. Otherwise
        /// the scan is stored and the user picks a line. The choice returns as selectedLine, and
        /// OnNavigatingTo increments it with the stored ScannerData and Scanned.
        /// </summary>
        public void MultipleLinesFound(List<ObservableDictionary<string, object>> lines, ScannerData scannerData, bool scanned)
        {
            if (lines.Contains(Items[SelectedIndex]))
            {
                var line = Items[SelectedIndex];
                var increment = GetIncrement(line, scannerData, scanned, FoundUnit);
                IncrementLine(line, increment);
                return;
            }

            Scanned = scanned;
            ScannerData = scannerData;

            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("items", lines);

            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountLineListPage", parameters));
        }

        /// <summary>
        /// Needs a location in the overview. It loads batches filtered by location and opens the
        /// batch page in browse mode. The chosen batch returns as selectedBrowsedBatch, and a new
        /// line is built from its product.
        /// </summary>
        public async Task BrowseBatches()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Location))
                {
                    var message = Text("Location must be entered");
                    await dialogService.DisplayAlert(Text("Location required"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                var batches = await GetBatches("location", Location, DedicatedProductDB);

                if (batches.Count == 0)
                {
                    var message = Text("No batches found for location") + ": " + Location;
                    await dialogService.DisplayAlert(Text("Batch not found"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("lines", Items);
                parameters.Add("batches", batches);
                parameters.Add("location", Location);

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountBatchPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// Runs the product search on a worker thread and hands the results to CheckSearchResults
        /// on the main thread. Scanned and ScannerData are stored for the product list and location
        /// pages that may open from there.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            List<IDictionary<string, object>> searchItems;

            try
            {
                searchItems = await SearchProducts(scannerData, scanned, DedicatedProductDB);

                var items = searchItems;
                deviceService.RunOnMainThread(async () => await CheckSearchResults(items, scannerData, scanned));
                Scanned = scanned;
                ScannerData = scannerData;
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// stockCountDb picks the count dataset (true) or the general product dataset (false). The
        /// routine's ProductSearchFromBeginning, Units and SearchLimit are passed along.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> SearchProducts(ScannerData scannerData, bool scanned, bool stockCountDb)
        {
            SearchParameters searchParameters = new()
            {
                SearchMethod = ProductSearchMethod,
                SearchText = scannerData.GTIN,
                Scanned = scanned,
                SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true",
                Units = Units,
                Limit = SearchLimit,
                StockCount = stockCountDb
            };

            return (await productSearchService.SearchProducts(searchParameters)).Items;
        }

        /// <summary>
        /// Branches on the number of results. firstSearch is false for the retry in the general
        /// database, so a second empty result shows the error instead of searching again.
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned, bool firstSearch = true)
        {
            try
            {
                if (searchItems.Count == 0)
                {
                    await NoProductsFound(scannerData, scanned, firstSearch);
                }
                else if (searchItems.Count == 1)
                {
                    await SingleProductFound(searchItems, scannerData, scanned);
                }
                else
                {
                    await MultipleProdutsFound(searchItems, scannerData, scanned);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// With AddProducts on, a miss in the count data is retried in the general product data.
        /// The hits are marked new and given PrevLocation when one is known, and then go through
        /// the normal result handling once more.
        /// </summary>
        private async Task NoProductsFound(ScannerData scannerData, bool scanned, bool firstSearch)
        {
            if (AddProducts && firstSearch)
            {
                // Search again in the product database
                List<IDictionary<string, object>> lines = await SearchProducts(scannerData, scanned, false);

                foreach (var line in lines)
                {
                    SetNewLineProperties(line);

                    if (!string.IsNullOrWhiteSpace(PrevLocation))
                    {
                        // Set location
                        line["location"] = PrevLocation;
                    }
                }

                await CheckSearchResults(lines, scannerData, scanned, false);
            }
            else
            {
                string message = GetNoProductsFoundMessage(scannerData);

                await dialogService.DisplayAlert(Text("Error"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");

                // Focus returns to search after a typed search, or on a device with a hardware
                // keyboard, so the user can try again.
                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Names the value that was searched for. GTIN with batch shows both; otherwise the batch,
        /// then a scanned location, then the GTIN alone.
        /// </summary>
        public string GetNoProductsFoundMessage(ScannerData scannerData)
        {
            string message;
            string batchno = scannerData.Batchno ?? scannerData.Serialno;
            string location = scannerData.Extra?.Get("location");

            if (!string.IsNullOrWhiteSpace(scannerData.GTIN) && !string.IsNullOrWhiteSpace(batchno))
            {
                message = Text("Could not find any products when searching for") + ": " + scannerData.GTIN + " " + Text("and batchno") + ": " + batchno;
            }
            else if (!string.IsNullOrWhiteSpace(batchno))
            {
                message = Text("Could not find any products when searching for") + ": " + batchno;
            }
            else if (!string.IsNullOrWhiteSpace(location))
            {
                message = Text("Could not find any products when searching for") + ": " + location;
            }
            else
            {
                message = Text("Could not find any products when searching for") + ": " + scannerData.GTIN;
            }

            return message;
        }

        /// <summary>
        /// One product found. Under forced selection, when the hit is the product of the selected
        /// line, it inherits that line's location, list and status fields and is added without the
        /// add prompt. With "always", a different location from PrevLocation makes the user pick
        /// one. Otherwise the product is added normally. Batch and serial products skip both
        /// location branches.
        /// </summary>
        public async Task SingleProductFound(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            IDictionary<string, object> item = searchItems[0];
            bool hasBatchnoOrSerialno = GetUseBatchnoString(item) == "1" || GetUseSerialnoString(item) == "1";

            if (ForceLocationSelection && !hasBatchnoOrSerialno && item.Get("productno").EqualsIgnoreCase(SelectedItem.Get("productno")))
            {
                item["location"] = SelectedItem.Get("location");
                item["locationid"] = SelectedItem.Get("locationId");
                item["warehouse"] = SelectedItem.Get("warehouse");
                item["importid"] = SelectedItem.Get("importId");
                item["expectedquantity"] = SelectedItem.Get<double?>("expectedQuantity");
                item["bxstatus"] = SelectedItem.Get("bxstatus");
                item["usebatchno"] = SelectedItem.Get("useBatchno");
                item["useserialno"] = SelectedItem.Get("useSerialno");

                await AddableProductFound(item, scanned, scannerData, true);
            }
            else if (ForceLocationSelectionAlways && !hasBatchnoOrSerialno && !item.Get("location").EqualsIgnoreCase(PrevLocation))
            {
                ShowLocationList(searchItems, item, "selectedLocationProduct", true);
            }
            else
            {
                await AddableProductFound(item, scanned, scannerData);
            }
        }

        /// <summary>
        /// Several products found. With forced location selection, results that all share one
        /// productno are settled by location in CheckSearchResultsByLocation. Otherwise the product
        /// list opens, with a location column when forced selection is on, and the choice returns
        /// as selectedProduct.
        /// </summary>
        public async Task MultipleProdutsFound(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            NavigationParameters parameters = new NavigationParameters();
            parameters.Add("products", searchItems);

            if (ForceLocationSelection)
            {
                if (await CheckSearchResultsByLocation(searchItems, scannerData, scanned))
                {
                    return;
                }

                parameters.Add("showLocationColumn", true);
            }

            // Called on the main thread from CheckSearchResults, so this navigation is not
            // dispatched again.
            await navigationService.NavigateAsync("ProductListPage", parameters);
        }

        /// <summary>
        /// Adds a found product. New products may need confirmation, and batch or serial products
        /// go to AddableBatchProductFound. The rest get an increment; with accumulate "true", a
        /// scan raises a matching line instead of adding one. Otherwise a line with that quantity
        /// is added after the scan's extra data is copied onto it.
        /// </summary>
        public async Task AddableProductFound(IDictionary<string, object> product, bool scanned, ScannerData scannerData, bool ignoreAddDialog = false)
        {
            bool newLine = product.Get("bxStatus") == "new" && !ignoreAddDialog;

            if (newLine)
            {
                if (!await ShowAddLineDialog(product))
                {
                    return;
                }
            }

            if (GetUseBatchnoString(product) == "1" || GetUseSerialnoString(product) == "1")
            {
                await AddableBatchProductFound(product, scannerData);
                return;
            }

            double increment = GetIncrement(product, scannerData, scanned);

            // Accumulation applies to scans only. A typed search adds a separate line even when a
            // matching one exists.
            if (configService.GetSetting(Routine, "accumulate") == "true" && scanned && Accumulate(product, increment))
            {
                return;
            }

            product["quantity"] = increment;
            await AddScannerData(product, scannerData);
            AddLine(product);
        }

        /// <summary>
        /// Returns true without asking when ShowAddProductDialog is "false", otherwise the user's
        /// YES or NO.
        /// </summary>
        public async Task<bool> ShowAddLineDialog(IDictionary<string, object> product)
        {
            if (configService.GetSetting(Routine, "ShowAddProductDialog") == "false")
            {
                return true;
            }

            string headerText = Text("Add line?");
            string messageText = Text("Add line with productno") + ": " + product.Get("productno") + "?";

            return await dialogService.DisplayAlert(headerText, messageText, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
        }

        /// <summary>
        /// Works out how much one scan adds. The start value is the scanned quantity or 1, rounded
        /// to 4 decimals. A scan with the scan-quantity selector on uses GetScanQuantity. Otherwise
        /// a numeric per-product ScanQuantity setting wins; it is parsed with the invariant culture
        /// and decimal point only, so "12" gives 12 and "1,000" is ignored. Otherwise a unit-GTIN
        /// match is scaled by GetIncrementFactor when the scanned unit differs from the line's
        /// unit.
        /// </summary>
        public double GetIncrement(IDictionary<string, object> product, ScannerData scannerData, bool scanned, bool foundUnit = false)
        {
            double increment = Math.Round(scannerData?.Quantity ?? 1, 4);
            string productScanQuantity = GetScanQuantitySetting(product);

            if (ShowScanQuantitySelection && scanned)
            {
                increment = GetScanQuantity();
            }
            else if (double.TryParse(productScanQuantity, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double doubleProductScanQuantity))
            {
                increment = doubleProductScanQuantity;
            }
            else if (foundUnit)
            {
                // Search in Units
                var unit = stockCountRepository.GetSearchItems("StockCountUnit", "gtin", scannerData.GTIN, true, true, SearchLimit, true)?.FirstOrDefault();

                if (unit != null && unit.Get<int>("unit") != product.Get<int>("unit"))
                {
                    increment = GetIncrementFactor(product.Get<double>("unitFactor"), unit.Get<double>("factor")) * increment;
                }
            }

            return increment;
        }

        /// <summary>
        /// Gives the custom factor in "Custom" mode when it is above 0, rounded to 4 decimals, and
        /// 1 otherwise. A factor of 6 gives 6; a factor of 0 gives 1.
        /// </summary>
        public double GetScanQuantity()
        {
            double scanQuantity = 1;

            if (ScanQuantityMode.EqualsIgnoreCase("Custom"))
            {
                scanQuantity = Math.Round(ScanQuantityFactor > 0 ? ScanQuantityFactor : 1, 4);
            }

            return scanQuantity;
        }

        /// <summary>
        /// Adds a batch or serial product. A location is required when it acts as the batch filter.
        /// The filtered batches decide the path: none goes through BatchNotFound, one is validated
        /// and copied onto the product, and several open the batch page without adding a line yet.
        /// CurrentProduct then makes the return add it.
        /// </summary>
        public async Task AddableBatchProductFound(IDictionary<string, object> product, ScannerData scannerData)
        {
            if (UseLocationAsBatchFilter && string.IsNullOrWhiteSpace(Location))
            {
                var message = Text("Location must be entered");
                await dialogService.DisplayAlert(Text("Location required"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }

            bool addBatchno = false;

            List<IDictionary<string, object>> batches = await GetBatches(product);
            List<IDictionary<string, object>> filteredBatches = FilterBatches(batches, scannerData, product);
            // True only when more than one batch survives filtering. The line is then added later
            // from the batch page instead of here.
            bool navigateToBatchPage = filteredBatches?.Count > 1;

            string batchno = GetUseSerialnoString(product) == "1" ? scannerData?.Serialno ?? scannerData?.Batchno : scannerData?.Batchno ?? scannerData?.Serialno;

            if (filteredBatches == null || !filteredBatches.Any())
            {
                addBatchno = await BatchNotFound(product, scannerData);

                if (!addBatchno)
                {
                    return;
                }
            }
            else if (filteredBatches.Count == 1)
            {
                var batch = filteredBatches[0];

                if (!await ValidateBatchno(product, batch.Get("batchno")))
                {
                    return;
                }

                product = SetBatchProperties(product, batch, scannerData);
            }

            // Scanned extra fields are copied before AddLine, so they are part of the inserted
            // row.
            await AddScannerData(product, scannerData);

            if (!navigateToBatchPage)
            {
                AddLine(product);
            }

            // AddBatchno writes into Items[SelectedIndex], which AddLine has just pointed at the
            // new line. That is why it runs after AddLine.
            if (addBatchno)
            {
                AddBatchno(batchno, scannerData);
            }

            if (navigateToBatchPage)
            {
                await Task.Run(() => NavigateToBatchPage(product, scannerData, batches, filteredBatches));
            }
        }

        /// <summary>
        /// With AddNewBatches "true", offers to create the batch and validates the scanned number
        /// as a new batch. It returns true only if both steps pass. Otherwise it explains which
        /// filters found nothing and returns false.
        /// </summary>
        public async Task<bool> BatchNotFound(IDictionary<string, object> product, ScannerData scannerData)
        {
            bool addBatchno = false;

            string batchno = GetUseSerialnoString(product) == "1" ? scannerData?.Serialno ?? scannerData?.Batchno : scannerData?.Batchno ?? scannerData?.Serialno;

            if (configService.GetSetting(Routine, "AddNewBatches") == "true")
            {
                var answer = await dialogService.DisplayAlert(Text("Batch not found"),
                    Text("Batch not found") + ". " + Text("Add batch?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");

                if (answer)
                {
                    answer = await ValidateBatchno(product, batchno, true);
                }

                if (answer)
                {
                    addBatchno = true;
                }
            }
            else
            {
                string message = GetBatchNotFoundMessage(scannerData, product);

                await dialogService.DisplayAlert(Text("Batch not found"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }

            return addBatchno;
        }

        /// <summary>
        /// Checks a batch or serial number before it is used. Blank numbers pass. A number being
        /// added may not equal the line's gtin, plu, productno or supplierproductno unless
        /// ValidateBatchnoAgainstSearchFields is "false". With SerialnoUnique "true" or "warning",
        /// a serial number already on a line is rejected or needs confirmation.
        /// </summary>
        public async Task<bool> ValidateBatchno(IDictionary<string, object> line, string batchno, bool addBatchno = false)
        {
            if (string.IsNullOrWhiteSpace(batchno))
            {
                return true;
            }

            var useSerialno = GetUseSerialnoString(line) == "1";
            var validateAgainstSearchFields = configService.GetSetting(Routine, "ValidateBatchnoAgainstSearchFields") != "false";
            if (line != null && addBatchno && validateAgainstSearchFields)
            {
                string matchedField = "";

                if (batchno.EqualsIgnoreCase(line.Get("gtin")))
                {
                    matchedField = "gtin";
                }
                else if (batchno.EqualsIgnoreCase(line.Get("plu")))
                {
                    matchedField = "plu";
                }
                else if (batchno.EqualsIgnoreCase(line.Get("productno")))
                {
                    matchedField = "productno";
                }
                else if (batchno.EqualsIgnoreCase(line.Get("supplierproductno")))
                {
                    matchedField = "supplierproductno";
                }

                // Example: scanning "7310001" as a new batch for a product whose gtin is "7310001"
                // is refused, since a product code was most likely scanned into the batch field.
                if (!string.IsNullOrWhiteSpace(matchedField))
                {
                    string batchnoText = useSerialno ? Text("Serialno") : Text("Batchno");
                    string message = batchnoText + " " + batchno + " " + Text("matches") + " " + Text(matchedField) + " " + Text("and is not valid");

                    await dialogService.DisplayAlert(Text("Error"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");

                    return false;
                }
            }

            var serialnoUnique = configService.GetSetting(Routine, "SerialnoUnique");
            bool checkForDuplicate = new string[] { "true", "warning" }.ContainsIgnoreCase(serialnoUnique);

            // The duplicate test compares batch numbers with ==, so case differences count as
            // different numbers.
            if (useSerialno && checkForDuplicate && Items.Any(b => b.Get("batchno") == batchno))
            {
                bool validSerialno = false;

                if (serialnoUnique.EqualsIgnoreCase("warning"))
                {
                    validSerialno = await dialogService.DisplayAlert(Text("Warning"), Text("Serialno") + " " + batchno + " " + Text("is not unique") + ". " + Text("Add anyway?"),
                        Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                }
                else
                {
                    // In "true" mode the error is shown without waiting for it, and false is
                    // returned at once.
                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Serialno") + " " + batchno + " " + Text("is not unique"),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                }

                if (!validSerialno)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false when the results contain different products, so the caller shows the
        /// product list. For one product at several locations it prefers the row at PrevLocation.
        /// Next, if the product is the selected line's, it adds a copy of that line. Otherwise it
        /// asks the user for a location.
        /// </summary>
        public async Task<bool> CheckSearchResultsByLocation(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            string firstItemProductno = searchItems[0].Get("productno");

            if (searchItems.All(s => s.Get("productno").EqualsIgnoreCase(firstItemProductno)))
            {
                var locationSameAsPreviousLine = searchItems.Find(s => s.Get("location").EqualsIgnoreCase(PrevLocation));

                if (locationSameAsPreviousLine != null)
                {
                    await AddableProductFound(locationSameAsPreviousLine, scanned, scannerData);
                }
                else if (firstItemProductno.EqualsIgnoreCase(SelectedItem.Get("productno")))
                {
                    // ToDictionary builds a new plain dictionary, so the added line is a separate
                    // object from the selected line it was copied from.
                    await AddableProductFound(SelectedItem.ToDictionary(kvp => kvp.Key, kvp => kvp.Value), scanned, scannerData, true);
                }
                else
                {
                    ShowLocationList(searchItems, searchItems[0], "selectedLocationProduct", true);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the location list for the product and stores it in CurrentProduct.
        /// returnParameterName tells the page which OnNavigatingTo key to answer with. The optional
        /// sound plays only when the list follows a product search.
        /// </summary>
        public void ShowLocationList(List<IDictionary<string, object>> items, IDictionary<string, object> product, string returnParameterName, bool fromProductSearch)
        {
            CurrentProduct = product;

            var navigationParameters = new NavigationParameters();
            navigationParameters.Add("returnParameterName", returnParameterName);
            navigationParameters.Add("items", items);
            navigationParameters.Add("product", product);

            if (fromProductSearch && ForceLocationSelectionSound)
            {
                dialogService.PlayNotificationSound();
            }

            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountLocationListPage", navigationParameters));
        }

        /// <summary>
        /// Looks for a line to raise instead of adding one. productno, gtin and variant must match
        /// and the line must not be new. The import id must also match when forced location
        /// selection or lists are on, so quantities of different list rows are not merged. Any
        /// exception counts as no match.
        /// </summary>
        public bool Accumulate(IDictionary<string, object> product, double quantity)
        {
            try
            {
                var line = Items.FirstOrDefault(i => i.Get("productno") == product.Get("productno") && i.Get("gtin") == product.Get("gtin") && (!ForceLocationSelection && !UseLists || i.Get("importid") == product.Get("importid")) && i.Get("bxStatus") != "new" && i.Get("variant") == product.Get("variant"));

                if (line != null)
                {
                    IncrementLine(line, quantity);
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Adds the increment to a line, rounding to 4 decimals: 2.5 plus 1 gives 3.5. It also
        /// stamps time and employee and recolors the line. Selection, display and the database
        /// update run on the main thread.
        /// </summary>
        public void IncrementLine(ObservableDictionary<string, object> line, double increment)
        {
            SelectedIndex = Items.IndexOf(line);
            line["quantity"] = Math.Round(line.Get<double>("quantity") + increment, 4);
            line["countedtime"] = timeService.GetCurrentTime().ToString("s");
            line.SetEmployeeOnLine();
            SetLineColor(line);

            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    SelectedItem = line;
                    ShowProduct(line, true);
                    UpdateDatabase(line);
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });
        }

        /// <summary>
        /// Fills the overview from a line or product and sets which fields are usable. Quantity
        /// focus is requested only when focusQuantity is set, quantity entry is allowed and
        /// FocusQuantity is not "false". Otherwise a hardware keyboard focuses search.
        /// </summary>
        public void ShowProduct(IDictionary<string, object> product, bool focusQuantity = false)
        {
            try
            {
                Productno = product.Get("productno");
                Productname = product.Get("productname");
                ProductInfo = GetProductInfo(Productno, Productname);

                // The location field follows the product unless a locked location filters batches,
                // or the location itself is the batch filter. In both cases the overview keeps the
                // filter value.
                if (!FilterBatchesOnLockedLocationSetting || !LocationLocked)
                {
                    if (!UseLocationAsBatchFilter)
                    {
                        Location = product.Get("location");
                    }
                }

                // A line without a quantity shows "1".
                Quantity = string.IsNullOrWhiteSpace(product.Get("quantity")) ? "1" : product.Get("quantity");
                Unitname = GetUnitText(product);
                SearchText = "";
                Batchno = product.Get("batchno");
                ExpiryDate = product.Get<DateTime?>("expiryDate");

                DisplayExpiryDateField(product);

                // In list mode only lines added during counting can change unit, be deleted or
                // pick a batch. Lines from the downloaded list stay fixed.
                UnitSelectionEnabled = Units && (!ShowList || product.Get("bxStatus") == "new");
                DisplayLocationField(product);
                DeleteLineEnabled = !ShowList || product.Get("bxStatus") == "new";
                bool serialno = GetUseSerialnoString(product) == "1";
                bool batchno = GetUseBatchnoString(product) == "1";
                // Serial-number lines count one item each, so their quantity cannot be typed.
                QuantityEnabled = !serialno;

                DisplayBatchnoField(product);

                BatchButtonText = serialno ? Text("SERNO") : Text("BATCH");
                ShowBatchButton = (batchno || serialno) && (!ShowList || product.Get("bxStatus") == "new");

                if (focusQuantity && QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                {
                    QuantityFocused = true;
                }
                else if (focusQuantity && CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Three states: hidden when ShowLocation is off, read-only label for list lines and list
        /// batch or serial lines that are not new, and editable entry otherwise. The selection
        /// button needs the entry plus either forced selection on a non-new line or
        /// ShowLocationSelection. A null product gives the editable state.
        /// </summary>
        public void DisplayLocationField(IDictionary<string, object> product)
        {
            var isSerialno = product != null && GetUseSerialnoString(product) == "1";
            var isBatchno = product != null && GetUseBatchnoString(product) == "1";
            var batchOrSerialLine = UseLists && (isSerialno || isBatchno);

            if (!ShowLocation)
            {
                LocationEnabled = ShowLocationLabel = ShowLocationEntry = false;
            }
            else if ((ShowList || batchOrSerialLine) && product?.Get("bxStatus") != "new")
            {
                ShowLocationLabel = true;
            }
            else
            {
                LocationEnabled = ShowLocationEntry = true;
            }

            LocationSelectionEnabled = ShowLocationEntry && (ForceLocationSelection && product?.Get("bxStatus") != "new" || ShowLocationSelection);
        }

        /// <summary>
        /// Editable when the setting allows it and the line is new or lists are off. A read-only
        /// label shows an existing date. Both are hidden when the line's showExpiryDate setting is
        /// "false".
        /// </summary>
        public void DisplayExpiryDateField(IDictionary<string, object> product)
        {
            bool showExpiryDate = !GetLineSetting(product, "showExpiryDate", true).EqualsIgnoreCase("false");

            if (ShowExpiryDateSetting && showExpiryDate && (!UseLists || product?.Get("bxStatus") == "new"))
            {
                ShowExpiryDate = ExpiryDateEnabled = true;
            }
            else if (product?.Get<DateTime?>("expiryDate") != null && showExpiryDate)
            {
                ShowExpiryDateLabel = true;
            }
            else
            {
                ShowExpiryDate = ShowExpiryDateLabel = false;
            }
        }

        /// <summary>
        /// Only new lines can have the batch number typed in. Other lines with a batch number show
        /// it as a label, and the rest hide both.
        /// </summary>
        public void DisplayBatchnoField(IDictionary<string, object> product)
        {
            bool showBatchno = !GetLineSetting(product, "showBatchno", true).EqualsIgnoreCase("false");

            if (ShowBatchnoSetting && showBatchno && product?.Get("bxStatus") == "new")
            {
                ShowBatchnoEntry = true;
            }
            else if (!string.IsNullOrWhiteSpace(product?.Get("batchno")) && showBatchno)
            {
                ShowBatchnoLabel = true;
            }
            else
            {
                ShowBatchnoEntry = ShowBatchnoLabel = false;
            }
        }

        /// <summary>
        /// Copies a chosen unit onto the selected line with lowercased keys. The unit's "factor"
        /// becomes the line's "unitfactor". id, pk and productno are skipped so the line keeps its
        /// own row key and product.
        /// </summary>
        public void UpdateWithUnit(IDictionary<string, object> unit)
        {
            var line = Items.ElementAtOrDefault(SelectedIndex);

            if (line == null)
            {
                return;
            }

            foreach (var kvp in unit)
            {
                var key = kvp.Key.ToLower();

                if (key == "factor")
                {
                    line["unitfactor"] = unit.Get<double>("factor");
                }
                else if (!new string[] { "id", "pk", "productno" }.Contains(key))
                {
                    line[key] = unit[key];
                }
            }

            UpdateDatabase(line);

            Unitname = GetUnitText(unit, true);
        }

        /// <summary>
        /// Adopts a StockCountProduct row's location, expected quantity, import id, unit cost and
        /// warehouse for the selected line. bxstatus is cleared, so the line counts as part of the
        /// list again.
        /// </summary>
        public void UpdateWithLocation(IDictionary<string, object> product)
        {
            if (SelectedItem != null)
            {
                Items[SelectedIndex]["location"] = Location = PrevLocation = product.Get("location");
                Items[SelectedIndex]["expectedquantity"] = product.Get<double?>("expectedQuantity");
                Items[SelectedIndex]["importid"] = product.Get("importId");
                Items[SelectedIndex]["unitcost"] = product.Get<double?>("unitCost");
                Items[SelectedIndex]["warehouse"] = product.Get("warehouse");
                Items[SelectedIndex]["bxstatus"] = "";

                UpdateDatabase(Items[SelectedIndex]);

                ShowProduct(Items[SelectedIndex]);
            }
        }

        /// <summary>
        /// Moves the selected line to a location that is not in the count data and marks it as a
        /// new line. PrevLocation then follows it.
        /// </summary>
        public void UpdateWithNewLocation(string location, string locationId = "")
        {
            if (SelectedItem == null)
            {
                return;
            }

            UpdateWithNewLocation(Items[SelectedIndex], location, locationId);
            PrevLocation = location;
            UpdateDatabase(Items[SelectedIndex]);

            ShowProduct(Items[SelectedIndex]);
        }

        /// <summary>
        /// Shared by both paths: the locationid is written only when one is given, so a blank id
        /// keeps the old one.
        /// </summary>
        public void UpdateWithNewLocation(IDictionary<string, object> product, string location, string locationId = "")
        {
            product["location"] = location;

            if (!string.IsNullOrWhiteSpace(locationId))
            {
                product["locationid"] = locationId;
            }

            SetNewLineProperties(product);
        }

        /// <summary>
        /// Marks a line as added during counting: no import id, expected quantity 0, status "new".
        /// The batch and serial flags derived by GetUse*String are stored on the line so they are
        /// sent and saved with it.
        /// </summary>
        public void SetNewLineProperties(IDictionary<string, object> product)
        {
            if (!string.IsNullOrWhiteSpace(product.Get("importId")))
            {
                product["importid"] = "";
            }

            product["expectedquantity"] = 0;
            product["bxstatus"] = "new";

            product["usebatchno"] = GetUseBatchnoString(product);
            product["useserialno"] = GetUseSerialnoString(product);
        }

        /// <summary>
        /// Lists the units of the shown product from the count or the general data, up to 100 rows.
        /// The choice returns as selectedUnit. With no units, an error is shown and nothing opens.
        /// </summary>
        private void SelectUnit()
        {
            try
            {
                List<IDictionary<string, object>> units;
                if (DedicatedProductDB)
                {
                    units = stockCountRepository.GetSearchItems("StockCountUnit", "productno", Productno, true, true, 100, true);
                }
                else
                {
                    units = bxRepository.GetSearchItems("Unit", "productno", Productno, true, true, 100, true);
                }

                if (units.Count == 0)
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No units found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                NavigationParameters parameters = new();
                parameters.Add("units", units);

                deviceService.RunOnMainThread(async () => await navigationService.NavigateAsync("StockCountUnitListPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Selects a tapped line and shows it, focusing quantity only on hardware-keyboard devices.
        /// A long press can also open line-status selection.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item, bool longPress = false)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }

                if (SelectedItem != null)
                {
                    SelectedIndex = Items.IndexOf(SelectedItem);
                    ShowProduct(SelectedItem, CurrentSession.Instance.HardwareKeyboard);

                    if (longPress && LineStatusSelection)
                    {
                        SelectLineStatus(SelectedItem);
                    }
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Posts all lines after confirmation. AllowSend blocks a second send. PrepareLines may
        /// stop the send by returning null after showing its own error, and the button is then
        /// enabled again. On success the local count is reset, and the first returned record's id
        /// is shown.
        /// </summary>
        public async void Send()
        {
            try
            {
                if (!AllowSend())
                {
                    return;
                }

                var answer = await dialogService.DisplayAlert(Text("Send?"),
                    Text("Send stockcount to server?"), Text("YES"), Text("NO"), false);

                if (answer)
                {
                    IsBusy = true;

                    var lines = await PrepareLines();

                    if (lines?.Any() != true)
                    {
                        SendButtonEnabled = true;
                        return;
                    }

                    var data = new Dictionary<string, object> { { "lines", lines } };
                    data["employee"] = CurrentSession.Instance.LoginSettings?.Employee;
                    data["employeename"] = CurrentSession.Instance.LoginSettings?.Employeename;
                    var tuple = GetImportIdAndName();
                    var importId = tuple.Item1; var importName = tuple.Item2;
                    data["importid"] = importId;
                    data["importname"] = importName;

                    // The "stockcount" routine posts to "stockcounts"; other routines post to
                    // "custommodule/" plus the routine name.
                    var routine = Routine.EqualsIgnoreCase("stockcount") ? "stockcounts" : "custommodule/" + Routine;
                    var response = await apiCallManager.Post(routine, "1.0", data);

                    if (!response.Success)
                    {
                        throw new BxException(response.Error ?? response.StatusCode.ToString());
                    }

                    var res = ToDictionaryList(response.Data);
                    var id = res.FirstOrDefault().Get<int>("id");

                    // The reset runs only after a successful response, so a failed post keeps
                    // every line for another try.
                    ResetStockCount();

                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Complete"), Text("Stockcount created with id") + " " + id, Text("OK"), false));
                }
                else
                {
                    SendButtonEnabled = true;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                SendButtonEnabled = true;
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Chooses the import id and name. A cycle count uses "cyclecount". Otherwise the
        /// selected-list file is used when it exists. If the id is still blank, the first line with
        /// an "importIdHead" supplies it. The name comes only from the file.
        /// </summary>
        public (string, string) GetImportIdAndName()
        {
            string importId = "";
            string importName = "";

            string fileName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountSelectedList.json" : Routine + "SelectedList.json";

            if (CycleCount)
            {
                importId = "cyclecount";
            }
            else if (fileService.FileExists(fileName))
            {
                IDictionary<string, object> selectedList = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile(fileName));
                importId = selectedList?.Get("importId");
                importName = selectedList?.Get("importName");
            }

            if (string.IsNullOrWhiteSpace(importId))
            {
                importId = Items?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.Get("importIdHead")))?.Get("importIdHead");
            }

            return (importId, importName);
        }

        /// <summary>
        /// Clears SendButtonEnabled as soon as a send is allowed, so a second tap or an F1 repeat
        /// returns false. With no lines, the button stays disabled.
        /// </summary>
        public bool AllowSend()
        {
            if (!SendButtonEnabled)
            {
                return false;
            }

            SendButtonEnabled = false;

            if (Items == null || !Items.Any())
            {
                dialogService.DisplayAlert(Text("Error"), Text("No lines to send"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the payload lines. With SendOnlyCountedLines "true" in list mode, lines with
        /// quantity 0 that are not confirmed are skipped. With location validation on, the first
        /// line with a blank or invalid location, or a type refused in "true" mode, aborts the send
        /// and null is returned. Each line is cut down to the fields to send.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> PrepareLines()
        {
            List<IDictionary<string, object>> lines = new();

            var fieldsToSend = GetFieldsToSend();

            foreach (var item in Items)
            {
                if (configService.GetSetting(Routine, "SendOnlyCountedLines") == "true" && ShowList && (item.Get<double>("quantity") == 0 && !item.Get("bxLineStatus").EqualsIgnoreCase("Confirmed")))
                {
                    continue;
                }

                if (ValidateLocationSetting)
                {
                    var locationDict = ValidateLocation(item.Get("warehouse"), item.Get("location"), item.Get("productno"));

                    if (string.IsNullOrWhiteSpace(item.Get("location")) || string.IsNullOrWhiteSpace(locationDict?.Get("location")))
                    {
                        var line = string.IsNullOrWhiteSpace(item.Get("location")) ? Text("Location must be entered") : (Text("Location") + " " + item.Get("location") + " " + Text("not valid"));
                        line = line + " " + Text("on line with productno") + ": " + item.Get("productno");

                        if (!string.IsNullOrWhiteSpace(item.Get("batchno")))
                        {
                            line = line + " " + Text("and batchno") + ": " + item.Get("batchno");
                        }

                        await dialogService.DisplayAlert(Text("Error"), line, Text("OK"), configService.GetSetting("system", "sounds") != "false");

                        return null;
                    }

                    var locationValidationType = configService.GetSetting(Routine, "ValidateLocationType");
                    var locationType = locationDict.Get("locationtype");

                    // Only "true" is checked at send time. A "warning" type was already confirmed
                    // when the location was entered.
                    if (locationValidationType == "true" && !await ValidateLocationType(item, locationDict.Get("location"), locationType, locationValidationType, true))
                    {
                        return null;
                    }
                    else
                    {
                        // The validated spelling and id are written to the in-memory line. They
                        // are not saved to the temp table here.
                        item["location"] = locationDict.Get("location");

                        if (!string.IsNullOrWhiteSpace(locationDict.Get("locationid")))
                        {
                            item["locationid"] = locationDict.Get("locationid");
                        }
                    }
                }

                // Keys must match a field name exactly as written in the list. The resulting
                // dictionary looks keys up case-insensitively.
                var dict = item.Where(kvp => fieldsToSend.Contains(kvp.Key)).ToDictionary(x => x.Key, x => x.Value, StringComparer.OrdinalIgnoreCase);
                
                lines.Add(dict);
            }

            return lines;
        }

        /// <summary>
        /// A FieldsToSend setting such as "productno, quantity" is split at commas and trimmed.
        /// Without it the built-in list is used.
        /// </summary>
        private string[] GetFieldsToSend()
        {
            string[] fieldsToSend;

            string fields = configService.GetSetting(Routine, "FieldsToSend");
            if (!string.IsNullOrWhiteSpace(fields))
            {
                fieldsToSend = fields.Split(',').Select(x => x.Trim()).ToArray();
            }
            else
            {
                fieldsToSend = new string[] { "productid", "productno", "productname", "quantity", "gtin", "location", "warehouse", "expectedquantity", "unit", "unitname", "unitfactor", "unitcost", "countedtime", "importid", "stockcount", "batchno", "batchid", "usebatchno", "useserialno", "expirydate", "locationid", "bxstatus", "employee", "employeename", "variant", "variantname" };
            }

            return fieldsToSend;
        }

        /// <summary>
        /// Clears the local count after a send or a new download: new empty table, no lines, empty
        /// overview, no previous location. The duplicate-barcode table is reset too when that
        /// control is on.
        /// </summary>
        public void ResetStockCount()
        {
            ResetStockCountLineTable();

            Items = new ObservableCollection<ObservableDictionary<string, object>>();
            SelectedIndex = 0;
            SelectedItem = null;
            ClearOverview();
            PrevLocation = "";

            if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                dataService.InitializeBlacklistedBarcodeTable(Routine, true);
            }
        }

        /// <summary>
        /// Drops and recreates the line table in one transaction. Any failure rolls back, so the
        /// old table stays.
        /// </summary>
        public void ResetStockCountLineTable()
        {
            try
            {
                var tableName = Routine.EqualsIgnoreCase("StockCount") ? "StockCountLine" : Routine + "Line";

                tempRepository.BeginTransaction();
                tempRepository.DropTable(tableName);
                CreateLineTable();
                tempRepository.EndTransaction();
            }
            catch
            {
                tempRepository.RollbackTransaction();
            }
        }

        /// <summary>
        /// Creates the line table and adds every product column it lacks, comparing names
        /// case-insensitively. This lets any product field be stored on a line. The product columns
        /// come from StockCountProduct or Product, depending on DedicatedProductDB.
        /// </summary>
        public void CreateLineTable()
        {
            var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
            tempRepository.CreateTable(new Dictionary<string, object>(), tableName);

            var lineColumns = tempRepository.GetColumnDefinitions(tableName);
            var productColumns = DedicatedProductDB ? stockCountRepository.GetColumnDefinitions("StockCountProduct") : bxRepository.GetColumnDefinitions("Product");

            if (lineColumns?.Count > 0 && productColumns?.Count > 0)
            {
                var columnsToAdd = productColumns.Where(x => !lineColumns.Any(c => c.Name.EqualsIgnoreCase(x.Name))).ToList();

                if (columnsToAdd.Count > 0)
                {
                    tempRepository.AddColumnsToTable(tableName, columnsToAdd);
                }
            }
        }

        /// <summary>
        /// Sets the busy indicator, then opens the line info page from a worker thread. The page
        /// gets the selected line and the line count.
        /// </summary>
        private void RunMore()
        {
            IsBusy = true;
            Task.Run(More);
        }

        public void More()
        {
            try
            {
                int lineCount = 0;
                if (Items != null)
                {
                    lineCount = Items.Count;
                }

                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("product", SelectedItem);
                parameters.Add("lineCount", lineCount);

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountLineInfoPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Asks before deleting. ConfigureAwait(false) may resume off the main thread, which is why
        /// DeleteLine is marshalled back to it.
        /// </summary>
        private async Task RunDeleteLine()
        {
            try
            {
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete line?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))
                {
                    deviceService.RunOnMainThread(() => DeleteLine());
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Removes the selected line from Items and from the table by pk, then selects the line
        /// before it. With three lines and index 2 deleted, index 1 is selected. Deleting index 0
        /// keeps index 0 and selects the new first line. Deleting the last line leaves no selection
        /// and disables Send.
        /// </summary>
        public void DeleteLine()
        {
            try
            {
                if (SelectedItem != null)
                {
                    Items.RemoveAt(SelectedIndex);
                    // SelectedItem still refers to the removed line at this point, so its pk
                    // identifies the row to delete.
                    int pk = SelectedItem.Get<int>("pk");

                    var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
                    tempRepository.Delete(tableName, "pk", pk);

                    ClearOverview();

                    if (SelectedIndex > 0)
                    {
                        SelectedIndex--;
                    }

                    if (SelectedIndex < Items.Count)
                    {
                        SelectedItem = Items[SelectedIndex];
                        ShowProduct(SelectedItem);
                    }
                    else
                    {
                        SelectedItem = null;
                    }

                    PrevLocation = SelectedItem?.Get("location") ?? "";

                    SendButtonEnabled = Items.Count > 0;
                }
                else
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }

                return;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            finally
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Dispatches the back navigation to the main thread. It is also used for the Back key and
        /// for the barcode command.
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
            }
        }

        /// <summary>
        /// Applies a batch to the selected line, saves it and shows it with quantity focus.
        /// </summary>
        public void UpdateWithBatch(IDictionary<string, object> batch, ScannerData scannerData, bool updateWarehouse = true)
        {
            SetBatchProperties(Items[SelectedIndex], batch, scannerData, updateWarehouse);

            UpdateDatabase(Items[SelectedIndex]);

            ShowProduct(Items[SelectedIndex], true);
        }

        /// <summary>
        /// Copies batch data onto a product or line and returns it. batchid and batchno are always
        /// overwritten. The location follows the batch unless a lock file exists. The warehouse
        /// uses the lock or the batch's. Expected quantity comes from the batch, while unit cost,
        /// expiry date and import id are copied only when the batch has them.
        /// </summary>
        public IDictionary<string, object> SetBatchProperties(IDictionary<string, object> product, IDictionary<string, object> batch, ScannerData scannerData, bool updateWarehouse = true)
        {
            product["batchid"] = batch.Get("batchid"); 
            product["batchno"] = batch.Get("batchno");

            if (!LocationLockFileExist())
            {
                product["location"] = PrevLocation = batch.Get("location");
            }

            if (updateWarehouse)
            {
                string lockedWarehouse = GetLockedWarehouse();
                product["warehouse"] = !string.IsNullOrWhiteSpace(lockedWarehouse) ? lockedWarehouse : batch.Get("warehouse");
            }

            product["expectedquantity"] = batch.Get<double>("expectedquantity");

            if (batch.ContainsKeyIgnoreCase("unitcost"))
            {
                product["unitcost"] = batch.Get<double>("unitcost");
            }

            // A batch without an expiry date removes any date left on the line, so a previous
            // batch's date is not kept.
            if (batch.Get<DateTime?>("expirydate") != null)
            {
                product["expirydate"] = batch.Get<DateTime>("expirydate").ToString("s");
            }
            else if (product.ContainsKey("expirydate"))
            {
                product.Remove("expirydate");
            }

            // Quantity comes from the batch when it has a value. Otherwise a non-serial product
            // gets GetIncrement as for a typed search, and a serial product gets 1.
            if (batch.ContainsKeyIgnoreCase("quantity") && !string.IsNullOrWhiteSpace(batch.Get("quantity")))
            {
                product["quantity"] = batch.Get<double>("quantity");
            }
            else if (GetUseSerialnoString(product) != "1")
            {
                product["quantity"] = GetIncrement(product, scannerData, false);
            }
            else
            {
                product["quantity"] = 1.0;
            }

            product["countedtime"] = timeService.GetCurrentTime().ToString("s");
            product.SetEmployeeOnLine();

            if (!string.IsNullOrWhiteSpace(batch.Get("importid")))
            {
                product["importid"] = batch.Get("importid");
            }

            SetLineColor(product);

            return product;
        }

        #region NAVIGATION

        /// <summary>
        /// Handles the answer of a page opened from here. Exactly one key is acted on, checked in
        /// the order below. With no known key this is a fresh open: routine, config, texts, client
        /// UI, scan quantity and the stored lines are loaded.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (parameters?.ContainsKey("selectedProduct") == true)
                {
                    var item = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    AddSelectedProduct(item);
                }
                else if (parameters?.ContainsKey("selectedLocationProduct") == true)
                {
                    var item = parameters.GetValue<IDictionary<string, object>>("selectedLocationProduct");
                    AddSelectedProduct(item);
                }
                else if (parameters?.ContainsKey("selectedLine") == true)
                {
                    var line = parameters.GetValue<ObservableDictionary<string, object>>("selectedLine");
                    var index = Items.IndexOf(line);
                    var foundUnit = parameters.GetValue<bool>("foundUnit");
                    // Uses the ScannerData and Scanned that MultipleLinesFound stored before
                    // opening the line list.
                    var increment = GetIncrement(Items[index], ScannerData, Scanned, foundUnit);
                    IncrementLine(Items[index], increment);
                }
                else if (parameters?.ContainsKey("selectedUnit") == true)
                {
                    var unit = parameters.GetValue<IDictionary<string, object>>("selectedUnit");
                    UpdateWithUnit(unit);
                }
                else if (parameters?.ContainsKey("selectedLocation") == true)
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedLocation");
                    UpdateWithLocation(product);
                }
                else if (parameters?.ContainsKey("selectedProductLocation") == true)
                {
                    var locationDict = parameters.GetValue<IDictionary<string, object>>("selectedProductLocation");
                    ProductLocationSelected(locationDict);
                }
                else if (parameters?.ContainsKey("selectedLockedLocation") == true)
                {
                    var locationDict = parameters.GetValue<IDictionary<string, object>>("selectedLockedLocation");
                    UpdateLockedLocation(locationDict.Get("location"), false, false);
                }
                else if (parameters?.ContainsKey("addLocation") == true)
                {
                    string location = parameters.GetValue<string>("addLocation");
                    string locationId = parameters.GetValue<string>("locationId");
                    UpdateWithNewLocation(location, locationId);
                }
                else if (parameters?.ContainsKey("addLocationLine") == true)
                {
                    string location = parameters.GetValue<string>("addLocationLine");
                    string locationId = parameters.GetValue<string>("locationId");
                    AddLocationLine(location, locationId);
                }
                else if (parameters?.ContainsKey("selectedBatch") == true)
                {
                    var batch = parameters.GetValue<ObservableDictionary<string, object>>("selectedBatch");

                    // A non-null CurrentProduct means the batch page was opened for a product not
                    // yet counted, so its line is added first and the batch is then written onto
                    // that new selected line.
                    if (batch != null)
                    {
                        if (CurrentProduct != null)
                        {
                            // Add new line
                            AddLine(CurrentProduct);
                        }

                        UpdateWithBatch(batch, null);
                    }
                }
                else if (parameters?.ContainsKey("selectedBrowsedBatch") == true)
                {
                    var batch = parameters.GetValue<ObservableDictionary<string, object>>("selectedBrowsedBatch");
                    if (batch != null)
                    {
                        // A browsed batch carries no product data, so the product is loaded by
                        // productno and a line is built from it with the batch's values.
                        var product = GetProduct(batch.Get("productno"));
                        product = SetBatchProperties(product, batch, null);
                        AddLine(product);
                    }
                }
                else if (parameters?.ContainsKey("addBatch") == true)
                {
                    string batchno = parameters.GetValue<string>("addBatch");

                    if (CurrentProduct != null)
                    {
                        // Add new line
                        AddLine(CurrentProduct);
                    }
                    // AddBatchno works on the selected line, which is the line just added when
                    // CurrentProduct was set.
                    AddBatchno(batchno, null);
                }
                else if (parameters?.ContainsKey("scanQuantitySelected") == true)
                {
                    ReadScanQuantityFile();
                }
                else if (parameters?.ContainsKey("selectedWarehouse") == true)
                {
                    var warehouse = parameters.GetValue<string>("selectedWarehouse");
                    // Stores the chosen warehouse lock, which AddLine, SetBatchProperties and
                    // GetStockCountProducts read.
                    string fileName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedWarehouse.json" : (Routine + "LockedWarehouse.json");
                    fileService.WriteFile(fileName, JsonConvert.SerializeObject(new Dictionary<string, object> { { "warehouse", warehouse } }));
                }
                else if (parameters?.ContainsKey("selectedLineStatus") == true)
                {
                    int id = parameters.GetValue<int>("selectedLineStatus");
                    // The page returns a key into LineStatuses, and the status it names is applied
                    // to the selected line.
                    LineStatusSelected(LineStatuses[id]);
                }
                else if (parameters?.ContainsKey("changedLineStatus") == true)
                {
                    string lineStatus = parameters.GetValue<string>("changedLineStatus");
                    LineStatusSelected(lineStatus);
                }
                else if (parameters?.ContainsKey("selectedComboBoxItem") == true)
                {
                    ComboBox_ItemSelected(parameters);
                }
                else
                {
                    // A routine chosen elsewhere in the session takes over, so settings, tables
                    // and files use that routine's names.
                    if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    {
                        Routine = CurrentSession.Instance.CurrentRoutine;
                    }

                    ApplyConfig();
                    TranslateText();
                    AddClientUIToPage(parameters);

                    if (ShowScanQuantitySelection)
                    {
                        ReadScanQuantityFile();
                    }

                    Open();
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Uses the count data for the chosen location when the product has a row there. Otherwise
        /// the line becomes a new line at that location.
        /// </summary>
        private void ProductLocationSelected(IDictionary<string, object> locationDict)
        {
            var location = locationDict.Get("location");
            var products = FindProductsByLocation(location);

            if (products.Count > 0)
            {
                UpdateWithLocation(products[0]);
            }
            else
            {
                UpdateWithNewLocation(location, locationDict.Get("locationid"));
            }
        }

        /// <summary>
        /// Loads one product by productno from the count or the general data.
        /// </summary>
        private IDictionary<string, object> GetProduct(string productno)
        {
            Dictionary<string, object> filters = new() { { "productno", productno } };

            IDictionary<string, object> product;
            if (DedicatedProductDB)
            {
                product = stockCountRepository.GetItem("StockCountProduct", filters, true);
            }
            else
            {
                product = bxRepository.GetItem("Product", filters, true);
            }

            return product;
        }

        /// <summary>
        /// Runs the add on the main thread with the stored scan, and shows the search indicator
        /// while it runs.
        /// </summary>
        private void AddSelectedProduct(IDictionary<string, object> product)
        {
            deviceService.RunOnMainThread(async () =>
            {
                try
                {
                    IsSearching = true;

                    await AddableProductFound(product, Scanned, ScannerData);
                }
                catch (Exception ex)
                {
                    await dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
                finally
                {
                    IsSearching = false;
                }
            });
        }

        /// <summary>
        /// "Default" clears the status. The new status also recolors the line, since confirmed
        /// lines can take the counted color.
        /// </summary>
        public void LineStatusSelected(string lineStatus)
        {
            if (lineStatus.EqualsIgnoreCase("Default"))
            {
                lineStatus = "";
            }

            SelectedItem["bxlinestatus"] = lineStatus;
            SelectedItem.SetEmployeeOnLine();
            SetLineColor(SelectedItem);

            UpdateDatabase(SelectedItem);
        }

        /// <summary>
        /// Adds configurable client UI only on a new navigation, not when returning from another
        /// page. Other routines use their name plus "_StockCount". LineValuesChanged then persists
        /// the selected line whenever those fields change it.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    string routineName = Routine.EqualsIgnoreCase("stockCount") ? "StockCount" : Routine + "_StockCount";
                    AddClientUI?.Invoke(null, "SelectedItem", null, routineName, OverviewHeaderWidth);

                    LineValuesChanged = new Action(ClientUILineValuesChanged);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the scan quantity mode for the session's current routine, not for Routine. In
        /// "Custom" mode the factor is stored and shown as "X = factor", so 6 shows "X = 6". A
        /// missing file leaves the display at "1", and any read error shows "1".
        /// </summary>
        public void ReadScanQuantityFile()
        {
            string scanQuantity = "1";

            try
            {
                string fileName = CurrentSession.Instance.CurrentRoutine + "ScanQuantity.json";

                if (fileService.FileExists(fileName))
                {
                    var data = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile(fileName));
                    ScanQuantityMode = data?.Get("mode");

                    if (ScanQuantityMode.EqualsIgnoreCase("Custom"))
                    {
                        double factor = data?.Get<double?>("factor") ?? 1;
                        ScanQuantityFactor = factor;
                        scanQuantity = "X = " + factor;
                    }
                    else
                    {
                        scanQuantity = "1";
                    }
                }
            }
            catch
            {
                scanQuantity = "1";
            }

            ScanQuantity = scanQuantity;
        }

        #endregion

        #region INIT

        // Open stockcount. Initialize all rows.
        public void Open()
        {
            // Loads every stored line with its color recalculated. With no table, the table is
            // created and the overview emptied. It then restores the location lock and the
            // duplicate-barcode table, and enables Send when lines exist.
            string tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
            Items = new ObservableCollection<ObservableDictionary<string, object>>();

            if (tempRepository.TableExists(tableName))
            {
                var lines = tempRepository.GetItems(tableName, int.MaxValue, true);

                if (lines?.Count > 0)
                {
                    foreach (var line in lines)
                    {
                        SetLineColor(line);

                        // Rows are read in stored order. Newest-first mode inserts each one at the
                        // top, which reverses them on screen.
                        if (AddLineToEnd || ShowList)
                        {
                            Items.Add(line.ToObservable());
                        }
                        else
                        {
                            Items.Insert(0, line.ToObservable());
                        }
                    }
                }
            }
            else
            {
                CreateLineTable();
                ClearOverview();
            }

            InitializeLocationLock();

            if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                // The second argument is true only when no lines exist, so the blacklist is reset
                // only for a new count.
                dataService.InitializeBlacklistedBarcodeTable(Routine, Items.Count == 0);
            }

            SendButtonEnabled = Items?.Count > 0;
        }

        /// <summary>
        /// Restores the lock from its file. A leftover lock is removed when the lock button is
        /// hidden and the location is not the batch filter. In batch-filter mode without a lock,
        /// the location is cleared and locked empty, so the field holds the filter.
        /// </summary>
        private void InitializeLocationLock()
        {
            LocationLocked = LocationLockFileExist();

            if (LocationLocked && !ShowLocationLock && !UseLocationAsBatchFilter)
            {
                // Clear filter
                LocationLock();
            }
            else if (LocationLocked)
            {
                Location = GetLockedLocation();
            }
            else if (UseLocationAsBatchFilter)
            {
                Location = "";
                LocationLock();
            }
        }

        /// <summary>
        /// Downloads the count data after an optional confirmation, filtered on the locked
        /// warehouse when FilterOnWarehouse is on, which then requires a warehouse. A successful
        /// download resets the local count and reports the result.
        /// </summary>
        public async Task GetStockCountProducts(bool showDialog = true)
        {
            try
            {
                var warehouse = GetLockedWarehouse();

                if (FilterOnWarehouse && string.IsNullOrWhiteSpace(warehouse))
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Warehouse must be entered"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                bool downloadStock = true;

                if (showDialog)
                {
                    downloadStock = await dialogService.DisplayAlert(Text("Data", "stockcountlineinfo"),
                        Text("Receive stockcountproducts?", "stockcountlineinfo"), Text("YES", "stockcountlineinfo"), Text("NO", "stockcountlineinfo"), false);
                }

                if (downloadStock)
                {
                    IsBusy = true;

                    Dictionary<string, object> filters = null;
                    if (FilterOnWarehouse && !string.IsNullOrWhiteSpace(warehouse))
                    {
                        // The filter is sent as a JSON array with one condition: property
                        // "warehouse", operator "=", value the locked warehouse.
                        var filter = new[] { new Dictionary<string, object> { { "property", "warehouse" }, { "value", warehouse }, { "operator", "=" } } };
                        filters = new Dictionary<string, object> { { "filter", JsonConvert.SerializeObject(filter) } };
                    }

                    var data = await dataService.GetStockCountDatabase(filters);
                    var message = GetStockCountDownloadCompleteMessage(data);

                    ResetStockCount();

                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Download complete", "stockcountlineinfo"), message, Text("OK", "stockcountlineinfo"), false));
                }

                return;
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error", "stockcountlineinfo"), Text(ex.Message, "stockcountlineinfo"), Text("OK", "stockcountlineinfo"), configService.GetSetting("system", "sounds") != "false"));
                return;
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Starts from SetStandardConfig defaults. A blank setting keeps the default, and any other
        /// value means true only when it is exactly "true". Some flags depend on earlier ones, so
        /// the order matters: ShowList must be read before AddProducts, and
        /// ShowScanQuantitySelection before the unit field is hidden.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();

            var showProductNo = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductNo))
            {
                ShowProductno = showProductNo == "true";
            }

            var showProductName = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductName))
            {
                ShowProductname = showProductName == "true";
            }

            // Showing both product number and name switches to the single combined ProductInfo
            // field.
            if (ShowProductname && ShowProductno)
            {
                ShowProductno = ShowProductname = false;
                ShowProductInfo = true;
            }
            else
            {
                ShowProductInfo = false;
            }

            var showList = configService.GetSetting(Routine, "ShowList");
            if (!string.IsNullOrWhiteSpace(showList))
            {
                ShowList = showList == "true";
            }

            var showLocation = configService.GetSetting(Routine, "ShowLocation");
            if (!string.IsNullOrWhiteSpace(showLocation))
            {
                ShowLocation = showLocation == "true";
            }

            var forceLocationSelection = configService.GetSetting(Routine, "ForceLocationSelection");
            if (!string.IsNullOrWhiteSpace(forceLocationSelection))
            {
                ForceLocationSelectionAlways = forceLocationSelection.EqualsIgnoreCase("always");
                ForceLocationSelection = ForceLocationSelectionAlways || forceLocationSelection == "true";
            }

            var forceLocationSelectionSound = configService.GetSetting(Routine, "ForceLocationSelectionSound");
            if (!string.IsNullOrWhiteSpace(forceLocationSelectionSound))
            {
                ForceLocationSelectionSound = forceLocationSelectionSound == "true";
            }

            var showLocationSelection = configService.GetSetting(Routine, "ShowLocationSelection");
            if (!string.IsNullOrWhiteSpace(showLocationSelection))
            {
                ShowLocationSelection = showLocationSelection == "true";
            }

            var showLocationLock = configService.GetSetting(Routine, "ShowLocationLock");
            if (!string.IsNullOrWhiteSpace(showLocationLock))
            {
                ShowLocationLock = showLocationLock == "true";
            }

            var showUnit = configService.GetSetting(Routine, "ShowUnit");
            if (!string.IsNullOrWhiteSpace(showUnit))
            {
                ShowUnit = showUnit == "true";
            }

            var showScanQuantitySelection = configService.GetSetting(Routine, "ShowScanQuantitySelection");
            if (!string.IsNullOrWhiteSpace(showScanQuantitySelection))
            {
                ShowScanQuantitySelection = showScanQuantitySelection == "true";
            }

            // The scan quantity selector takes the unit field's place.
            if (ShowScanQuantitySelection)
            {
                ShowUnit = false;
            }

            var showQuantity = configService.GetSetting(Routine, "ShowQuantity");
            if (!string.IsNullOrWhiteSpace(showQuantity))
            {
                ShowQuantity = showQuantity == "true";
            }

            var showBatchno = configService.GetSetting(Routine, "ShowBatchno");
            if (!string.IsNullOrWhiteSpace(showBatchno))
            {
                ShowBatchnoSetting = showBatchno == "true";
            }

            var showExpiryDate = configService.GetSetting(Routine, "ShowExpiryDate");
            if (!string.IsNullOrWhiteSpace(showExpiryDate))
            {
                ShowExpiryDateSetting = showExpiryDate == "true";
            }

            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showDeleteLineButton = configService.GetSetting(Routine, "ShowDeleteLineButton");
            if (!string.IsNullOrWhiteSpace(showDeleteLineButton))
            {
                ShowDeleteLineButton = showDeleteLineButton == "true";
            }

            var showMoreButton = configService.GetSetting(Routine, "ShowMoreButton");
            if (!string.IsNullOrWhiteSpace(showMoreButton))
            {
                ShowMoreButton = showMoreButton == "true";
            }

            var showPrintLineButton = configService.GetSetting(Routine, "ShowPrintLineButton");
            if (!string.IsNullOrWhiteSpace(showPrintLineButton))
            {
                ShowPrintLineButton = showPrintLineButton == "true";
            }

            var showSendButton = configService.GetSetting(Routine, "ShowSendButton");
            if (!string.IsNullOrWhiteSpace(showSendButton))
            {
                ShowSendButton = showSendButton == "true";
            }

            var units = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(units))
            {
                Units = units == "true";
            }

            var filterOnWarehouse = configService.GetSetting(Routine, "FilterOnWarehouse");
            if (!string.IsNullOrWhiteSpace(filterOnWarehouse))
            {
                FilterOnWarehouse = filterOnWarehouse == "true";
            }

            var filterBatchesOnLockedLocationSetting = configService.GetSetting(Routine, "FilterBatchesOnLockedLocation");
            if (!string.IsNullOrWhiteSpace(filterBatchesOnLockedLocationSetting))
            {
                FilterBatchesOnLockedLocationSetting = filterBatchesOnLockedLocationSetting == "true";
            }

            var useLocationAsBatchFilter = configService.GetSetting(Routine, "UseLocationAsBatchFilter");
            if (!string.IsNullOrWhiteSpace(useLocationAsBatchFilter))
            {
                UseLocationAsBatchFilter = useLocationAsBatchFilter == "true";
            }

            var validateLocation = configService.GetSetting(Routine, "ValidateLocation");
            if (!string.IsNullOrWhiteSpace(validateLocation))
            {
                ValidateLocationSetting = validateLocation == "true";
            }

            var useLists = configService.GetSetting(Routine, "UseLists");
            if (!string.IsNullOrWhiteSpace(useLists))
            {
                UseLists = useLists == "true";
            }

            // Lists and location-as-batch-filter both manage the location themselves, so the lock
            // button is hidden.
            if (UseLists || UseLocationAsBatchFilter)
            {
                ShowLocationLock = false;
            }

            var dedicatedProductDb = configService.GetSetting(Routine, "DedicatedProductDB");
            if (!string.IsNullOrWhiteSpace(dedicatedProductDb))
            {
                DedicatedProductDB = dedicatedProductDb == "true";
            }

            var addProducts = configService.GetSetting(Routine, "AddProducts");
            if (!string.IsNullOrWhiteSpace(addProducts))
            {
                // Adding products or locations is switched off in list mode, where only listed
                // lines are counted.
                AddProducts = addProducts == "true" && !ShowList;
            }

            var addLocations = configService.GetSetting(Routine, "AddLocations");
            if (!string.IsNullOrWhiteSpace(addLocations))
            {
                AddLocations = addLocations == "true" && !ShowList;
            }

            var addLineToEnd = configService.GetSetting(Routine, "AddLineToEnd");
            if (!string.IsNullOrWhiteSpace(addLineToEnd))
            {
                AddLineToEnd = addLineToEnd == "true";
            }

            var lineStatusSelection = configService.GetSetting(Routine, "LineStatusSelection");
            if (!string.IsNullOrWhiteSpace(lineStatusSelection))
            {
                LineStatusSelection = lineStatusSelection == "true";
            }

            var datePickerFormat = configService.GetSetting("system", "DatePickerFormat", true);
            if (!string.IsNullOrWhiteSpace(datePickerFormat))
            {
                DatePickerFormat = datePickerFormat;
            }

            // Widths are parsed with the invariant culture and decimal point only, so "12.5" works
            // and "12,5" is ignored.
            if (double.TryParse(configService.GetSetting(Routine, "LocationColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double locationColWidth))
            {
                LocationColumnWidth = locationColWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "ProductnoColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double productnoColWidth))
            {
                ProductnoColumnWidth = productnoColWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "ProductnameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double productnameColWidth))
            {
                ProductnameColumnWidth = productnameColWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "BatchnoColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double batchnoColWidth))
            {
                BatchnoColumnWidth = batchnoColWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "QuantityColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double quantityColWidth))
            {
                QuantityColumnWidth = quantityColWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "UnitColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double unitColWidth))
            {
                UnitColumnWidth = unitColWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "OverviewHeaderWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double overviewHeaderWidth))
            {
                OverviewHeaderWidth = overviewHeaderWidth;
            }

            if (int.TryParse(configService.GetSetting(Routine, "SearchLimit"), out int searchlimit))
            {
                SearchLimit = searchlimit;
            }

            if (int.TryParse(configService.GetSetting(Routine, "BatchLimit"), out int batchLimit))
            {
                BatchLimit = batchLimit;
            }

            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");

            if (Enum.TryParse(configService.GetSetting(Routine, "SelectLineStatusShortcut"), true, out KeyCode selectLineStatusShortcut))
            {
                SelectLineStatusShortcut = selectLineStatusShortcut;
            }

            // Refreshes the field states for the current selection under the new settings.
            DisplayLocationField(SelectedItem);
            DisplayBatchnoField(SelectedItem);
            DisplayExpiryDateField(SelectedItem);
        }

        /// <summary>
        /// Sets every header, placeholder and button text through Text with its key.
        /// </summary>
        public override void TranslateText()
        {
            QuantityHeader = Text("Qty") + ":";
            QuantityPlaceholder = Text("Qty");
            UnitHeader = Text("Unit") + ":";
            ScanQuantityHeader = Text("Mod") + ":";
            LocationHeader = Text("Loc") + ":";
            LocationPlaceholder = Text("Loc");
            BatchnoHeader = Text("Bat") + ":";
            ExpiryDateHeader = Text("Exp") + ":";
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("LINE");
            MoreButtonText = Text("MORE");
            PrintLineButtonText = Text("LINE");
            SendButtonText = Text("SEND");
        }

        /// <summary>
        /// Defaults applied before each ApplyConfig. BatchLimit, OverviewHeaderWidth and
        /// DatePickerFormat are not reset here and keep their last value when their setting is
        /// removed.
        /// </summary>
        public void SetStandardConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowLocation = true;
            ShowLocationLock = true;
            ForceLocationSelection = false;
            ForceLocationSelectionAlways = false;
            ForceLocationSelectionSound = false;
            ShowUnit = true;
            ShowScanQuantitySelection = false;
            ShowQuantity = true;
            ShowBatchnoSetting = false;
            ShowExpiryDateSetting = false;
            ShowBackButton = true;
            ShowDeleteLineButton = true;
            ShowMoreButton = true;
            ShowPrintLineButton = true;
            ShowSendButton = true;
            Units = true;
            DedicatedProductDB = true;
            FilterOnWarehouse = false;
            FilterBatchesOnLockedLocationSetting = false;
            UseLocationAsBatchFilter = false;
            ValidateLocationSetting = false;
            UseLists = false;
            ShowList = false;
            AddProducts = false;
            AddLocations = false;
            AddLineToEnd = false;
            LineStatusSelection = false;
            SearchLimit = 100;
            ProductnoColumnWidth = 15d.GetGridLength();
            ProductnameColumnWidth = 50d.GetGridLength();
            BatchnoColumnWidth = 0d.GetGridLength();
            LocationColumnWidth = 0d.GetGridLength();
            QuantityColumnWidth = 10d.GetGridLength();
            UnitColumnWidth = 10d.GetGridLength();
            SelectLineStatusShortcut = KeyCode.F5;
        }

        /// <summary>
        /// Runs after navigation. With "open" and no stored lines, the count begins by picking a
        /// warehouse, or a list, or downloading products. Stored lines instead restore the
        /// cycle-count flag. The selection is then restored, and finally navigation is marked
        /// finished.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (parameters.ContainsKey("open"))
                {
                    // Stored lines mean the count is resumed rather than started.
                    bool autoUpdate = Items?.Count > 0;

                    if (!autoUpdate && FilterOnWarehouse)
                    {
                        IsBusy = true;

                        await Task.Run(() => NavigateToWarehousePage());
                        return;
                    }
                    else if (!autoUpdate && UseLists)
                    {
                        var useListAnswer = await dialogService.DisplayAlert(Text("Data", "stockcountlineinfo"),
                            Text("Receive stockcountproducts?", "stockcountlineinfo"),
                            Text("YES", "stockcountlineinfo"), Text("NO", "stockcountlineinfo"), false);

                        if (useListAnswer)
                        {
                            IsBusy = true;

                            // Leaves at once, because the list page decides which lines to count.
                            await Task.Run(() => NavigateToListPage());
                            return;
                        }
                    }
                    else if (!autoUpdate)
                    {
                        await InitializeStockCountProducts();
                    }
                    else
                    {
                        // A resumed count is a cycle count when any stored line has cyclecount
                        // set.
                        CycleCount = Items.Any(i => i.Get<bool>("cycleCount"));
                    }
                }

                deviceService.RunOnMainThread(() => InitializeSelectedItem());

                // Search focus is skipped when the return is about to add a line, because
                // ShowProduct will then focus the quantity or search itself.
                if (CurrentSession.Instance.HardwareKeyboard && !ContainsParameterThatAddsLine(parameters))
                {
                    SearchFocused = true;
                }
            }
            catch { }

            // Clearing this re-enables ExpiryDateUnfocused, which ignores unfocus events during
            // navigation.
            IsNavigating = false;

            RunActivation(true);
        }

        /// <summary>
        /// Lists the return keys whose handling in OnNavigatingTo adds or increments a line.
        /// </summary>
        public bool ContainsParameterThatAddsLine(NavigationParameters parameters)
        {
            return parameters.ContainsKey("selectedProduct")
                || parameters.ContainsKey("selectedLocationProduct")
                || parameters.ContainsKey("selectedLine")
                || parameters.ContainsKey("selectedBatch")
                || parameters.ContainsKey("selectedBrowsedBatch")
                || parameters.ContainsKey("addBatch")
                || parameters.ContainsKey("addLocationLine");
        }

        /// <summary>
        /// Without the dedicated count data, it only warns when the Product table is missing. With
        /// it, it offers a cycle count when that is enabled. Choosing a cycle count downloads
        /// without a second question.
        /// </summary>
        public async Task InitializeStockCountProducts()
        {
            if (!DedicatedProductDB)
            {
                if (!bxRepository.TableExists("Product"))
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No products found. Receive data first"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            else
            {
                bool showDialog = true;

                if (configService.GetSetting(Routine, "CycleCount") == "true")
                {
                    CycleCount = await dialogService.DisplayAlert(Text("Cycle count"), Text("Cycle count") + "?", Text("YES"), Text("NO"), false);
                    showDialog = !CycleCount;
                }

                await GetStockCountProducts(showDialog);
            }
        }

        /// <summary>
        /// Selects and shows the line at SelectedIndex when lines exist, otherwise clears the
        /// selection. Errors are ignored.
        /// </summary>
        public void InitializeSelectedItem()
        {
            try
            {
                if (Items?.Count > 0 && SelectedIndex <= Items.Count)
                {
                    SelectedItem = Items[SelectedIndex];
                    ShowProduct(SelectedItem);
                }
                else
                {
                    SelectedItem = null;
                    SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called through LineValuesChanged when client UI edits the selected line, so the change
        /// is persisted.
        /// </summary>
        public void ClientUILineValuesChanged()
        {
            try
            {
                UpdateDatabase(SelectedItem);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Called on a worker thread. It waits briefly, opens the warehouse page, and clears the
        /// busy indicator on the main thread.
        /// </summary>
        public void NavigateToWarehousePage()
        {
            try
            {
                Task.Delay(100).Wait();

                NavigationParameters parameters = new();
                parameters.Add("lineCount", Items?.Count ?? 0);

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountWarehousePage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Same pattern as NavigateToWarehousePage, for the list page.
        /// </summary>
        public void NavigateToListPage()
        {
            try
            {
                Task.Delay(100).Wait();

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountListPage"));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Handles a hardware scan. With SaveQuantityOnScan "true", a pending valid quantity is
        /// saved first, and errors there are ignored. The scan is then validated. Outside list
        /// mode, a scan without GTIN is applied to the current line, or moves the lock when there
        /// is no line. Any other scan starts a search.
        /// </summary>
        public async void OnScanned(ScannerData scannerData)
        {
            try
            {
                try
                {
                    if (configService.GetSetting("system", "SaveQuantityOnScan") == "true" && SelectedIndex < Items.Count && Items[SelectedIndex] != null && double.TryParse(Quantity, out _))
                    {
                        SetQuantity();
                    }
                }
                catch { }

                ValidateScannerData(scannerData);

                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && !ShowList)
                {
                    if (SelectedIndex < Items.Count && Items[SelectedIndex] != null)
                    {
                        bool itemUpdated = await AddScannerData(Items[SelectedIndex], scannerData, true);
                        ShowProduct(Items[SelectedIndex]);

                        if (itemUpdated)
                        {
                            UpdateDatabase(Items[SelectedIndex]);
                        }
                    }
                    else if (LocationLocked && !string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location")))
                    {
                        LocationUnfocused(scannerData.Extra.Get("location"), false);
                    }
                }
                else
                {
                    RunSearch(scannerData, true);
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Rejects scanner errors, duplicate barcodes when DuplicateBarcodeControl is on, and scans
        /// without usable data. A scan passes with a GTIN, with extra fields (in list mode only if
        /// they include a location), or with a batch or serial number. Serial from/to ranges and
        /// serial lists alone are refused here.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new Exceptions.BxException(scannerData.Error);
            }

            if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                ValidateBarcodeId(scannerData.BarcodeId);
            }

            if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
            {
                return;
            }

            if (scannerData.Extra?.Count > 0)
            {
                if (!ShowList || !string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location")))
                {
                    return;
                }
            }
            if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
            {
                throw new BxException("Cannot scan only serialno from/to here");
            }
            if (scannerData.SerialnoList?.Count > 0)
            {
                throw new BxException("Cannot scan only serialno list here");
            }

            throw new BxException("No data in input");
        }

        /// <summary>
        /// Copies scan data onto a line and returns whether anything changed. Expiry or best-before
        /// date and batch number are copied only for products without batch or serial numbers,
        /// because those take them from the batch. Extra fields are copied as they are, except a
        /// location on an existing line, which goes through the location logic.
        /// </summary>
        public async Task<bool> AddScannerData(IDictionary<string, object> item, ScannerData scannerData, bool existingLine = false)
        {
            bool itemUpdated = false;

            if (item != null && scannerData != null)
            {
                if (GetUseBatchnoString(item) != "1" && GetUseSerialnoString(item) != "1")
                {
                    var expiryDate = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
                    if (expiryDate != null)
                    {
                        item["expirydate"] = expiryDate.Value.ToString("s");
                        itemUpdated = true;
                    }

                    var batchno = scannerData.Batchno ?? scannerData.Serialno;
                    if (!string.IsNullOrWhiteSpace(batchno))
                    {
                        item["batchno"] = batchno;
                        itemUpdated = true;
                    }
                }

                foreach (var kvp in scannerData.Extra)
                {
                    if (kvp.Key.EqualsIgnoreCase("location") && existingLine)
                    {
                        // Under forced selection a non-new line must match count data for the
                        // scanned location. Other lines take the location through the normal
                        // unfocus validation.
                        if (ForceLocationSelection && item.Get("bxStatus") != "new")
                        {
                            await SearchLocations(kvp.Value.ToString());
                        }
                        else
                        {
                            LocationUnfocused(kvp.Value.ToString(), false);
                        }
                    }
                    else
                    {
                        item[kvp.Key] = kvp.Value;
                        itemUpdated = true;
                    }
                }
            }

            return itemUpdated;
        }

        /// <summary>
        /// Prints labels for the selected line through FastPrint. Either quantity flag makes each
        /// label count follow the line quantity. Nothing happens without a selection.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedItem != null)
                {
                    var products = new List<IDictionary<string, object>> { SelectedItem.ToObservable() };

                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Blank layout or printer fall back to the routine defaults. With printLineQuantity, each
        /// product's "copies" is set from its quantity as an int before the print service runs.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity)
        {
            if (string.IsNullOrWhiteSpace(layout))
            {
                layout = configService.GetSetting(Routine, "DefaultLayout", true);
            }
            if (string.IsNullOrWhiteSpace(printer))
            {
                printer = configService.GetSetting(Routine, "DefaultPrinter", true);
            }

            if (printLineQuantity)
            {
                foreach (var product in products)
                {
                    product["copies"] = product.Get<int>("quantity");
                }
            }

            await printService.FastPrint(products, quantity, layout, printer);
        }

        /// <summary>
        /// Prints labels for all lines, with the same options as RunFastPrint.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Items?.Count > 0)
                {
                    var products = Items.Select(l => l.ToObservable()).ToList<IDictionary<string, object>>();

                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Handles hardware keys and returns true for keys it handled. Print, status, F1 send, F9
        /// config and Back ignore repeats within 300 ms of the last accepted key: two F1 presses
        /// 200 ms apart send once. Up and down move the selection without this delay. Unhandled
        /// keys and errors return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                int index = 0;

                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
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
                        {
                            SelectLineStatus(SelectedItem);
                        }

                        LastKeyDown = DateTime.Now;
                    }

                    return true;
                }
                else if (keyCode == KeyCode.DpadUp)
                {
                    index = Items.IndexOf(SelectedItem);

                    if (index > 0)
                    {
                        deviceService.RunOnMainThread(() => ItemTapped(Items[index - 1]));
                    }

                    return true;
                }
                else if (keyCode == KeyCode.DpadDown)
                {
                    index = Items.IndexOf(SelectedItem);

                    if (Items.Count > index + 1)
                    {
                        deviceService.RunOnMainThread(() => ItemTapped(Items[index + 1]));
                    }

                    return true;
                }
                else if (keyCode == KeyCode.F1)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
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

            return false;
        }

        /// <summary>
        /// Connects key, scan and barcode print or back handlers to this page. Deactivate
        /// disconnects them, so only the active page reacts.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.PrintLine = RunFastPrint;
                BarcodeCommandHandler.Instance.PrintAll = RunFastPrintAll;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }

        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.PrintLine = null;
                BarcodeCommandHandler.Instance.PrintAll = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        #endregion
    }
}
