/*
 * Drives a screen that builds a stock transfer: products found by typed search or scanner input
 * become lines with quantity, unit, batch and from/to locations, kept in Order and Lines and
 * finally posted to the API. Each edit goes through UpdateOrderFile, which writes Order with its
 * lines as JSON into a routine-named folder, and Create reloads the first file found there.
 * Routine, which can be switched to the session's current routine, picks the configuration section
 * for the settings read and the API path used. ShowLine mirrors the selected line into the bound
 * panel properties, and SelectedLine is the target of quantity, unit, location and comment edits.
 * Activate and Deactivate attach and detach the key, scanner and barcode-command handlers, and the
 * two dialogs redirect the scanner callback while open.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Iconize;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using PelleRix.Exceptions;
using Xamarin.Forms.Internals;

namespace PelleRix.ViewModels
{
    public class StockTransferPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Services injected through the constructor; several are also handed to the base class,
        /// and these fields are the copies this class calls.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IProductSearchService productSearchService;
        private readonly IDialogService dialogService;
        private readonly IFileService fileService;
        private readonly IApiCallManager apiCallManager;
        private readonly IKeyboardService keyboardService;
        private readonly IBxRepository bxRepository;
        private readonly IPrintService printService;
        private readonly IDataService dataService;

        /// <summary>
        /// Head of the transfer being built. It carries the warehouse, warehouseto, id and filename
        /// keys read across this class, and gets the Lines collection under "lines" before each
        /// save, continue and send.
        /// </summary>
        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order
        {
            get => _order;
            set => SetProperty(ref _order, value);
        }

        /// <summary>
        /// Maximum number of batch rows requested, passed to both the offline repository search and
        /// the online GetItems call. ApplyConfig replaces the default of 1000 when the BatchLimit
        /// setting parses as an integer.
        /// </summary>
        public int BatchLimit { get; set; } = 1000;

        /// <summary>
        /// Set by NavigateToBatchListPage to the product only when a batch list was supplied.
        /// BatchSelected then builds a new line from it; when it is null, the chosen batch is
        /// applied to SelectedLine instead.
        /// </summary>
        public IDictionary<string, object> BatchProduct { get; set; }
        /// <summary>
        /// Result of the last unit query in SelectUnit. The unit picker returns an index into this
        /// list, so it has to stay unchanged between SelectUnit and the matching OnNavigatingTo.
        /// </summary>
        public List<IDictionary<string, object>> UnitList { get; set; }

        /// <summary>
        /// Destination location of the line last shown by ShowLine; with KeepNewLocation set,
        /// AddLine copies it onto each new line. It isn't bound to the view, and ClearOverview
        /// empties it.
        /// </summary>
        public string CurrentNewLocation { get; set; }

        private double _headerWidth = 50;
        public double HeaderWidth
        {
            get => _headerWidth;
            set => SetProperty(ref _headerWidth, value);
        }

        private string _productno = "";
        public string Productno
        {
            get => _productno;
            set
            {
                // ProductInfo is rebuilt from both parts on each change, so ShowLine setting
                // Productno and then Productname ends with e.g. "A100 - Bolt"; in between it
                // briefly holds the new number with the old name.
                SetProperty(ref _productno, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get => _showProductno;
            set => SetProperty(ref _showProductno, value);
        }

        private string _productname = "";
        public string Productname
        {
            get => _productname;
            set
            {
                // Same rebuild as in Productno; whichever of the two is set last decides the final
                // ProductInfo text.
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get => _showProductname;
            set => SetProperty(ref _showProductname, value);
        }

        private string _productInfo = "";
        public string ProductInfo
        {
            get => _productInfo;
            set => SetProperty(ref _productInfo, value);
        }

        /// <summary>
        /// Turned on by ApplyConfig when both number and name would be shown, in which case the two
        /// separate labels are hidden and this combined one is used.
        /// </summary>
        private bool _showProductInfo = false;
        public bool ShowProductInfo
        {
            get => _showProductInfo;
            set => SetProperty(ref _showProductInfo, value);
        }

        private string _searchBarPlaceholder;
        public string SearchBarPlaceholder
        {
            get => _searchBarPlaceholder;
            set => SetProperty(ref _searchBarPlaceholder, value);
        }

        private string _searchText = "";
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        private string _productSearchMethod;
        public string ProductSearchMethod
        {
            get => _productSearchMethod;
            set => SetProperty(ref _productSearchMethod, value);
        }

        private bool _searchFocused;
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }

        private string _quantityHeader;
        public string QuantityHeader
        {
            get => _quantityHeader;
            set => SetProperty(ref _quantityHeader, value);
        }

        private string _quantity = "";
        public string Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        private bool _showQuantity = true;
        public bool ShowQuantity
        {
            get => _showQuantity;
            set => SetProperty(ref _showQuantity, value);
        }

        private bool _quantityFocused;
        public bool QuantityFocused
        {
            get => _quantityFocused;
            set => SetProperty(ref _quantityFocused, value);
        }

        private bool _quantityEnabled;
        public bool QuantityEnabled
        {
            get => _quantityEnabled;
            set => SetProperty(ref _quantityEnabled, value);
        }

        private string _unitHeader;
        public string UnitHeader
        {
            get => _unitHeader;
            set => SetProperty(ref _unitHeader, value);
        }

        private string _unitname = "";
        public string Unitname
        {
            get => _unitname;
            set
            {
                SetProperty(ref _unitname, value);
                // The unit icon's visibility is recomputed from Units only when the unit name
                // changes, not when Units itself changes, so a new Units value shows on the next
                // ShowLine or ClearOverview.
                if (Units)
                {
                    ShowUnitIcon = true;
                }
                else
                {
                    ShowUnitIcon = false;
                }
            }
        }

        private bool _showUnit = true;
        public bool ShowUnit
        {
            get => _showUnit;
            set => SetProperty(ref _showUnit, value);
        }

        private bool _showUnitIcon = true;
        public bool ShowUnitIcon
        {
            get => _showUnitIcon;
            set => SetProperty(ref _showUnitIcon, value);
        }

        private bool _units = true;
        public bool Units
        {
            get => _units;
            set => SetProperty(ref _units, value);
        }

        private bool _unitSelectionEnabled;
        public bool UnitSelectionEnabled
        {
            get => _unitSelectionEnabled;
            set => SetProperty(ref _unitSelectionEnabled, value);
        }

        /// <summary>
        /// Also rewritten by the LineSelected setter, which gives it the same color as the delete
        /// button.
        /// </summary>
        private Color _unitIconColor = Color.FromHex("D2D3D6");
        public Color UnitIconColor
        {
            get => _unitIconColor;
            set => SetProperty(ref _unitIconColor, value);
        }

        private string _stockQuantityHeader = "";
        public string StockQuantityHeader
        {
            get => _stockQuantityHeader;
            set => SetProperty(ref _stockQuantityHeader, value);
        }

        private string _stockQuantity = "";
        public string StockQuantity
        {
            get => _stockQuantity;
            set => SetProperty(ref _stockQuantity, value);
        }

        private bool _showStockQuantity;
        public bool ShowStockQuantity
        {
            get => _showStockQuantity;
            set => SetProperty(ref _showStockQuantity, value);
        }

        private string _fromLocationHeader = "";
        public string FromLocationHeader
        {
            get => _fromLocationHeader;
            set => SetProperty(ref _fromLocationHeader, value);
        }

        private bool _showFromLocationHeader;
        public bool ShowFromLocationHeader
        {
            get => _showFromLocationHeader;
            set => SetProperty(ref _showFromLocationHeader, value);
        }

        private string _fromLocation = "";
        public string FromLocation
        {
            get => _fromLocation;
            set => SetProperty(ref _fromLocation, value);
        }

        private bool _showFromLocation;
        public bool ShowFromLocation
        {
            get => _showFromLocation;
            set => SetProperty(ref _showFromLocation, value);
        }

        private bool _fromLocationFocused;
        public bool FromLocationFocused
        {
            get => _fromLocationFocused;
            set => SetProperty(ref _fromLocationFocused, value);
        }

        private bool _fromLocationEnabled;
        public bool FromLocationEnabled
        {
            get => _fromLocationEnabled;
            set => SetProperty(ref _fromLocationEnabled, value);
        }

        private bool _showFromLocationSelection;
        public bool ShowFromLocationSelection
        {
            get => _showFromLocationSelection;
            set
            {
                // Turning the picker on forces the typed from-location field off; turning it off
                // leaves ShowFromLocation as it was. ApplyConfig sets ShowFromLocation before
                // this, so the picker wins when both settings are true.
                SetProperty(ref _showFromLocationSelection, value);
                if (value)
                {
                    ShowFromLocation = false;
                }
            }
        }

        private bool _fromLocationSelectionEnabled;
        public bool FromLocationSelectionEnabled
        {
            get => _fromLocationSelectionEnabled;
            set
            {
                SetProperty(ref _fromLocationSelectionEnabled, value);
                // The icon color follows the enabled flag, one hex value when enabled and the
                // other when disabled; the same pair is used by every enable-driven color in this
                // class.
                FromLocationSelectionIconColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _fromLocationSelectionIconColor = Color.FromHex("D2D3D6");
        public Color FromLocationSelectionIconColor
        {
            get => _fromLocationSelectionIconColor;
            set => SetProperty(ref _fromLocationSelectionIconColor, value);
        }

        private string _newLocationHeader = "";
        public string NewLocationHeader
        {
            get => _newLocationHeader;
            set => SetProperty(ref _newLocationHeader, value);
        }

        private bool _showNewLocationHeader;
        public bool ShowNewLocationHeader
        {
            get => _showNewLocationHeader;
            set => SetProperty(ref _showNewLocationHeader, value);
        }

        private string _newLocation = "";
        public string NewLocation
        {
            get => _newLocation;
            set => SetProperty(ref _newLocation, value);
        }

        private bool _showNewLocation;
        public bool ShowNewLocation
        {
            get => _showNewLocation;
            set => SetProperty(ref _showNewLocation, value);
        }

        private bool _newLocationFocused;
        public bool NewLocationFocused
        {
            get => _newLocationFocused;
            set => SetProperty(ref _newLocationFocused, value);
        }

        private bool _newLocationEnabled;
        public bool NewLocationEnabled
        {
            get => _newLocationEnabled;
            set => SetProperty(ref _newLocationEnabled, value);
        }

        private bool _showNewLocationSelection;
        public bool ShowNewLocationSelection
        {
            get => _showNewLocationSelection;
            set
            {
                // Same rule as the from side: showing the destination picker hides the typed
                // destination field, and ApplyConfig applies the picker setting last.
                SetProperty(ref _showNewLocationSelection, value);
                if (value)
                {
                    ShowNewLocation = false;
                }
            }
        }

        private bool _newLocationSelectionEnabled;
        public bool NewLocationSelectionEnabled
        {
            get => _newLocationSelectionEnabled;
            set
            {
                SetProperty(ref _newLocationSelectionEnabled, value);
                NewLocationSelectionIconColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _newLocationSelectionIconColor = Color.FromHex("D2D3D6");
        public Color NewLocationSelectionIconColor
        {
            get => _newLocationSelectionIconColor;
            set => SetProperty(ref _newLocationSelectionIconColor, value);
        }

        /// <summary>
        /// State of the text dialog used only to ask for the destination warehouse;
        /// ShowWarehouseDialog opens it and DialogOk stores DialogInput into Order["warehouseto"].
        /// </summary>
        private string _dialogName;
        public string DialogName
        {
            get => _dialogName;
            set => SetProperty(ref _dialogName, value);
        }

        private string _dialogInput;
        public string DialogInput
        {
            get => _dialogInput;
            set => SetProperty(ref _dialogInput, value);
        }

        private bool _dialogVisible;
        public bool DialogVisible
        {
            get => _dialogVisible;
            set => SetProperty(ref _dialogVisible, value);
        }

        private bool _dialogEntryFocus;
        public bool DialogEntryFocus
        {
            get => _dialogEntryFocus;
            set => SetProperty(ref _dialogEntryFocus, value);
        }

        private bool _unfocusDialogEntry;
        public bool UnfocusDialogEntry
        {
            get => _unfocusDialogEntry;
            set => SetProperty(ref _unfocusDialogEntry, value);
        }

        private string _dialogCancelButtonText;
        public string DialogCancelButtonText
        {
            get => _dialogCancelButtonText;
            set => SetProperty(ref _dialogCancelButtonText, value);
        }

        private string _dialogOkButtonText;
        public string DialogOkButtonText
        {
            get => _dialogOkButtonText;
            set => SetProperty(ref _dialogOkButtonText, value);
        }

        private Keyboard _dialogKeyboard = Keyboard.Default;
        public Keyboard DialogKeyboard
        {
            get => _dialogKeyboard;
            set => SetProperty(ref _dialogKeyboard, value);
        }

        /// <summary>
        /// State of the second dialog, which asks for a line comment; CommentDialogOk refuses blank
        /// input and writes the text to SelectedLine["comment"].
        /// </summary>
        private string _commentDialogName;
        public string CommentDialogName
        {
            get => _commentDialogName;
            set => SetProperty(ref _commentDialogName, value);
        }

        private string _commentDialogInput;
        public string CommentDialogInput
        {
            get => _commentDialogInput;
            set => SetProperty(ref _commentDialogInput, value);
        }

        private bool _commentDialogVisible;
        public bool CommentDialogVisible
        {
            get => _commentDialogVisible;
            set => SetProperty(ref _commentDialogVisible, value);
        }

        private bool _commentDialogEntryFocus;
        public bool CommentDialogEntryFocus
        {
            get => _commentDialogEntryFocus;
            set => SetProperty(ref _commentDialogEntryFocus, value);
        }

        private bool _unfocusCommentDialogEntry;
        public bool UnfocusCommentDialogEntry
        {
            get => _unfocusCommentDialogEntry;
            set => SetProperty(ref _unfocusCommentDialogEntry, value);
        }

        private string _commentDialogOkButtonText;
        public string CommentDialogOkButtonText
        {
            get => _commentDialogOkButtonText;
            set => SetProperty(ref _commentDialogOkButtonText, value);
        }

        /// <summary>
        /// True when the comment dialog was opened by a WarningComment product status in AddLine,
        /// false when opened after a location mismatch; CommentDialogOk uses it to decide whether
        /// focus returns to the quantity field.
        /// </summary>
        public bool CommentDialogFromStatus { get; set; }

        /// <summary>
        /// Column widths and headers of the line list. The starting widths here match the values
        /// SetDefaultConfig restores before ApplyConfig applies the per-routine width settings.
        /// </summary>
        private GridLength _locationColumnWidth = Extensions.GetGridLength(0);
        public GridLength LocationColumnWidth
        {
            get => _locationColumnWidth;
            set => SetProperty(ref _locationColumnWidth, value);
        }

        private string _locationColumnHeader;
        public string LocationColumnHeader
        {
            get => _locationColumnHeader;
            set => SetProperty(ref _locationColumnHeader, value);
        }

        private GridLength _newLocationColumnWidth = Extensions.GetGridLength(0);
        public GridLength NewLocationColumnWidth
        {
            get => _newLocationColumnWidth;
            set => SetProperty(ref _newLocationColumnWidth, value);
        }

        private string _newLocationColumnHeader;
        public string NewLocationColumnHeader
        {
            get => _newLocationColumnHeader;
            set => SetProperty(ref _newLocationColumnHeader, value);
        }

        private GridLength _productnoColumnWidth = Extensions.GetGridLength(20);
        public GridLength ProductnoColumnWidth
        {
            get => _productnoColumnWidth;
            set => SetProperty(ref _productnoColumnWidth, value);
        }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader
        {
            get => _productnoColumnHeader;
            set => SetProperty(ref _productnoColumnHeader, value);
        }

        private GridLength _productnameColumnWidth = Extensions.GetGridLength(70);
        public GridLength ProductnameColumnWidth
        {
            get => _productnameColumnWidth;
            set => SetProperty(ref _productnameColumnWidth, value);
        }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader
        {
            get => _productnameColumnHeader;
            set => SetProperty(ref _productnameColumnHeader, value);
        }

        private GridLength _batchnoColumnWidth = Extensions.GetGridLength(0);
        public GridLength BatchnoColumnWidth
        {
            get => _batchnoColumnWidth;
            set => SetProperty(ref _batchnoColumnWidth, value);
        }

        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader
        {
            get => _batchnoColumnHeader;
            set => SetProperty(ref _batchnoColumnHeader, value);
        }

        private string _quantityColumnHeader;
        public string QuantityColumnHeader
        {
            get => _quantityColumnHeader;
            set => SetProperty(ref _quantityColumnHeader, value);
        }

        private GridLength _quantityColumnWidth = Extensions.GetGridLength(10);
        public GridLength QuantityColumnWidth
        {
            get => _quantityColumnWidth;
            set => SetProperty(ref _quantityColumnWidth, value);
        }

        private GridLength _unitColumnWidth = Extensions.GetGridLength(0);
        public GridLength UnitColumnWidth
        {
            get => _unitColumnWidth;
            set => SetProperty(ref _unitColumnWidth, value);
        }

        private string _unitColumnHeader;
        public string UnitColumnHeader
        {
            get => _unitColumnHeader;
            set => SetProperty(ref _unitColumnHeader, value);
        }

        private ObservableDictionary<string, object> _selectedLine;
        public ObservableDictionary<string, object> SelectedLine
        {
            get => _selectedLine;
            set
            {
                // LineSelected is derived here, and its setter recolors the delete and unit
                // buttons; it also gates DeleteLineCommand and SelectUnitCommand.
                SetProperty(ref _selectedLine, value);
                LineSelected = value != null;
            }
        }

        /// <summary>
        /// Ordered transfer lines. This same collection object is placed into Order["lines"] before
        /// saving, continuing or sending, so the JSON file and the payload hold these very line
        /// dictionaries.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _lines;
        public ObservableCollection<ObservableDictionary<string, object>> Lines
        {
            get => _lines;
            set => SetProperty(ref _lines, value);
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

        private string _deleteLineButtonText;
        public string DeleteLineButtonText
        {
            get => _deleteLineButtonText;
            set => SetProperty(ref _deleteLineButtonText, value);
        }

        private bool _showDeleteLineButton = true;
        public bool ShowDeleteLineButton
        {
            get => _showDeleteLineButton;
            set => SetProperty(ref _showDeleteLineButton, value);
        }

        private bool _lineSelected;
        public bool LineSelected
        {
            get => _lineSelected;
            set
            {
                SetProperty(ref _lineSelected, value);
                // The chained assignment gives the delete button and the unit icon one shared
                // color taken from the selection state.
                DeleteLineButtonColor = UnitIconColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _deleteLineButtonColor = Color.FromHex("D2D3D6");
        public Color DeleteLineButtonColor
        {
            get => _deleteLineButtonColor;
            set => SetProperty(ref _deleteLineButtonColor, value);
        }

        private string _batchButtonText;
        public string BatchButtonText
        {
            get => _batchButtonText;
            set => SetProperty(ref _batchButtonText, value);
        }

        private bool _showBatchButton;
        public bool ShowBatchButton
        {
            get => _showBatchButton;
            set => SetProperty(ref _showBatchButton, value);
        }

        private string _continueButtonText;
        public string ContinueButtonText
        {
            get => _continueButtonText;
            set => SetProperty(ref _continueButtonText, value);
        }

        private bool _showContinueButton = true;
        public bool ShowContinueButton
        {
            get => _showContinueButton;
            set => SetProperty(ref _showContinueButton, value);
        }

        private bool _canContinue;
        public bool CanContinue
        {
            get => _canContinue;
            set
            {
                SetProperty(ref _canContinue, value);
                // Continue is reachable only while CanContinue is true, through both the command's
                // can-execute check and the F1 key in KeyDown.
                ContinueButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _continueButtonColor = Color.FromHex("D2D3D6");
        public Color ContinueButtonColor
        {
            get => _continueButtonColor;
            set => SetProperty(ref _continueButtonColor, value);
        }

        private string _sendButtonText;
        public string SendButtonText
        {
            get => _sendButtonText;
            set => SetProperty(ref _sendButtonText, value);
        }

        private bool _showSendButton = true;
        public bool ShowSendButton
        {
            get => _showSendButton;
            set
            {
                SetProperty(ref _showSendButton, value);
                // Showing the send button hides the continue button. ApplyConfig sets
                // ShowContinueButton first, so a true ShowSendButton setting, or OrderHead "first"
                // or "off", wins over it.
                if (value)
                {
                    ShowContinueButton = false;
                }
            }
        }

        private bool _sendButtonEnabled;
        public bool SendButtonEnabled
        {
            get => _sendButtonEnabled;
            set
            {
                // Also acts as the guard against a second send: AllowSend clears it before its
                // asynchronous checks, and the failure, cancel and error paths set it back to
                // true.
                SetProperty(ref _sendButtonEnabled, value);
                SendButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        private Color _sendButtonColor = Color.FromHex("D2D3D6");
        public Color SendButtonColor
        {
            get => _sendButtonColor;
            set => SetProperty(ref _sendButtonColor, value);
        }

        public StockTransferPageViewModel(INavigationService navigationService,
                                          ITimeService timeService,
                                          ITranslationService translationService,
                                          IConfigService configService,
                                          IDeviceService deviceService,
                                          IProductSearchService productSearchService,
                                          IDialogService dialogService,
                                          IFileService fileService,
                                          IApiCallManager apiCallManager,
                                          IKeyboardService keyboardService,
                                          IBxRepository bxRepository,
                                          IPrintService printService,
                                          IDataService dataService,
                                          IToastService toastService,
                                          IErrorReportService errorReportService) :

            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            // Stores the services and starts Routine and Screen at "stocktransfer"; OnNavigatingTo
            // may later switch Routine to the session's routine, which moves every routine-keyed
            // setting lookup to another section.
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.productSearchService = productSearchService;
            this.dialogService = dialogService;
            this.fileService = fileService;
            this.apiCallManager = apiCallManager;
            this.keyboardService = keyboardService;
            this.bxRepository = bxRepository;
            this.printService = printService;
            this.dataService = dataService;

            Routine = "stocktransfer";
            Screen = "stocktransfer";
        }

        /// <summary>
        /// Each command property builds a new command object on every read; the second lambda,
        /// where given, is the can-execute check evaluated against the current state.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () => RunGoBack());
        public BxCommand DeleteLineCommand => new BxCommand(timeService, async () => await RunDeleteLine(), () => LineSelected);
        public BxCommand ContinueCommand => new BxCommand(timeService, () => RunContinue(), () => CanContinue);
        /// <summary>
        /// A typed search is wrapped as scanner data with only GTIN set and scanned=false, which
        /// skips scan validation and accumulation in AddableProductFound.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(new ScannerData() { GTIN = SearchText }, false));
        public DelegateCommand<bool?> QuantityUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => await QuantityUnfocused(completed));
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand BatchCommand => new BxCommand(timeService, () => RunBatch(SelectedLine));
        /// <summary>
        /// Passes the bound text with focusOnError=true; the completed flag from the view decides
        /// whether focus moves on afterwards.
        /// </summary>
        public DelegateCommand<bool?> NewLocationUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => await NewLocationUnfocused(NewLocation, true, completed));
        public BxCommand DialogCancelCommand => new BxCommand(timeService, () => DialogCancel());
        public BxCommand DialogOkCommand => new BxCommand(timeService, () => DialogOk());
        public BxCommand CommentDialogOkCommand => new BxCommand(timeService, () => CommentDialogOk());
        public BxCommand SendCommand => new BxCommand(timeService, () => Send(), () => SendButtonEnabled);

        public BxCommand SelectUnitCommand => new BxCommand(timeService, () => SelectUnit(), () => LineSelected && UnitSelectionEnabled);
        public DelegateCommand<bool?> FromLocationUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => await FromLocationUnfocused(FromLocation, true, completed));
        /// <summary>
        /// The from picker lists locations of the order's warehouse and the new-location picker
        /// those of warehouseto; the first argument names the parameter OnNavigatingTo expects back
        /// from the picker.
        /// </summary>
        public BxCommand SelectFromLocationCommand => new BxCommand(timeService, () => RunSelectLocation("selectedFromLocation", Order.Get<string>("warehouse")), () => FromLocationSelectionEnabled);
        public BxCommand SelectNewLocationCommand => new BxCommand(timeService, () => RunSelectLocation("selectedNewLocation", Order.Get<string>("warehouseto")), () => NewLocationSelectionEnabled);

        /// <summary>
        /// Queries up to 150 units whose productno matches the current product with LIKE, plus rows
        /// stored with productno '0' or empty, and opens ListViewPage with them. The page returns
        /// the chosen index under selectedUnit, which OnNavigatingTo resolves through UnitList.
        /// </summary>
        private void SelectUnit()
        {
            try
            {
                UnitList = bxRepository.Query("select * from Unit where productno like ? or productno = '0' or productno = '' limit 150", new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>("productno", Productno) });
                if (UnitList == null || !UnitList.Any())
                {
                    // An empty or null query result stops here with an alert and no navigation,
                    // leaving UnitList empty or null.
                    dialogService.DisplayAlert(Text("Error"), Text("No units found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }
                List<ListItem> items = Extensions.ToListItemList(UnitList, "unit", "unitname", "factor").ToUnitList();

                NavigationParameters parameter = new NavigationParameters()
                {
                    { "items", items },
                    { "listName", Text("Units") },
                    { "returnParameterName", "selectedUnit" }
                };

                // Navigation is posted to the UI thread through deviceService.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ListViewPage", parameter));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies the chosen unit row onto SelectedLine: factor is stored as unitfactor, productno
        /// is skipped so the line keeps its product, and every other key is written lower-cased.
        /// The unit's gtin is also kept as unitgtin, then the line is redrawn and the order saved.
        /// Does nothing when no line is selected.
        /// </summary>
        public void UpdateWithUnit(IDictionary<string, object> unit)
        {
            if (SelectedLine != null)
            {
                foreach (var kvp in unit)
                {
                    switch (kvp.Key.ToLower())
                    {
                        case "factor":
                            SelectedLine["unitfactor"] = unit.Get<double>("factor");
                            break;
                        case "productno":
                            break;
                        default:
                            SelectedLine[kvp.Key.ToLower()] = unit[kvp.Key.ToLower()];
                            break;
                    }
                }
                SelectedLine["unitgtin"] = unit.Get("gtin");
                ShowLine(SelectedLine);
                UpdateOrderFile();
            }
        }

        /// <summary>
        /// Two independent checks, each switched by a routine setting: RequireWarehouse=true
        /// demands a non-blank code for each visible side, and ValidateWarehouse=true looks each
        /// visible side up. A side counts as visible unless its Show setting is exactly "false", so
        /// an unset setting means visible. Returns false after the first failure's alert.
        /// </summary>
        public async Task<bool> ApproveWarehouses()
        {
            bool warehouseVisible = configService.GetSetting(Routine, "ShowWarehouse") != "false";
            bool warehouseToVisible = configService.GetSetting(Routine, "ShowWarehouseTo") != "false";
            if (configService.GetSetting(Routine, "RequireWarehouse") == "true")
            {
                if ((warehouseVisible && string.IsNullOrWhiteSpace(Order.Get<string>("warehouse"))) || (warehouseToVisible && string.IsNullOrWhiteSpace(Order.Get<string>("warehouseto"))))
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("From and to warehouse is required"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return false;
                }
            }
            if (configService.GetSetting(Routine, "ValidateWarehouse") == "true")
            {
                if (warehouseVisible && !await ValidateFromWarehouse())
                {
                    return false;
                }
                if (warehouseToVisible && !await ValidateToWarehouse())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Valid when the base ValidateWarehouse lookup yields a non-blank warehouse value; a null
        /// result also fails through the null-conditional access.
        /// </summary>
        public async Task<bool> ValidateFromWarehouse()
        {
            var checkedWarehouse = ValidateWarehouse(Order.Get<string>("warehouse"));
            if (string.IsNullOrWhiteSpace(checkedWarehouse?.Get("warehouse")))
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Warehouse") + " " + Order.Get<string>("warehouse") + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same check as ValidateFromWarehouse for warehouseto, with the message naming the new
        /// warehouse.
        /// </summary>
        public async Task<bool> ValidateToWarehouse()
        {
            var checkedWarehouse = ValidateWarehouse(Order.Get<string>("warehouseto"));
            if (string.IsNullOrWhiteSpace(checkedWarehouse?.Get("warehouse")))
            {
                await dialogService.DisplayAlert(Text("Error"), Text("New Warehouse") + " " + Order.Get<string>("warehouseto") + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false at once when sending is already disabled; otherwise disables it for the
        /// length of the checks. Each failure path re-enables it, while on success it stays
        /// disabled so a second tap or F1 can't start another send until Send or SendStockTransfer
        /// re-enable it on cancel or error.
        /// </summary>
        public async Task<bool> AllowSend()
        {
            if (!SendButtonEnabled)
            {
                return false;
            }

            SendButtonEnabled = false;
            if (!await ApproveWarehouses())
            {
                SendButtonEnabled = true;
                return false;
            }
            // Lines?.Any() != true is true both for a null Lines and for an empty one.
            if (Lines?.Any() != true)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("No lines to send"), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                SendButtonEnabled = true;
                return false;
            }

            // Location checks run only with ValidateLocation=true and after the warehouse checks,
            // so a bad warehouse is reported before any line problem.
            if (configService.GetSetting(Routine, "ValidateLocation") == "true")
            {
                if (!await ValidateLocations())
                {
                    SendButtonEnabled = true;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// async void because it is invoked directly from a command and from KeyDown; every failure
        /// is caught here, since an exception from an async void method doesn't reach the caller.
        /// </summary>
        public async void Send()
        {
            try
            {
                if (!await AllowSend())
                {
                    return;
                }
                // The confirmation is shown unless ShowSendDialog is exactly "false", and plays no
                // sound; answering NO re-enables the send button. After ConfigureAwait(false) the
                // rest may continue on a pool thread, and later UI work in SendStockTransfer goes
                // through RunOnMainThread.
                if (configService.GetSetting(Routine, "ShowSendDialog") != "false")
                {
                    if (!await dialogService.DisplayAlert(Text("Send?"), Text("Send stocktransfer?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))
                    {
                        SendButtonEnabled = true;
                        return;
                    }
                }
                IsBusy = true;
                await SendStockTransfer();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Could not send stocktransfer") + ". " + Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                SendButtonEnabled = true;
            }
        }

        /// <summary>
        /// Posts the prepared order; on success deletes the local JSON file and returns to the menu
        /// with a completion alert. The path is "stocktransfer" for the default routine and
        /// "custommodule/&lt;Routine&gt;" otherwise, and the folder follows the same rule as
        /// UpdateOrderFile, so the file deleted is the one that method wrote. IsBusy is cleared on
        /// the UI thread in every case.
        /// </summary>
        public async Task SendStockTransfer()
        {
            ObservableDictionary<string, object> orderToSend;
            try
            {
                orderToSend = PrepareOrderToSend();
                string path = Routine.EqualsIgnoreCase("stocktransfer") ? "stocktransfer" : "custommodule/" + Routine;
                Response response = await apiCallManager.Post(path, "1.0", orderToSend);
                if (!response.Success)
                {
                    // A failed response becomes a BxException carrying the error text or, when
                    // that is null, the status code, and is reported by the catch below like any
                    // other failure.
                    throw new BxException(response.Error ?? response.StatusCode.ToString());
                }

                // The id shown prefers the first returned row's orderno and falls back to its id;
                // with no rows it stays empty and GetSendMessage leaves it out.
                var returnList = response.Data?.ToDictionaryList();
                string id = "";
                if (returnList?.Count > 0)
                {
                    id = returnList[0].Get<string>("orderno");
                    if (string.IsNullOrWhiteSpace(id))
                    {
                        id = returnList[0].Get<string>("id");
                    }
                }
                string filename = orderToSend.Get<string>("filename");
                string filePath = (Routine.EqualsIgnoreCase("stocktransfer") ? "StockTransfers" : Routine + "s") + "/" + filename;
                if (fileService.FileExists(filePath))
                {
                    fileService.DeleteFile(filePath);
                }

                var message = GetSendMessage(id, response.Warning);
                // The completion alert plays a sound only when the response carried a warning and
                // system sounds aren't set to "false".
                var sendMessageSound = !string.IsNullOrWhiteSpace(response.Warning) && configService.GetSetting("system", "sounds") != "false";
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Complete"), message, Text("OK"), sendMessageSound));
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PelleRix:///MenuPage"));
            }

            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Could not send stocktransfer") + ". " + Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                SendButtonEnabled = true;
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Builds the payload from Order.ToObservable(), stamps employee and device config values
        /// on it, then writes the head warehouses onto each line. The line dictionaries in Lines
        /// are changed in place: each gets warehouseto from the head, and warehouse too unless
        /// UseWarehouseFromBatch is true, in which case the warehouse already on the line, such as
        /// one set by SetBatchProperties, is kept.
        /// </summary>
        public ObservableDictionary<string, object> PrepareOrderToSend()
        {
            ObservableDictionary<string, object> orderToSend = Order.ToObservable();
            orderToSend.SetEmployeeOnOrder(Routine);
            orderToSend.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);
            foreach (var line in Lines)
            {
                if (configService.GetSetting(Routine, "UseWarehouseFromBatch") != "true")
                {
                    line["warehouse"] = orderToSend.Get("warehouse");
                }

                line["warehouseto"] = orderToSend.Get("warehouseto");
            }
            orderToSend["lines"] = Lines;
            return orderToSend;
        }

        /// <summary>
        /// Walks every line. A line holding a batches key has each batch checked instead of the
        /// line itself, with isBatch=true, and a batches key with a null or empty list passes with
        /// no check. Stops at the first failure, whose alert has already been shown.
        /// </summary>
        public async Task<bool> ValidateLocations()
        {
            foreach (var line in Lines)
            {
                if (line.ContainsKeyIgnoreCase("batches"))
                {
                    var batches = line.GetDictList("batches");
                    if (batches?.Count > 0)
                    {
                        foreach (var batch in batches)
                        {
                            if (!await ValidateLocationsOnLine(batch, true))
                            {
                                return false;
                            }
                        }
                    }
                }
                else if (!await ValidateLocationsOnLine(line))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The destination is checked whenever its field or picker is shown. The source is checked
        /// for batch entries always, and for plain lines only when a source field or picker is
        /// shown and the product does no batch or serial lookup; e.g. UseBatchno "Lookup" or
        /// UseSerialno "AllowEmpty" skips the source check on a plain line.
        /// </summary>
        public async Task<bool> ValidateLocationsOnLine(IDictionary<string, object> line, bool isBatch = false)
        {
            bool valid = true;
            if (ShowNewLocation || ShowNewLocationSelection)
            {
                valid = await ValidateLocationForSend(line, Order.Get<string>("warehouseto"), "newlocation", isBatch);
                if (!valid)
                {
                    return false;
                }
            }
            string useSerialnoString = GetUseSerialnoString(line);
            string useBatchnoString = GetUseBatchnoString(line);
            bool batchnoLookup = new string[] { "1", "Lookup" }.ContainsIgnoreCase(useBatchnoString);
            bool serialnoLookup = new string[] { "1", "AllowEmpty", "Lookup" }.ContainsIgnoreCase(useSerialnoString);
            if (((ShowFromLocation || ShowFromLocationSelection) && !serialnoLookup && !batchnoLookup) || isBatch)
            {
                valid = await ValidateLocationForSend(line, Order.Get<string>("warehouse"), "location", isBatch);
            }
            return valid;
        }

        /// <summary>
        /// Looks the entered location up in the given warehouse for the line's product. An empty
        /// entry and an unknown location both fail, with a message naming the product and, where
        /// present, the batch number. On success the looked-up location value replaces the entered
        /// one, and its id goes under locationKey + "id" (locationid or newlocationid) when
        /// non-blank.
        /// </summary>
        public async Task<bool> ValidateLocationForSend(IDictionary<string, object> line, string warehouse, string locationKey, bool isBatch = false)
        {
            var locationDict = ValidateLocation(warehouse, line.Get<string>(locationKey), line.Get<string>("productno"));
            var location = locationDict?.Get("location");
            if (string.IsNullOrWhiteSpace(line.Get<string>(locationKey)) || string.IsNullOrWhiteSpace(location))
            {
                string message = string.IsNullOrWhiteSpace(line.Get<string>(locationKey)) ? Text("Location must be entered") : Text("Location") + " " + line.Get<string>(locationKey) + " " + Text("not valid");
                if (isBatch)
                {
                    message += " " + Text("on batch with productno") + ": " + line.Get("productno") + " " + Text("and batchno") + ": " + line.Get("batchno");
                }
                else
                {
                    message += " " + Text("on line with productno") + ": " + line.Get("productno");
                    if (!string.IsNullOrWhiteSpace(line.Get<string>("batchno")))
                    {
                        message += " " + Text("and batchno") + ": " + line.Get("batchno");
                    }
                }

                await dialogService.DisplayAlert(Text("Error"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }

            // Only a ValidateLocationType of exactly "true" triggers the type check at send time;
            // "warning" is honoured only in LocationUnfocused while typing.
            string validateLocationType = configService.GetSetting(Routine, "ValidateLocationType");
            string locationType = locationDict.Get<string>("locationtype");
            bool typeProblem = validateLocationType == "true" && !await ValidateLocationType(line, location, locationType, validateLocationType, true, isBatch);
            if (typeProblem)
            {
                return false;
            }

            line[locationKey] = locationDict.Get("location");
            if (!string.IsNullOrWhiteSpace(locationDict.Get<string>("locationid")))
            {
                line[locationKey + "id"] = locationDict.Get("locationid");
            }
            return true;
        }

        /// <summary>
        /// Example: id "1234" with warning "Low stock" yields "Stocktransfer was successfully sent
        /// with id 1234.", a blank line, "WARNING!" and "Low stock", each part passed through Text.
        /// A blank id or "0" is left out of the message.
        /// </summary>
        public string GetSendMessage(string id, string warning)
        {
            string message = Text("Stocktransfer was successfully sent");
            if (!string.IsNullOrWhiteSpace(id) && id != "0")
            {
                message += " " + Text("with id") + " " + id;
            }

            if (!string.IsNullOrWhiteSpace(warning))
            {
                message += ".\n\n" + Text("WARNING!") + "\n" + Text(warning);
            }
            return message;
        }

        /// <summary>
        /// Closes the warehouse dialog without storing anything and hands scanner input back to
        /// OnScanned, undoing the redirect made by ShowWarehouseDialog.
        /// </summary>
        private void DialogCancel()
        {
            try
            {
                DialogInput = "";
                DialogVisible = false;
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Stores the entered text as the destination warehouse without checking it here and saves
        /// the order; empty input leaves warehouseto as an empty string. The UI work is posted to
        /// the main thread, while the scanner handler is restored at once on the calling thread.
        /// </summary>
        private void DialogOk()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    DialogVisible = false;
                    UnfocusDialogEntry = true;
                    keyboardService.HideKeyboard();
                    Order["warehouseto"] = DialogInput;
                    DialogInput = "";
                    UpdateOrderFile();
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                });
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// A blank comment shows an error and keeps the dialog open. Otherwise the comment is
        /// written to SelectedLine and saved, and focus goes to quantity when the dialog came from
        /// a product status, quantity is enabled and FocusQuantity isn't "false"; else to search on
        /// hardware-keyboard devices.
        /// </summary>
        private void CommentDialogOk()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(CommentDialogInput))
                {
                    dialogService.DisplayAlert(Text("Error"), Text("Comment required"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                deviceService.RunOnMainThread(() =>
                {
                    CommentDialogVisible = false;
                    UnfocusCommentDialogEntry = true;
                    keyboardService.HideKeyboard();
                    SelectedLine["comment"] = CommentDialogInput;
                    CommentDialogInput = "";
                    UpdateOrderFile();
                    if (CommentDialogFromStatus && QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                    {
                        QuantityFocused = true;
                    }
                    else if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                });
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Validates the source location through LocationUnfocused against the order's warehouse.
        /// On error the field is reset to the line's stored location and, when the entry was
        /// completed and the field is shown and enabled, focus is returned to it. On success a real
        /// change is committed by UpdateFromLocation before focus is moved.
        /// </summary>
        public async Task FromLocationUnfocused(string location, bool focusOnError, bool? completed = null)
        {
            try
            {
                string locationProperty = "location";
                var (validatedLocation, locationId, updateLocation, error) = await LocationUnfocused(location, Order.Get<string>("warehouse"), locationProperty);
                if (error)
                {
                    FromLocation = SelectedLine.Get<string>(locationProperty);
                    if (focusOnError && ShowFromLocation && FromLocationEnabled && completed == true)
                    {
                        FromLocationFocused = true;
                    }
                }
                else
                {
                    if (updateLocation)
                    {
                        await UpdateFromLocation(validatedLocation, locationId);
                    }
                    deviceService.RunOnMainThread(() =>
                    {
                        try
                        {
                            // Focus moves only after a completed entry on a hardware-keyboard
                            // device: to the destination field when it is shown, enabled and
                            // FocusLocation is "true", otherwise to search.
                            if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                            {
                                if (ShowNewLocation && NewLocationEnabled && configService.GetSetting(Routine, "FocusLocation") == "true")
                                {
                                    NewLocationFocused = true;
                                }
                                else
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
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Same flow as FromLocationUnfocused for the destination, validated against warehouseto;
        /// after a success focus can only move to search.
        /// </summary>
        public async Task NewLocationUnfocused(string location, bool focusOnError, bool? completed = null)
        {
            try
            {
                string locationProperty = "newlocation";
                var (validatedLocation, locationId, updateLocation, error) = await LocationUnfocused(location, Order.Get<string>("warehouseto"), locationProperty);
                if (error)
                {
                    NewLocation = SelectedLine.Get<string>(locationProperty);
                    if (focusOnError && ShowNewLocation && NewLocationEnabled && completed == true)
                    {
                        NewLocationFocused = true;
                    }
                }
                else
                {
                    if (updateLocation)
                    {
                        await UpdateNewLocation(validatedLocation, locationId);
                    }
                    deviceService.RunOnMainThread(() =>
                    {
                        try
                        {
                            if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                            {
                                SearchFocused = true;
                            }
                        }
                        catch
                        {
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns the outcome without touching the line. Blank input is an error only when
        /// ValidateLocation is "true"; without validation any value differing from the stored one,
        /// blank included, is accepted as changed. An unchanged value returns changed=false and no
        /// error, so callers commit nothing.
        /// </summary>
        public async Task<(string location, string locationId, bool changed, bool error)> LocationUnfocused(string location, string warehouse, string locationProperty)
        {
            string locationId = "";
            bool error = false;
            bool changed = false;

            if (string.IsNullOrWhiteSpace(location) && configService.GetSetting(Routine, "ValidateLocation") == "true")
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Location cannot be empty"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                error = true;
            }
            else if (location != SelectedLine.Get<string>(locationProperty))
            {
                changed = true;
                if (configService.GetSetting(Routine, "ValidateLocation") == "true")
                {
                    // With validation the lookup result replaces the typed value; a type check
                    // runs when ValidateLocationType is "warning" or "true", and the location id
                    // is returned only once that check has passed.
                    var locationDict = ValidateLocation(warehouse, location, SelectedLine.Get<string>("productno"));
                    if (string.IsNullOrWhiteSpace(locationDict?.Get("location")))
                    {
                        await dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + location + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                        error = true;
                    }
                    else
                    {
                        location = locationDict.Get("location");
                        string validateLocationType = configService.GetSetting(Routine, "ValidateLocationType");
                        string locationType = locationDict.Get<string>("locationtype");
                        bool typeProblem = (validateLocationType == "warning" || validateLocationType == "true") && !await ValidateLocationType(SelectedLine, location, locationType, validateLocationType, false);
                        if (typeProblem)
                        {
                            error = true;
                        }
                        else
                        {
                            locationId = locationDict.Get<string>("locationid");
                        }
                    }
                }
            }

            return (location, locationId, changed, error);
        }

        /// <summary>
        /// Commits a validated destination to SelectedLine, first asking for confirmation when it
        /// differs from the line's expectedNewLocation; declining restores the field from the line.
        /// When confirmed and the CommentNewLocationMismatch setting read by GetLineSetting is
        /// "true", the comment dialog opens after the save with fromStatus=false.
        /// </summary>
        public async Task UpdateNewLocation(string location, string locationId = null)
        {
            string expectedLocation = SelectedLine.Get<string>("expectedNewLocation");
            var (changeLocation, requireComment) = await WarnExpectedLocation(location, expectedLocation, "CommentNewLocationMismatch");
            if (!changeLocation)
            {
                NewLocation = SelectedLine.Get<string>("newLocation");
                return;
            }
            SelectedLine["newlocation"] = NewLocation = location;
            if (!string.IsNullOrWhiteSpace(locationId))
            {
                SelectedLine["newlocationid"] = locationId;
            }
            UpdateOrderFile();
            if (requireComment)
            {
                ShowCommentDialog(false);
            }
        }

        /// <summary>
        /// Source-side twin of UpdateNewLocation, using expectedFromLocation, the location and
        /// locationid keys and the CommentFromLocationMismatch setting.
        /// </summary>
        public async Task UpdateFromLocation(string location, string locationId = null)
        {
            string expectedLocation = SelectedLine.Get<string>("expectedFromLocation");
            var (changeLocation, requireComment) = await WarnExpectedLocation(location, expectedLocation, "CommentFromLocationMismatch");
            if (!changeLocation)
            {
                FromLocation = SelectedLine.Get<string>("location");
                return;
            }
            SelectedLine["location"] = FromLocation = location;
            if (!string.IsNullOrWhiteSpace(locationId))
            {
                SelectedLine["locationid"] = locationId;
            }
            UpdateOrderFile();
            if (requireComment)
            {
                ShowCommentDialog(false);
            }
        }

        /// <summary>
        /// No expected location, or an EqualsIgnoreCase match, returns (true, false) without a
        /// prompt. For example "B-02" against an expected "A-01" asks; YES gives
        /// changeLocation=true and reads the comment setting, NO gives (false, false).
        /// </summary>
        public async Task<(bool changeLocation, bool requireComment)> WarnExpectedLocation(string location, string expectedLocation, string commentMismatchSettingName)
        {
            bool changeLocation = true;
            bool requireComment = false;
            if (!string.IsNullOrWhiteSpace(expectedLocation) && !location.EqualsIgnoreCase(expectedLocation))
            {
                string warningMessage = Text("Location") + ": " + location + " " + Text("does not match expected location") + ": " + expectedLocation + ". " + Text("Change anyway?");
                changeLocation = await dialogService.DisplayWarning(Text("Warning"), warningMessage, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                if (changeLocation)
                {
                    requireComment = GetLineSetting(SelectedLine, commentMismatchSettingName, true).EqualsIgnoreCase("true");
                }
            }

            return (changeLocation, requireComment);
        }

        /// <summary>
        /// Chooses the batch flow: Lookup in either UseSerialno or UseBatchno opens the batch list
        /// page with the supplied batches, any other value opens the batch entry page for the
        /// selected line. IsBusy is set here and cleared by the navigation method's finally on its
        /// background task; only a failure before the task starts clears it here.
        /// </summary>
        private void RunBatch(IDictionary<string, object> product, List<IDictionary<string, object>> batches = null, List<IDictionary<string, object>> filteredBatches = null, ScannerData scannerData = null)
        {
            try
            {
                IsBusy = true;
                var useSerialnoString = GetUseSerialnoString(product);
                var useBatchnoString = GetUseBatchnoString(product);
                if (useSerialnoString.EqualsIgnoreCase("Lookup") || useBatchnoString.EqualsIgnoreCase("Lookup"))
                {
                    Task.Run(() => NavigateToBatchListPage(product, batches, filteredBatches));
                }
                else
                {
                    Task.Run(() => NavigateToBatchPage(scannerData));
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Runs on a worker task and blocks it for 100 ms before navigating. BatchProduct is set
        /// only when batches were passed, which makes BatchSelected add the returned batch as a new
        /// line; with batches null, as from BatchCommand, the page gets only the order and line and
        /// the batch later goes onto SelectedLine.
        /// </summary>
        public void NavigateToBatchListPage(IDictionary<string, object> product, List<IDictionary<string, object>> batches = null, List<IDictionary<string, object>> filteredBatches = null)
        {
            try
            {
                Task.Delay(100).Wait();
                BatchProduct = batches != null ? product : null;
                NavigationParameters parameters = new NavigationParameters
                {
                    { "order", Order },
                    { "line", product }
                };

                // The filtered list is passed only together with a non-empty full list; an empty
                // or null list sends neither.
                if (batches != null && batches.Any())
                {
                    parameters.Add("batches", batches);
                    parameters.Add("filteredBatches", filteredBatches);
                }

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockTransferBatchListPage", parameters));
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
        /// Passes the whole Lines collection plus the index of SelectedLine, so the batch page
        /// addresses the selected line by position; IndexOf yields -1 when nothing is selected.
        /// </summary>
        public void NavigateToBatchPage(ScannerData scannerData = null)
        {
            try
            {
                Task.Delay(100).Wait();
                NavigationParameters parameters = new NavigationParameters
                {
                    { "order", Order },
                    { "lines", Lines },
                    { "index", Lines.IndexOf(SelectedLine) }
                };

                if (scannerData != null)
                {
                    parameters.Add("scannerData", scannerData);
                }

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockTransferBatchPage", parameters));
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
        /// A key named Routine + "_UseBatchno", e.g. stocktransfer_UseBatchno, wins when present
        /// and useRoutineSpecific is true, and its value is returned unchanged. Otherwise the
        /// generic UseBatchno is read and "1" becomes "Lookup", so callers see "1" only from the
        /// routine-specific key.
        /// </summary>
        public override string GetUseBatchnoString(IDictionary<string, object> line, bool useRoutineSpecific = true)
        {
            string result;
            if (line.ContainsKeyIgnoreCase(Routine + "_UseBatchno") && useRoutineSpecific)
            {
                result = line.Get<string>(Routine + "_UseBatchno");
            }
            else
            {
                result = line.Get<string>("UseBatchno");
                if (result == "1")
                {
                    result = "Lookup";
                }
            }
            return result;
        }

        /// <summary>
        /// Builds e.g. "Could not find batch with productno: P1, Batchno: B7, serialno: S9",
        /// followed by one ", key: value" part for each non-blank extra scanned field; labels and
        /// extra keys pass through Text.
        /// </summary>
        public string GetBatchNotFoundMessage(ScannerData scannerData, string productno)
        {
            var sb = new StringBuilder(Text("Could not find batch with productno") + ": " + productno);
            if (!string.IsNullOrWhiteSpace(scannerData?.Batchno))
            {
                sb.Append(", " + Text("Batchno") + ": " + scannerData.Batchno);
            }
            if (!string.IsNullOrWhiteSpace(scannerData?.Serialno))
            {
                sb.Append(", " + Text("serialno") + ": " + scannerData.Serialno);
            }
            if (scannerData?.Extra?.Any() == true)
            {
                foreach (var kvp in scannerData.Extra)
                {
                    if (!string.IsNullOrWhiteSpace(kvp.Value?.ToString()))
                    {
                        sb.Append(", " + Text(kvp.Key) + ": " + kvp.Value?.ToString());
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// DownloadBatches=true in the products section reads batches from the local repository;
        /// any other value asks the API.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetBatches(string productno)
        {
            List<IDictionary<string, object>> batches;
            if (configService.GetSetting("products", "DownloadBatches") == "true")
            {
                batches = GetOfflineBatches(productno);
            }
            else
            {
                batches = await GetOnlineBatches(productno);
            }

            return batches;
        }

        /// <summary>
        /// Restricts the local search to the order's warehouse when one is set and
        /// FilterBatchesOnWarehouse isn't "false"; no more than BatchLimit rows are requested.
        /// </summary>
        public List<IDictionary<string, object>> GetOfflineBatches(string productno)
        {
            IDictionary<string, object> parentFilter = null;
            if (!string.IsNullOrWhiteSpace(Order?.Get<string>("warehouse")) && configService.GetSetting(Routine, "FilterBatchesOnWarehouse") != "false")
            {
                parentFilter = new Dictionary<string, object>() { { "warehouse", Order.Get("warehouse") } };
            }
            return bxRepository.GetSearchItems("Batch", "productno", productno, true, true, BatchLimit, true, parentFilter);
        }

        /// <summary>
        /// Filters on productno, on warehouse under the same rule as the offline search, and on any
        /// filters AddInjectFilters derives from the BatchSearchInjectFilters setting and the
        /// order. The endpoint and version come from GetBatchUrlService, capped at BatchLimit rows.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOnlineBatches(string productno)
        {
            List<UrlFilter> filters = new List<UrlFilter>
                {
                    new UrlFilter("productno", true, productno),
                };

            if (!string.IsNullOrWhiteSpace(Order?.Get<string>("warehouse")) && configService.GetSetting(Routine, "FilterBatchesOnWarehouse") != "false")
            {
                filters.Add(new UrlFilter("warehouse", true, Order.Get("warehouse")));
            }

            string injectFilters = configService.GetSetting(Routine, "BatchSearchInjectFilters");
            if (!string.IsNullOrWhiteSpace(injectFilters))
            {
                AddInjectFilters(filters, injectFilters, Order);
            }

            var (path, version) = GetBatchUrlService();

            return await apiCallManager.GetItems(path, version, filters, BatchLimit);
        }

        /// <summary>
        /// Narrows batches to the scanned code and then to each extra scanned field. A null list
        /// gives an empty one, and scanner data with no code and no extras keeps every batch.
        /// </summary>
        public List<IDictionary<string, object>> FilterBatches(IDictionary<string, object> product, List<IDictionary<string, object>> batches, ScannerData scannerData)
        {
            if (batches == null)
            {
                return new List<IDictionary<string, object>>();
            }
            var useSerialnoString = GetUseSerialnoString(product);
            // A serial Lookup product prefers the scanned serial number, any other product the
            // batch number; either code is compared with the batch's batchno field. E.g. Batchno
            // "B7" and Serialno "S9" on a batch-only product keep the batches whose batchno equals
            // "B7".
            var scanned = useSerialnoString.EqualsIgnoreCase("Lookup") ? (scannerData?.Serialno ?? scannerData?.Batchno) : (scannerData?.Batchno ?? scannerData?.Serialno);
            if (!string.IsNullOrWhiteSpace(scanned))
            {
                batches = batches.Where(b => scanned.EqualsIgnoreCase(b.Get<string>("batchno"))).ToList();
                if (!batches.Any())
                {
                    return batches;
                }
            }

            // Each extra key must match the batch's value under the same name; the loop stops
            // early once nothing is left.
            if (scannerData?.Extra?.Any() == true)
            {
                foreach (var kvp in scannerData.Extra)
                {
                    batches = batches.Where(b => b.Get<string>(kvp.Key).EqualsIgnoreCase(kvp.Value?.ToString())).ToList();
                    if (!batches.Any())
                    {
                        return batches;
                    }
                }
            }

            return batches;
        }

        /// <summary>
        /// Tapping sets the selection and redraws the panel, with the focus rules applied only on
        /// hardware-keyboard devices; tapping the already selected row still redraws it.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedLine)
                {
                    SelectedLine = item;
                }
                if (SelectedLine != null)
                {
                    ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private async Task QuantityUnfocused(bool? completed = null)
        {
            try
            {
                // Skipped while the field still reports focus, so only a real loss of focus
                // commits the value.
                if (QuantityFocused)
                {
                    return;
                }
                // Parsed with the current culture: "1,5" is 1.5 under a comma-decimal culture but
                // 15 under one using a decimal point. A failed parse shows the exception message,
                // and focus moves on in finally either way.
                var quantity = double.Parse(Quantity, CultureInfo.CurrentCulture);
                await SetQuantity(quantity);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                SetFocusAfterQuantityUnfocused(completed);
            }
        }

        /// <summary>
        /// Both values are rounded to 4 decimals before comparing, so 2.00004 against a stored 2
        /// counts as no change and nothing is saved. A real change is echoed to the field, then
        /// checked by HandleExceedQuantity; a declined excess leaves the line untouched, otherwise
        /// the possibly capped value is stored with the employee stamp and saved.
        /// </summary>
        public async Task SetQuantity(double quantity)
        {
            quantity = Math.Round(quantity, 4);
            double currentQuantity = Math.Round(SelectedLine.Get<double>("quantity"), 4);
            if (quantity == currentQuantity)
            {
                return;
            }

            Quantity = quantity.ToString();
            var (handled, newQuantity) = await HandleExceedQuantity(SelectedLine, quantity);
            if (handled)
            {
                return;
            }
            quantity = newQuantity;
            SelectedLine["quantity"] = quantity;
            SelectedLine.SetEmployeeOnLine();
            UpdateOrderFile();
        }

        /// <summary>
        /// Compares the quantity with the limit that GetExceedQuantitySetting returns for
        /// stockQuantity. Over the limit with noExceedLimit false it caps: 12 against a maximum of
        /// 10 shows an alert and returns (false, 10). With noExceedLimit true and the warn setting
        /// "true" it asks, and NO returns handled=true. Otherwise the quantity comes back
        /// unchanged.
        /// </summary>
        public async Task<(bool handled, double quantity)> HandleExceedQuantity(IDictionary<string, object> product, double quantity, bool newLine = false)
        {
            bool handled = false;
            var (noExceedLimit, maxQuantity) = GetExceedQuantitySetting(product, "stockQuantity");
            if (quantity > maxQuantity)
            {
                bool warn = GetLineSetting(product, "WarnExceedQuantity", true).EqualsIgnoreCase("true");
                if (!noExceedLimit)
                {
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), Text("Cannot exceed stockquantity, setting max quantity"), Text("OK"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
                    quantity = maxQuantity;
                    Quantity = maxQuantity.ToString();
                }
                else if (warn)
                {
                    if (!await dialogService.DisplayAlert(Text("Warning"), Text("Quantity exceeded") + ". " + Text("Add anyway?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false))
                    {
                        // For an existing line the field is reset to the stored quantity; a new
                        // line has no stored value, so the field is left alone.
                        if (!newLine)
                        {
                            Quantity = Math.Round(SelectedLine.Get<double>("quantity"), 4).ToString();
                        }
                        handled = true;
                    }
                }
            }
            return (handled, quantity);
        }

        /// <summary>
        /// After a completed quantity entry on a hardware-keyboard device, focus goes to the source
        /// location when it is shown, enabled, either empty or the only editable location, and
        /// FocusLocation is "true"; then to the destination under the same setting; else to search.
        /// </summary>
        public void SetFocusAfterQuantityUnfocused(bool? completed)
        {
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                    {
                        if (ShowFromLocation && FromLocationEnabled && (string.IsNullOrWhiteSpace(FromLocation) || !NewLocationEnabled) && configService.GetSetting(Routine, "FocusLocation") == "true")
                        {
                            FromLocationFocused = true;
                        }
                        else if (ShowNewLocation && NewLocationEnabled && configService.GetSetting(Routine, "FocusLocation") == "true")
                        {
                            NewLocationFocused = true;
                        }
                        else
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

        /// <summary>
        /// Marks busy and leaves on a background task; GoBack clears IsBusy in its finally after
        /// navigating to MenuPage.
        /// </summary>
        public void RunGoBack()
        {
            IsBusy = true;
            Task.Run(() => GoBack());
        }

        public void GoBack()
        {
            try
            {
                Task.Delay(100).Wait();
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PelleRix:///MenuPage"));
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
        /// Asks for confirmation, without a sound, before DeleteLine runs on the main thread;
        /// declining changes nothing.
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
        /// Removes the selected line, saves, clears the panel and then selects the line above. With
        /// 5 lines, deleting index 2 selects index 1; deleting index 0 keeps index 0, now the
        /// former second line; deleting the only line leaves index 0 beyond Count 0, so the
        /// selection becomes null.
        /// </summary>
        public void DeleteLine()
        {
            try
            {
                if (SelectedLine != null)
                {
                    int index = Lines.IndexOf(SelectedLine);
                    Lines.RemoveAt(index);
                    UpdateOrderFile();
                    ClearOverview();
                    if (index > 0)
                    {
                        index--;
                    }
                    if (index < Lines.Count)
                    {
                        SelectedLine = Lines[index];
                        ShowLine(SelectedLine);
                    }
                    else
                    {
                        SelectedLine = null;
                    }
                    // Continue and send stay enabled only while lines remain.
                    CanContinue = SendButtonEnabled = Lines.Any();
                }
                else
                {
                    throw new BxException("No line selected");
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                // Search gets focus on hardware-keyboard devices even when the delete failed.
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Empties the bound panel and disables its editors; ShowLine later turns them back on from
        /// the configuration and the line's batch and serial settings.
        /// </summary>
        public void ClearOverview()
        {
            Productno = "";
            Productname = "";
            Quantity = "";
            Unitname = "";
            FromLocation = "";
            NewLocation = "";
            CurrentNewLocation = "";
            StockQuantity = "";
            ShowBatchButton = false;
            QuantityEnabled = false;
            FromLocationEnabled = false;
            NewLocationEnabled = false;
            FromLocationSelectionEnabled = false;
            NewLocationSelectionEnabled = false;
        }

        /// <summary>
        /// Persists the whole order, lines included, as JSON. The folder is StockTransfers for the
        /// stocktransfer routine and Routine + "s" otherwise, e.g. routine "move" writes to moves/.
        /// A GUID filename is created on the first save and kept in Order, so later saves overwrite
        /// the same file and SendStockTransfer can delete it. Does nothing while Order is null.
        /// </summary>
        public void UpdateOrderFile()
        {
            if (Order == null)
            {
                return;
            }
            string folder = Routine.EqualsIgnoreCase("stocktransfer") ? "StockTransfers" : Routine + "s";
            string filename;
            if (Order.ContainsKey("filename"))
            {
                filename = Order.Get<string>("filename");
            }
            else
            {
                Order["filename"] = filename = $"{Guid.NewGuid()}.json";
            }
            if (!fileService.DirectoryExists(folder))
            {
                fileService.CreateDirectory(folder);
            }
            Order["lines"] = Lines;
            var contents = JsonConvert.SerializeObject(Order);
            fileService.WriteFile(folder + "/" + filename, contents);

        }

        /// <summary>
        /// Marks busy and hands off to Continue on a background task, which clears IsBusy in its
        /// finally.
        /// </summary>
        private void RunContinue()
        {
            IsBusy = true;
            Task.Run(() => Continue());
        }

        /// <summary>
        /// Hands the order with the current lines attached to StockTransferSendPage, without saving
        /// or validating first.
        /// </summary>
        public void Continue()
        {
            try
            {
                Order["lines"] = Lines;
                NavigationParameters parameters = new NavigationParameters
                {
                    { "order", Order }
                };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockTransferSendPage", parameters));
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
        /// Turns a product dictionary into a new line with its own guid, unitgtin copied from its
        /// gtin, and an employee stamp. productLocation is the product's location as captured
        /// before any batch fields were merged into it.
        /// </summary>
        public void AddLine(IDictionary<string, object> product, string productLocation)
        {
            var newLine = product.ToObservable();
            newLine["guid"] = Guid.NewGuid().ToString();
            newLine["unitgtin"] = newLine.Get("gtin");
            newLine.SetEmployeeOnLine();
            var useSerialnoString = GetUseSerialnoString(newLine);
            var useBatchnoString = GetUseBatchnoString(newLine);
            bool isBatchProduct = useSerialnoString.EqualsIgnoreCase("Lookup") || useBatchnoString.EqualsIgnoreCase("Lookup");
            // With a source field or picker shown, the product's own location is cleared unless
            // the product uses batch or serial lookup or UseProductLocation is "true".
            if (ShowFromLocation || ShowFromLocationSelection)
            {
                if (!isBatchProduct && configService.GetSetting(Routine, "UseProductLocation") != "true")
                {
                    newLine["location"] = "";
                }
            }
            // The destination comes from the last shown line when KeepNewLocation is "true" and
            // one exists, else from the product location when UseProductLocationAsNewLocation is
            // "true"; otherwise it is left as the product had it.
            if (!string.IsNullOrWhiteSpace(CurrentNewLocation) && configService.GetSetting(Routine, "KeepNewLocation") == "true")
            {
                newLine["newlocation"] = CurrentNewLocation;
            }
            else if (configService.GetSetting(Routine, "UseProductLocationAsNewLocation") == "true")
            {
                newLine["newlocation"] = productLocation;
            }
            // New lines go first unless AddLineToEnd is "true"; either way the new line becomes
            // selected, is shown with focus and saved, and a WarningComment status then asks for a
            // comment.
            if (configService.GetSetting(Routine, "AddLineToEnd") == "true")
            {
                Lines.Add(newLine);
                SelectedLine = Lines.Last();
            }
            else
            {
                Lines.Insert(0, newLine);
                SelectedLine = Lines[0];
            }
            ShowLine(newLine, true);
            UpdateOrderFile();
            CanContinue = SendButtonEnabled = true;
            if (product.Get<string>("Status" + Routine).EqualsIgnoreCase("WarningComment"))
            {
                ShowCommentDialog(true);
            }
        }

        /// <summary>
        /// The search runs on a background task; CheckSearchResults clears IsSearching in its
        /// finally, and Search clears it only when the search itself throws.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            Task.Run(async () => await Search(scannerData, scanned));
        }

        /// <summary>
        /// Searches with the routine's search method, the code from scannerData.GTIN, the
        /// ProductSearchFromBeginning setting and the Units flag, then posts the result check to
        /// the main thread.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                SearchParameters parameters = new SearchParameters
                {
                    SearchMethod = ProductSearchMethod,
                    SearchText = scannerData.GTIN,
                    Scanned = scanned,
                    SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true",
                    Units = Units
                };
                var searchResult = await productSearchService.SearchProducts(parameters);
                var searchItems = searchResult.Items;
                deviceService.RunOnMainThread(async () => await CheckSearchResults(searchItems, scannerData, scanned, searchResult.FoundUnit));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// No match shows an alert and refocuses search only for typed input; exactly one match
        /// continues to AddableProductFound; several open ProductListPage, whose choice returns as
        /// selectedProduct and enters through ProductSelected.
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned, bool foundUnit)
        {
            try
            {
                if (searchItems.Count == 0)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Cannot find product, searching for") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    if (!scanned)
                    {
                        SearchFocused = true;
                    }
                }
                else
                {
                    if (searchItems.Count == 1)
                    {
                        await AddableProductFound(searchItems[0], scannerData, scanned, foundUnit);
                    }
                    else
                    {
                        NavigationParameters parameter = new NavigationParameters()
                    {
                        { "products", searchItems }
                    };

                        deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductListPage", parameter));
                    }
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// Path from a found product to a line. The checks run in order: product status, scan
        /// validation for scanned input when ValidateScan is "true", increment, accumulation onto
        /// the selected line, stock limit, then batch handling. Any check that fails or is declined
        /// ends the method without adding anything.
        /// </summary>
        public async Task AddableProductFound(IDictionary<string, object> product, ScannerData scannerData, bool scanned, bool foundUnit = false)
        {
            if (!await CheckProductStatus(product))
            {
                return;
            }

            if (scanned && GetLineSetting(product, "ValidateScan", true).EqualsIgnoreCase("true") && !await ValidateScan(scannerData, product, Order.Get<string>("id"), false))
            {
                return;
            }

            double quantity = GetIncrement(scannerData, product, foundUnit);
            var useSerialnoString = GetUseSerialnoString(product);
            var useBatchnoString = GetUseBatchnoString(product);
            // batchLookup needs an explicit "Lookup", while isBatchProduct also covers "1" and
            // "AllowEmpty". So UseSerialno "AllowEmpty" with no lookup is a batch product that
            // isn't looked up: its line is added with quantity 0 and RunBatch then opens the batch
            // entry page for it.
            bool batchLookup = useSerialnoString.EqualsIgnoreCase("Lookup") || useBatchnoString.EqualsIgnoreCase("Lookup");
            bool batchnoLookup = new string[] { "1", "Lookup" }.ContainsIgnoreCase(useBatchnoString);
            bool serialnoLookup = new string[] { "1", "AllowEmpty", "Lookup" }.ContainsIgnoreCase(useSerialnoString);
            bool isBatchProduct = batchnoLookup || serialnoLookup;
            // Accumulation applies only to scanned, non-batch products with the accumulate setting
            // "true"; when it consumes the scan, no new line is made.
            if (GetLineSetting(product, "accumulate", true).EqualsIgnoreCase("true") && !isBatchProduct && scanned)
            {
                if (await Accumulate(product, quantity))
                {
                    return;
                }
            }

            bool exceedQuantity = false;
            // Batch products skip the stock check here; it runs later against the chosen batch's
            // quantity.
            if (!isBatchProduct)
            {
                (exceedQuantity, quantity) = await HandleExceedQuantity(product, quantity, true);
            }

            if (exceedQuantity)
            {
                return;
            }
            // Batch products start at quantity 0 until a batch supplies one.
            product["quantity"] = isBatchProduct ? 0 : quantity;

            List<IDictionary<string, object>> batches = null;
            List<IDictionary<string, object>> filteredBatches = null;
            // Captured before SetBatchProperties can overwrite the product's fields, so AddLine
            // gets the product's own location.
            string productLocation = product.Get<string>("location");
            bool runBatch = isBatchProduct;
            // A lookup with no matching batch ends with an alert. A single match passes its own
            // status check, is merged into the product, checked against stock with the batch
            // quantity (1 when the batch has none) and added at once; several matches leave
            // runBatch true so the list page opens.
            if (batchLookup)
            {
                batches = await GetBatches(product.Get<string>("productno"));
                filteredBatches = FilterBatches(product, batches, scannerData);
                if (filteredBatches == null || !filteredBatches.Any())
                {
                    string message = GetBatchNotFoundMessage(scannerData, product.Get<string>("productno"));
                    await dialogService.DisplayAlert(Text("Batch not found"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }
                if (filteredBatches.Count == 1)
                {
                    var batch = filteredBatches[0];
                    if (!await CheckProductStatus(batch))
                    {
                        return;
                    }
                    product = SetBatchProperties(product, batch);
                    (exceedQuantity, quantity) = await HandleExceedQuantity(product, product.Get<double>("quantity"), true);
                    if (exceedQuantity)
                    {
                        return;
                    }
                    product["quantity"] = quantity;
                    runBatch = false;
                }
            }

            // Outcomes: plain product, AddLine only; lookup with one batch, AddLine only; lookup
            // with several, RunBatch only, with BatchSelected adding the line later; batch product
            // without lookup, AddLine and then RunBatch on the new line.
            if (!batchLookup || !runBatch)
            {
                AddLine(product, productLocation);
            }
            if (runBatch)
            {
                RunBatch(product, batches, filteredBatches, scannerData);
            }
        }

        /// <summary>
        /// Starts from the scanned quantity rounded to 4 decimals, or 1 without one. A scan
        /// quantity setting that parses as an invariant decimal, e.g. "2.5", replaces it outright;
        /// AllowDecimalPoint alone rejects signs and group separators such as "-1" or "1,000".
        /// Otherwise a non-zero unitFactor with UseBaseUnit not "false" and a matched unit converts
        /// the count to base units.
        /// </summary>
        public double GetIncrement(ScannerData scannerData, IDictionary<string, object> product, bool foundUnit)
        {
            var defaultIncrement = Math.Round(scannerData?.Quantity ?? 1, 4);
            var overrideIncrement = GetScanQuantitySetting(product);
            bool useBaseUnit = GetLineSetting(product, "UseBaseUnit", true) != "false";
            if (double.TryParse(overrideIncrement, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var setIncrement))
            {
                defaultIncrement = setIncrement;
            }
            else if (Extensions.Get<double>(product, "unitFactor") != 0 && useBaseUnit && foundUnit)
            {
                defaultIncrement = UseBaseUnit(product, defaultIncrement);
            }
            return defaultIncrement;
        }

        /// <summary>
        /// Reads the Status&lt;Routine&gt; field, e.g. Statusstocktransfer. "Disabled" blocks with
        /// an alert, "Warning" or "WarningComment" asks and passes only on YES, and any other value
        /// passes; after a block or a NO, hardware-keyboard devices refocus search.
        /// </summary>
        public async Task<bool> CheckProductStatus(IDictionary<string, object> product)
        {
            bool valid = true;
            if (product.Get<string>("Status" + Routine).EqualsIgnoreCase("Disabled"))
            {
                string message = GetProductStatusMessage(product, false);
                await dialogService.DisplayAlert(Text("Error"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                valid = false;
            }
            else if (new string[] { "Warning", "WarningComment" }.ContainsIgnoreCase(product.Get<string>("Status" + Routine)))
            {
                string message = GetProductStatusMessage(product, true);
                valid = await dialogService.DisplayWarning(Text("Warning"), message, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
            }

            if (!valid && CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
            }

            return valid;
        }

        /// <summary>
        /// Uses the product's Status&lt;Routine&gt;Message text when present, else a generic
        /// sentence that the product is disabled for this module; warnings append the "Add anyway?"
        /// question.
        /// </summary>
        private string GetProductStatusMessage(IDictionary<string, object> product, bool addQuestion = false)
        {
            var sb = new StringBuilder();
            string statusMessage = product.Get<string>("Status" + Routine + "Message");
            if (!string.IsNullOrWhiteSpace(statusMessage))
            {
                sb.Append(statusMessage);
            }
            else
            {
                sb.Append(Text("Product") + " " + product.Get<string>("productno") + " " + Text("is disabled for this module"));
            }

            if (addQuestion)
            {
                sb.Append(". " + Text("Add anyway?"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Multiplies by the line's unitfactor, e.g. 3 packs with factor 12 give 36, then
        /// overwrites gtin, unit, unitname, unitfactor and price from the product row of the same
        /// productno. Exceptions are swallowed, and the multiplied quantity is returned in every
        /// case.
        /// </summary>
        public double UseBaseUnit(IDictionary<string, object> line, double quantity)
        {
            try
            {
                quantity = quantity * Extensions.Get<double>(line, "unitfactor");

                var product = bxRepository.GetItem("Product", new Dictionary<string, object>() { { "productno", line.Get("productno") } });
                line["gtin"] = product.Get("gtin");
                line["unit"] = product.Get<int>("unit");
                line["unitname"] = product.Get("unitname");
                line["unitfactor"] = product.Get<double>("unitfactor");
                line["price"] = product.Get<double>("price");
            }
            catch
            {
            }
            return quantity;
        }

        /// <summary>
        /// Adds to the selected line instead of making a new one when the scanned product matches
        /// it on productno, gtin and unitname; a line at 2 with an increment of 1.5 becomes 3.5
        /// after the stock check. Returns true whenever the scan was consumed, including when the
        /// user declined an excess.
        /// </summary>
        public async Task<bool> Accumulate(IDictionary<string, object> product, double quantity)
        {
            bool found = false;
            if (SelectedLine != null && SelectedLine.Get<string>("productno") == product.Get<string>("productno") && SelectedLine.Get<string>("gtin") == product.Get<string>("gtin") && SelectedLine.Get<string>("unitname") == product.Get<string>("unitname"))
            {
                double accumulatedQuantity = Math.Round(SelectedLine.Get<double>("quantity") + quantity, 4);
                var (handled, newQuantity) = await HandleExceedQuantity(product, accumulatedQuantity);
                if (handled)
                {
                    return true;
                }
                accumulatedQuantity = newQuantity;
                SelectedLine["quantity"] = accumulatedQuantity;
                SelectedLine.SetEmployeeOnLine();
                Quantity = SelectedLine.Get("quantity");
                UpdateOrderFile();
                // Focus goes to the quantity field after accumulating unless FocusQuantity is
                // "false".
                if (configService.GetSetting(Routine, "FocusQuantity") != "false")
                {
                    QuantityFocused = true;
                }
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Copies a line into the bound panel and decides which editors are usable. A blank
        /// quantity shows as "1", and CurrentNewLocation follows the shown line so KeepNewLocation
        /// can reuse it on the next added line.
        /// </summary>
        public void ShowLine(IDictionary<string, object> line, bool setFocus = false)
        {
            Productno = line.Get<string>("productno");
            Productname = line.Get<string>("productname");
            Quantity = string.IsNullOrWhiteSpace(line.Get<string>("quantity")) ? "1" : line.Get<string>("quantity");
            Unitname = GetUnitText(line, false);
            FromLocation = line.Get<string>("location");
            NewLocation = CurrentNewLocation = line.Get<string>("newLocation");
            StockQuantity = line.Get<string>("stockQuantity");
            SearchText = "";
            string useSerialnoString = GetUseSerialnoString(line);
            string useBatchnoString = GetUseBatchnoString(line);
            // UseSerialno "1" or "AllowEmpty", or a routine-specific UseBatchno "1", locks
            // quantity, unit and destination; any batch or serial lookup locks the source
            // location. The batch button appears for lookups and reads SERNO for serial ones.
            bool noSerialnoWanted = new string[] { "1", "AllowEmpty" }.ContainsIgnoreCase(useSerialnoString) || useBatchnoString == "1";
            bool batchnoLookup = new string[] { "1", "Lookup" }.ContainsIgnoreCase(useBatchnoString);
            bool serialnoLookup = new string[] { "1", "AllowEmpty", "Lookup" }.ContainsIgnoreCase(useSerialnoString);

            QuantityEnabled = ShowQuantity && !noSerialnoWanted;
            UnitSelectionEnabled = ShowUnit && Units && !noSerialnoWanted;
            NewLocationEnabled = ShowNewLocation && !noSerialnoWanted;
            FromLocationEnabled = ShowFromLocation && !serialnoLookup && !batchnoLookup;
            NewLocationSelectionEnabled = ShowNewLocationSelection && !noSerialnoWanted;
            FromLocationSelectionEnabled = ShowFromLocationSelection && !serialnoLookup && !batchnoLookup;
            BatchButtonText = serialnoLookup ? Text("SERNO") : Text("BATCH");
            ShowBatchButton = batchnoLookup || serialnoLookup;
            // Focus priority: quantity unless FocusQuantity is "false"; then, on hardware-keyboard
            // devices with FocusLocation "true", the source when empty or the only editable
            // location, then the destination; else search.
            if (setFocus)
            {
                bool focusLocation = configService.GetSetting(Routine, "FocusLocation") == "true";
                if (QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                {
                    QuantityFocused = true;
                }
                else if (FromLocationEnabled && (string.IsNullOrWhiteSpace(FromLocation) || !NewLocationEnabled) && focusLocation && CurrentSession.Instance.HardwareKeyboard)
                {
                    FromLocationFocused = true;
                }
                else if (NewLocationEnabled && focusLocation && CurrentSession.Instance.HardwareKeyboard)
                {
                    NewLocationFocused = true;
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Merges batch fields into the product in place and returns the same object. Keys other
        /// than productno, quantity, expiryDate and warehouse are written lower-cased. Quantity
        /// then comes from the batch or is 1, expirydate is set or removed so no earlier date
        /// remains, and warehouse is taken from the batch only with UseWarehouseFromBatch "true".
        /// </summary>
        public IDictionary<string, object> SetBatchProperties(IDictionary<string, object> product, IDictionary<string, object> batch)
        {
            foreach (var kvp in batch)
            {
                if (!new string[] { "productno", "quantity", "expiryDate", "warehouse" }.ContainsIgnoreCase(kvp.Key))
                {
                    string key = kvp.Key.ToLower();
                    product[key] = batch[key];
                }
            }

            product["quantity"] = batch.Get<double?>("quantity") ?? 1;
            var expiryDate = batch.Get<DateTime?>("expiryDate");
            if (expiryDate != null)
            {
                product["expirydate"] = expiryDate;
            }
            else if (product.ContainsKey("expirydate"))
            {
                product.Remove("expirydate");
            }
            if (configService.GetSetting(Routine, "UseWarehouseFromBatch") == "true")
            {
                product["warehouse"] = batch.Get<string>("warehouse");
            }

            return product;
        }

        /// <summary>
        /// Runs on first entry and on return from a picker. Routine is switched to the session's
        /// routine, configuration and texts are reapplied, and only the first returned value found
        /// in this if chain is handled; "create" marks a fresh entry that loads or starts the
        /// order. Continue and send are then enabled from the line count.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                if (parameters.ContainsKey("selectedProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    ProductSelected(product);
                }
                else if (parameters.ContainsKey("selectedBatch"))
                {
                    var batch = parameters.GetValue<ObservableDictionary<string, object>>("selectedBatch");
                    if (batch != null)
                    {
                        await BatchSelected(batch);
                    }
                }
                else if (parameters.ContainsKey("selectedUnit"))
                {
                    // selectedUnit is an index into the UnitList filled by the last SelectUnit
                    // call.
                    int index = parameters.GetValue<int>("selectedUnit");
                    var unit = UnitList[index];
                    UpdateWithUnit(unit);
                }
                else if (parameters.ContainsKey("selectedFromLocation"))
                {
                    var location = parameters.GetValue<IDictionary<string, object>>("selectedFromLocation");
                    await UpdateFromLocation(location.Get<string>("location"), location.Get<string>("locationid"));
                }
                else if (parameters.ContainsKey("selectedNewLocation"))
                {
                    var location = parameters.GetValue<IDictionary<string, object>>("selectedNewLocation");
                    await UpdateNewLocation(location.Get<string>("location"), location.Get<string>("locationid"));
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
                else if (parameters.ContainsKey("create"))
                {
                    Create();
                }
                SendButtonEnabled = CanContinue = Lines?.Count > 0;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// When BatchProduct is set, the batch came from a product search and the merged product
        /// becomes a new line. When it is null, the batch page was opened for SelectedLine, whose
        /// stockquantity is replaced by the batch's before the stock check and put back if the user
        /// declines.
        /// </summary>
        public async Task BatchSelected(ObservableDictionary<string, object> batch)
        {
            if (!await CheckProductStatus(batch))
            {
                return;
            }

            if (BatchProduct != null)
            {
                string productLocation = BatchProduct.Get<string>("location");
                SetBatchProperties(BatchProduct, batch);
                var (handled, quantity) = await HandleExceedQuantity(BatchProduct, BatchProduct.Get<double>("quantity"), true);
                if (handled)
                {
                    return;
                }
                BatchProduct["quantity"] = quantity;
                AddLine(BatchProduct, productLocation);
            }
            else
            {
                double currentStockQuantity = SelectedLine.Get<double>("stockQuantity");
                double batchQuantity = batch.Get<double?>("quantity") ?? 1;
                SelectedLine["stockquantity"] = batch.Get<double>("stockQuantity");
                var (handled, quantity) = await HandleExceedQuantity(SelectedLine, batchQuantity);
                if (handled)
                {
                    SelectedLine["stockquantity"] = currentStockQuantity;
                    return;
                }
                SetBatchProperties(SelectedLine, batch);
                SelectedLine["quantity"] = quantity;
                SelectedLine.SetEmployeeOnLine();
                ShowLine(SelectedLine, true);
            }
        }

        /// <summary>
        /// Entry from ProductListPage: handled as a typed find with no scanner data, so scan
        /// validation and accumulation are skipped; the work runs on the main thread and clears
        /// IsSearching at the end.
        /// </summary>
        public void ProductSelected(IDictionary<string, object> product)
        {
            deviceService.RunOnMainThread(async () =>
            {
                try
                {
                    IsSearching = true;
                    await AddableProductFound(product, null, false);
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

        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            // Unless a product or batch just came back, which already selected the right line, the
            // earlier selection is looked up in Lines, or the first line taken, and redrawn. A
            // scannerData parameter is replayed through OnScanned, then the page stops navigating
            // and RunActivation is called.
            base.OnNavigatedTo(parameters);
            try
            {
                if (!parameters.ContainsKey("selectedProduct") && !parameters.ContainsKey("selectedBatch"))
                {
                    if (Lines != null && Lines.Any())
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            SelectedLine = SelectedLine != null ? Lines[Lines.IndexOf(SelectedLine)] : Lines[0];
                            ShowLine(SelectedLine);
                        });
                    }
                    else
                    {
                        SelectedLine = null;
                    }
                    if (CurrentSession.Instance.HardwareKeyboard && !DialogVisible && !CommentDialogVisible)
                    {
                        SearchFocused = true;
                    }
                }
                if (parameters.ContainsKey("scannerData"))
                {
                    var scannerData = parameters.GetValue<ScannerData>("scannerData");
                    OnScanned(scannerData);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            IsNavigating = false;
            RunActivation();
        }

        /// <summary>
        /// Loads the first saved order file from the routine's folder if there is one, otherwise
        /// starts an empty order; an order without an id gets a new GUID. The warehouse defaults
        /// follow, and the order is saved only when one of them was written.
        /// </summary>
        public void Create()
        {
            string folder = Routine.EqualsIgnoreCase("stocktransfer") ? "StockTransfers" : Routine + "s";
            var files = fileService.GetFiles(folder);
            if (files?.Count > 0)
            {
                GetStockTransfer(files[0]);
            }
            if (Order == null)
            {
                Order = new ObservableDictionary<string, object>();
            }
            if (Lines == null)
            {
                Lines = new ObservableCollection<ObservableDictionary<string, object>>();
            }
            if (string.IsNullOrWhiteSpace(Order.Get<string>("id")))
            {
                Order["id"] = Guid.NewGuid().ToString();
            }

            // Unless OrderHead is "first" and while the send button is shown, configured
            // warehouses are reapplied over saved values: the destination when ToWarehouse is set,
            // the source always, from FromWarehouse or else the login warehouse.
            bool focusWarehouse = !configService.GetSetting(Routine, "OrderHead").EqualsIgnoreCase("first") && ShowSendButton;
            string toWarehouse = configService.GetSetting(Routine, "ToWarehouse");
            string fromWarehouse = configService.GetSetting(Routine, "FromWarehouse");
            bool saveOrder = false;
            if (string.IsNullOrWhiteSpace(Order.Get<string>("warehouseto")))
            {
                if (!string.IsNullOrWhiteSpace(toWarehouse))
                {
                    Order["warehouseto"] = toWarehouse;
                    saveOrder = true;
                }
                else if (configService.GetSetting(Routine, "ValidateLocation") == "true" && (ShowNewLocation || ShowNewLocationSelection))
                {
                    ShowWarehouseDialog();
                }
            }
            else if (focusWarehouse && !string.IsNullOrWhiteSpace(toWarehouse))
            {
                Order["warehouseto"] = toWarehouse;
                saveOrder = true;
            }
            if (string.IsNullOrWhiteSpace(Order.Get<string>("warehouse")) || focusWarehouse)
            {
                if (!string.IsNullOrWhiteSpace(fromWarehouse))
                {
                    Order["warehouse"] = fromWarehouse;
                }
                else
                {
                    Order["warehouse"] = CurrentSession.Instance.LoginSettings.Warehouse;
                }
                saveOrder = true;
            }

            if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                // The second argument is true only when the order has no lines yet.
                dataService.InitializeBlacklistedBarcodeTable(Routine, Lines.Count == 0);
            }

            if (saveOrder)
            {
                UpdateOrderFile();
            }
        }

        /// <summary>
        /// Runs only for NavigationMode.New, not when returning from another page; the screen name
        /// is StockTransfer or &lt;Routine&gt;_StockTransfer, and changes in the added fields save
        /// the order through ClientUIValuesChanged.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    string screen = Routine.EqualsIgnoreCase("stockTransfer") ? "StockTransfer" : Routine + "_StockTransfer";
                    AddClientUI?.Invoke("Order", "SelectedLine", null, screen, HeaderWidth);
                    HeadValuesChanged = LineValuesChanged = ClientUIValuesChanged;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the destination warehouse dialog and routes scanner input into it; DialogOk and
        /// DialogCancel route it back to OnScanned.
        /// </summary>
        public void ShowWarehouseDialog()
        {
            DialogName = Text("New Warehouse");
            deviceService.RunOnMainThread(() =>
            {
                DialogVisible = true;
                DialogEntryFocus = true;
            });
            ScannerService.Instance.Scanned = ScannedInDialog;
        }

        /// <summary>
        /// A clean scan fills the dialog and confirms it at once; a scan error is shown and the
        /// dialog stays open.
        /// </summary>
        public void ScannedInDialog(ScannerData scannerData)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    DialogInput = scannerData.GTIN;
                    DialogOk();
                }
                else
                {
                    dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Opens the comment dialog, remembers why it was opened, and routes scanner input into it
        /// until CommentDialogOk restores OnScanned.
        /// </summary>
        public void ShowCommentDialog(bool fromStatus)
        {
            CommentDialogFromStatus = fromStatus;
            CommentDialogName = Text("Enter comment");
            deviceService.RunOnMainThread(() =>
            {
                CommentDialogVisible = true;
                CommentDialogEntryFocus = true;
            });
            ScannerService.Instance.Scanned = ScannedInCommentDialog;
        }

        /// <summary>
        /// A clean scan becomes the comment and is confirmed at once; a scan without GTIN text is
        /// then refused as a blank comment.
        /// </summary>
        public void ScannedInCommentDialog(ScannerData scannerData)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    CommentDialogInput = scannerData.GTIN;
                    CommentDialogOk();
                }
                else
                {
                    dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Sets each caption through Text; OnNavigatingTo calls this after ApplyConfig, and the
        /// batch button text is set again by ShowLine for serial products.
        /// </summary>
        public override void TranslateText()
        {
            QuantityHeader = Text("Qty") + ":";
            UnitHeader = Text("Unit") + ":";
            StockQuantityHeader = Text("Stc") + ":";
            FromLocationHeader = Text("From") + ":";
            NewLocationHeader = Text("To") + ":";
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Loc");
            NewLocationColumnHeader = Text("To");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("LINE");
            BatchButtonText = Text("BATCH");
            ContinueButtonText = Text("CONTINUE");
            SendButtonText = Text("SEND");
            DialogCancelButtonText = Text("CANCEL");
            DialogOkButtonText = Text("OK");
            CommentDialogOkButtonText = Text("OK");
        }

        public override void ApplyConfig()
        {
            // Resets to the defaults first, so a blank setting leaves the default rather than a
            // value from an earlier routine. A present value other than "true" turns its flag off.
            SetDefaultConfig();
            string showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductno))
            {
                ShowProductno = showProductno == "true";
            }
            string showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductname))
            {
                ShowProductname = showProductname == "true";
            }
            // When both product number and name stay visible, they are replaced by the combined
            // ProductInfo label.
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
            string showQuantity = configService.GetSetting(Routine, "ShowQuantity");
            if (!string.IsNullOrWhiteSpace(showQuantity))
            {
                ShowQuantity = showQuantity == "true";
            }
            string showUnit = configService.GetSetting(Routine, "ShowUnit");
            if (!string.IsNullOrWhiteSpace(showUnit))
            {
                ShowUnit = showUnit == "true";
            }
            string showStockQuantity = configService.GetSetting(Routine, "ShowStockQuantity");
            if (!string.IsNullOrWhiteSpace(showStockQuantity))
            {
                ShowStockQuantity = showStockQuantity == "true";
            }
            string showFromLocation = configService.GetSetting(Routine, "ShowFromLocation");
            if (!string.IsNullOrWhiteSpace(showFromLocation))
            {
                ShowFromLocation = showFromLocation == "true";
            }
            string showFromLocationSelection = configService.GetSetting(Routine, "ShowFromLocationSelection");
            if (!string.IsNullOrWhiteSpace(showFromLocationSelection))
            {
                ShowFromLocationSelection = showFromLocationSelection == "true";
            }
            ShowFromLocationHeader = ShowFromLocation || ShowFromLocationSelection;
            string showNewLocation = configService.GetSetting(Routine, "ShowNewLocation");
            if (!string.IsNullOrWhiteSpace(showNewLocation))
            {
                ShowNewLocation = showNewLocation == "true";
            }
            string showNewLocationSelection = configService.GetSetting(Routine, "ShowNewLocationSelection");
            if (!string.IsNullOrWhiteSpace(showNewLocationSelection))
            {
                ShowNewLocationSelection = showNewLocationSelection == "true";
            }
            ShowNewLocationHeader = ShowNewLocation || ShowNewLocationSelection;
            string units = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(units))
            {
                Units = units == "true";
            }
            string showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }
            string showDeleteLineButton = configService.GetSetting(Routine, "ShowDeleteLineButton");
            if (!string.IsNullOrWhiteSpace(showDeleteLineButton))
            {
                ShowDeleteLineButton = showDeleteLineButton == "true";
            }
            string showContinueButton = configService.GetSetting(Routine, "ShowContinueButton");
            if (!string.IsNullOrWhiteSpace(showContinueButton))
            {
                ShowContinueButton = showContinueButton == "true";
            }
            string showSendButton = configService.GetSetting(Routine, "ShowSendButton");
            if (!string.IsNullOrWhiteSpace(showSendButton))
            {
                ShowSendButton = showSendButton == "true";
            }
            // OrderHead "first" or "off" forces the send button on, which also hides continue.
            if (new string[] { "first", "off" }.ContainsIgnoreCase(configService.GetSetting(Routine, "OrderHead")))
            {
                ShowSendButton = true;
            }
            if (configService.GetSetting(Routine, "NumericWarehouse") == "true")
            {
                DialogKeyboard = Keyboard.Numeric;
            }
            // Widths and HeaderWidth change only when the setting parses as an invariant decimal
            // without sign; otherwise the defaults from SetDefaultConfig stay.
            if (double.TryParse(configService.GetSetting(Routine, "LocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width))
            {
                LocationColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "NewLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                NewLocationColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "ProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                ProductnoColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "ProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                ProductnameColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "BatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                BatchnoColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "QuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                QuantityColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "UnitColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                UnitColumnWidth = Extensions.GetGridLength(width);
            }
            if (double.TryParse(configService.GetSetting(Routine, "HeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                HeaderWidth = width;
            }
            if (int.TryParse(configService.GetSetting(Routine, "BatchLimit"), out int setLimit))
            {
                BatchLimit = setLimit;
            }
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
        }

        /// <summary>
        /// Restores the display defaults that ApplyConfig builds on; it is called at the start of
        /// each ApplyConfig.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            Units = true;
            ShowQuantity = true;
            ShowUnit = true;
            ShowStockQuantity = false;
            ShowFromLocation = false;
            ShowFromLocationSelection = false;
            ShowNewLocation = false;
            ShowNewLocationSelection = false;
            ShowBackButton = true;
            ShowDeleteLineButton = true;
            ShowContinueButton = true;
            LocationColumnWidth = Extensions.GetGridLength(0);
            NewLocationColumnWidth = Extensions.GetGridLength(0);
            ProductnoColumnWidth = Extensions.GetGridLength(20);
            ProductnameColumnWidth = Extensions.GetGridLength(70);
            BatchnoColumnWidth = Extensions.GetGridLength(0);
            QuantityColumnWidth = Extensions.GetGridLength(10);
            UnitColumnWidth = Extensions.GetGridLength(0);
            HeaderWidth = 50;
            DialogKeyboard = Keyboard.Default;
        }

        /// <summary>
        /// Handler for changes in the added client fields; it only saves the order, reporting any
        /// failure in an alert.
        /// </summary>
        public void ClientUIValuesChanged()
        {
            try
            {
                UpdateOrderFile();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// With SaveQuantityOnScan "true", a selected line and parsable text, a pending quantity
        /// edit is committed before the scan is handled; both the TryParse check and Parse use the
        /// current culture. Scans without a GTIN but with extra fields go onto the selected line,
        /// others start a scanned product search.
        /// </summary>
        public async void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (configService.GetSetting("system", "SaveQuantityOnScan") == "true" && SelectedLine != null && double.TryParse(Quantity, out _))
                {
                    var quantity = double.Parse(Quantity, CultureInfo.CurrentCulture);
                    await SetQuantity(quantity);
                }
                ValidateScannerData(scannerData);
                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    deviceService.RunOnMainThread(async () => await AddScannerData(scannerData));
                    return;
                }
                RunSearch(scannerData, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Throws on a scanner error, on a repeated barcode id when DuplicateBarcodeControl is
        /// "true", and on a scan with neither GTIN nor extra fields; that last message names the
        /// lone part scanned, checked in the order batchno, serialno, serial range, serial list.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }
            if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                ValidateBarcodeId(scannerData.BarcodeId);
            }
            if (string.IsNullOrWhiteSpace(scannerData.GTIN) && (scannerData.Extra?.Any() != true))
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
                {
                    throw new BxException("Cannot scan only batchno here");
                }
                if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
                {
                    throw new BxException("Cannot scan only serialno here");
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
        }

        /// <summary>
        /// Applies extra scanned fields to SelectedLine. A location goes to the source when it is
        /// editable and either empty or the only editable side, otherwise to the destination,
        /// through the same validation as typed input but without refocusing. Other keys are stored
        /// as they are and cause one save after the loop.
        /// </summary>
        public async Task AddScannerData(ScannerData scannerData)
        {
            try
            {
                if (SelectedLine != null)
                {
                    bool updateOrderFile = false;
                    foreach (var kvp in scannerData.Extra)
                    {
                        if (kvp.Key.EqualsIgnoreCase("location"))
                        {
                            if ((FromLocationEnabled || FromLocationSelectionEnabled) && (string.IsNullOrWhiteSpace(FromLocation) || !NewLocationEnabled && !NewLocationSelectionEnabled))
                            {
                                await FromLocationUnfocused(kvp.Value.ToString(), false);
                            }
                            else if (NewLocationEnabled || NewLocationSelectionEnabled)
                            {
                                await NewLocationUnfocused(kvp.Value.ToString(), false);
                            }
                        }
                        else
                        {
                            SelectedLine[kvp.Key] = kvp.Value;
                            updateOrderFile = true;
                        }
                    }

                    ShowLine(SelectedLine);
                    if (updateOrderFile)
                    {
                        UpdateOrderFile();
                    }
                }
                else
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Prints labels for the selected line only, wrapped as SelectedLine.ToObservable();
        /// nothing happens without a selection, and the two quantity flags merge into one
        /// printLineQuantity.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedLine != null)
                {
                    List<IDictionary<string, object>> products = new List<IDictionary<string, object>>()
                    {
                        SelectedLine.ToObservable()
                    };
                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// A blank layout or printer falls back to the routine's DefaultLayout and DefaultPrinter
        /// settings; with printLineQuantity each product's copies is set from its quantity read as
        /// an int.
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
        /// Prints labels for every line, each passed as its ToObservable() result; nothing happens
        /// when there are no lines.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Lines?.Count > 0)
                {
                    List<IDictionary<string, object>> products = Lines.Select(l => (IDictionary<string, object>)l.ToObservable()).ToList();
                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Hardware key handler that returns true when it consumed the key. Print, F1, F9, Back and
        /// Enter in a dialog are debounced: within 300 ms of the last handled action the key is
        /// consumed but ignored. Enter with no dialog open, and any other key, return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index;
            try
            {
                index = 0;
                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
                    // LastKeyDown is shared by all debounced keys, so a print followed by F1
                    // within 300 ms drops the F1.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunFastPrint();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                // Up and Down move the selection one row and are ignored at the ends; with no
                // selection IndexOf gives -1, so Down selects the first row and Up does nothing.
                if (keyCode == KeyCode.DpadUp)
                {
                    index = Lines.IndexOf(SelectedLine);
                    if (index > 0)
                    {
                        deviceService.RunOnMainThread(() => ItemTapped(Lines[index - 1]));
                    }
                    return true;
                }
                if (keyCode == KeyCode.DpadDown)
                {
                    index = Lines.IndexOf(SelectedLine);
                    if (Lines.Count > index + 1)
                    {
                        deviceService.RunOnMainThread(() => ItemTapped(Lines[index + 1]));
                    }
                    return true;
                }
                // F1 sends when the send button is shown and enabled, else continues when continue
                // is allowed; otherwise the key is consumed doing nothing.
                if (keyCode == KeyCode.F1)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        if (ShowSendButton && SendButtonEnabled)
                        {
                            Send();
                        }
                        else if (!ShowSendButton && CanContinue)
                        {
                            RunContinue();
                        }
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                if (keyCode == KeyCode.F9)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                if (keyCode == KeyCode.Enter)
                {
                    if (DialogVisible)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            DialogOk();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    }
                    if (CommentDialogVisible)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            CommentDialogOk();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    }
                }
                else if (keyCode == KeyCode.Back)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGoBack();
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
        /// Reads a saved order file. Json.NET turns the nested array into a JArray, so the lines
        /// are rebuilt as an ObservableCollection of observable dictionaries and written back into
        /// the order, making Lines and Order["lines"] one collection again. A file without lines
        /// leaves Lines as it was.
        /// </summary>
        public void GetStockTransfer(string filename)
        {
            if (!fileService.FileExists(filename))
            {
                return;
            }
            var order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileService.ReadFile(filename));
            if (order.ContainsKey("lines"))
            {
                var lines = order.Get<JArray>("lines");
                if (lines != null && lines.Any())
                {
                    var list = lines.ToList().ToDictionaryList();
                    Lines = new ObservableCollection<ObservableDictionary<string, object>>();
                    foreach (var line in list)
                    {
                        Lines.Add(line.ToObservable());
                    }
                    order["lines"] = Lines;
                }
            }
            Order = order;
        }

        /// <summary>
        /// Hooks this page's key, scanner and barcode-command handlers into the shared singletons;
        /// while the warehouse dialog is open the scanner stays routed to it. Exceptions are
        /// swallowed.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                if (!DialogVisible)
                {
                    ScannerService.Instance.Scanned = OnScanned;
                }
                BarcodeCommandHandler.Instance.PrintLine = RunFastPrint;
                BarcodeCommandHandler.Instance.PrintAll = RunFastPrintAll;
                BarcodeCommandHandler.Instance.GoBack = RunGoBack;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears every handler that Activate set, including the scanner callback; exceptions are
        /// swallowed.
        /// </summary>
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
            catch
            {
            }
        }
    }

}
