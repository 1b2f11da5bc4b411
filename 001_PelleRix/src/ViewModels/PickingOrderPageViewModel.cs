/*
 * The picking order page's bindable state and commands are built here. Injected services are
 * stored in read-only fields. Properties either raise change notifications through SetProperty or
 * are plain auto-properties that bindings do not hear about. Each command is a thin wrapper that
 * hands user input to a method of this class. RunAddProduct and RunSelectLocation set IsBusy, move
 * navigation onto a thread-pool task, and use deviceService.RunOnMainThread to push navigation,
 * error alerts and the IsBusy reset back to the UI thread.
 */
using PelleRix.Views;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        #region members

        /// <summary>
        /// The class keeps its own references to these services. Several of the same instances also
        /// go to the base class constructor, while translationService, dataService and toastService
        /// are passed only to the base class and not stored here.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IApiCallManager apiCallManager;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;
        private readonly IConfigService configService;
        private readonly IFileService fileService;
        private readonly IProductSearchService productSearchService;
        private readonly IPrintService printService;
        private readonly IBxRepository bxRepository;
        private readonly IPrintUnprintedService printUnprintedService;
        private readonly IErrorReportService errorReportService;
        private readonly IOrderLockService orderLockService;

        #endregion

        #region properties

        /// <summary>
        /// The order being picked, held as a key/value map. Assigning a new map notifies bindings,
        /// but changing entries inside the existing map goes through the map's own notifications.
        /// </summary>
        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order { get { return _order; } set { SetProperty(ref _order, value); } }
        /// <summary>
        /// Orders and the auto-properties that follow have no SetProperty call, so assigning them
        /// does not refresh any bound view.
        /// </summary>
        public List<ObservableDictionary<string, object>> Orders { get; set; }
        public bool UnitFound { get; set; }

        public List<IDictionary<string, object>> SearchBatches { get; set; }
        public bool BatchSearchMode { get; set; }
        public IDictionary<string, object> CurrentBatch { get; set; }

        /// <summary>
        /// The package counter starts at 1, which matches the default PackageButtonText of "1", so
        /// the button and the counter agree before any package logic runs.
        /// </summary>
        public int CurrentPackageId { get; set; } = 1;

        public bool ShowPackageName { get; set; }
        public bool HiddenShipment { get; set; }

        /// <summary>
        /// Defaults to the F5 key. It is an auto-property, so changing it does not notify bindings.
        /// </summary>
        public KeyCode SelectLineStatusShortcut { get; set; } = KeyCode.F5;

        public bool Shipment { get; set; }

        public bool AddProducts { get; set; }
        public bool SplitLines { get; set; }
        public bool LineStatusSelection { get; set; }

        /// <summary>
        /// The fields below are the backing stores for bound properties. Their initial values are
        /// what the page shows before any settings or order data are applied.
        /// </summary>
        private double _overviewHeaderWidth = 50d;
        public double OverviewHeaderWidth { get { return _overviewHeaderWidth; } set { SetProperty(ref _overviewHeaderWidth, value); } }

        private string _productno = "";
        public string Productno { get { return _productno; } set { SetProperty(ref _productno, value); } }

        private bool _showProductno = true;
        public bool ShowProductno { get { return _showProductno; } set { SetProperty(ref _showProductno, value); } }

        private double _productnoFontSize = 17d;
        public double ProductnoFontSize { get { return _productnoFontSize; } set { SetProperty(ref _productnoFontSize, value); } }

        private string _productname = "";
        public string Productname { get { return _productname; } set { SetProperty(ref _productname, value); } }

        private bool _showProductname = true;
        public bool ShowProductname { get { return _showProductname; } set { SetProperty(ref _showProductname, value); } }

        private double _productnameFontSize = 17d;
        public double ProductnameFontSize { get { return _productnameFontSize; } set { SetProperty(ref _productnameFontSize, value); } }

        private string _productInfo = "";
        public string ProductInfo { get { return _productInfo; } set { SetProperty(ref _productInfo, value); } }

        /// <summary>
        /// These flags default to false while product number and product name default to visible,
        /// so extra product info appears only when something sets them.
        /// </summary>
        private bool _showProductInfo;
        public bool ShowProductInfo { get { return _showProductInfo; } set { SetProperty(ref _showProductInfo, value); } }

        private bool _showSplittedProductInfo;
        public bool ShowSplittedProductInfo { get { return _showSplittedProductInfo; } set { SetProperty(ref _showSplittedProductInfo, value); } }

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

        private string _packageButtonText = "1";
        public string PackageButtonText { get { return _packageButtonText; } set { SetProperty(ref _packageButtonText, value); } }

        private bool _packageAssignment;
        public bool PackageAssignment { get { return _packageAssignment; } set { SetProperty(ref _packageAssignment, value); } }

        private bool _packageButtonEnabled;
        /// <summary>
        /// Besides storing the flag, the setter recolours the button: black (000000) when enabled
        /// and grey (D2D3D6) when disabled. The colour is reassigned on every set, even when the
        /// value does not change.
        /// </summary>
        public bool PackageButtonEnabled { get { return _packageButtonEnabled; } set
            {
                SetProperty(ref _packageButtonEnabled, value);
                PackageButtonColor = value ? Color.FromHex("000000") : Color.FromHex("D2D3D6");
            }
        }

        /// <summary>
        /// The initial grey matches the default false of _packageButtonEnabled, so the button looks
        /// disabled before the setter has ever run.
        /// </summary>
        private Color _packageButtonColor = Color.FromHex("D2D3D6");
        public Color PackageButtonColor { get { return _packageButtonColor; } set { SetProperty(ref _packageButtonColor, value); } }

        private bool _multiPickBoxConfirmation;

        public bool MultiPickBoxConfirmation { get { return _multiPickBoxConfirmation; } set { SetProperty(ref _multiPickBoxConfirmation, value); } }

        private string _multiPickBoxId;

        public string MultiPickBoxId { get { return _multiPickBoxId; } set { SetProperty(ref _multiPickBoxId, value); } }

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

        /// <summary>
        /// Defaults to true. Whatever it controls is on until something turns it off.
        /// </summary>
        private bool _units = true;
        public bool Units { get { return _units; } set { SetProperty(ref _units, value); } }

        private bool _unitSelectionEnabled;
        public bool UnitSelectionEnabled { get { return _unitSelectionEnabled; } set { SetProperty(ref _unitSelectionEnabled, value); } }


        private string _unitFactorHeader;
        public string UnitFactorHeader { get { return _unitFactorHeader; } set { SetProperty(ref _unitFactorHeader, value); } }

        private string _unitFactor;
        public string UnitFactor { get { return _unitFactor; } set { SetProperty(ref _unitFactor, value); } }

        private bool _showUnitFactor;
        /// <summary>
        /// Turning the unit factor on also hides the unit field, so only one of the two shows.
        /// Setting this back to false does not restore ShowUnit; that has to be done separately.
        /// </summary>
        public bool ShowUnitFactor { get { return _showUnitFactor; } set
            {
                SetProperty(ref _showUnitFactor, value);
                if(value == true)
                {
                    ShowUnit = false;
                }
            }
        }

        private bool _unitFactorEnabled;
        public bool UnitFactorEnabled { get { return _unitFactorEnabled; } set { SetProperty(ref _unitFactorEnabled, value); } }

        private string _locationHeader;
        public string LocationHeader { get { return _locationHeader; } set { SetProperty(ref _locationHeader, value); } }

        private bool _showLocationHeader;
        public bool ShowLocationHeader { get { return _showLocationHeader; } set { SetProperty(ref _showLocationHeader, value); } }

        private string _location = "";
        public string Location { get { return _location; } set { SetProperty(ref _location, value); } }

        private bool _showLocation = true;
        public bool ShowLocation { get { return _showLocation; } set { SetProperty(ref _showLocation, value); } }

        private bool _showLocationSetting = true;
        public bool ShowLocationSetting { get { return _showLocationSetting; } set { SetProperty(ref _showLocationSetting, value); } }

        private bool _showLocationSelection;
        public bool ShowLocationSelection { get { return _showLocationSelection; } set { SetProperty(ref _showLocationSelection, value); } }

        private bool _showBatchnoEntry;
        public bool ShowBatchnoEntry { get { return _showBatchnoEntry; } set { SetProperty(ref _showBatchnoEntry, value); } }

        private bool _batchnoFocused;
        public bool BatchnoFocused { get { return _batchnoFocused; } set { SetProperty(ref _batchnoFocused, value); } }

        private bool _batchnoEnabled;
        public bool BatchnoEnabled { get { return _batchnoEnabled; } set { SetProperty(ref _batchnoEnabled, value); } }

        private string _batchnoHeader;
        public string BatchnoHeader { get { return _batchnoHeader; } set { SetProperty(ref _batchnoHeader, value); } }

        private string _batchno = "";
        public string Batchno { get { return _batchno; } set { SetProperty(ref _batchno, value); } }

        private bool _showBatchno;
        public bool ShowBatchno { get { return _showBatchno; } set { SetProperty(ref _showBatchno, value); } }

        private bool _showBatchnoSetting = true;
        public bool ShowBatchnoSetting { get { return _showBatchnoSetting; } set { SetProperty(ref _showBatchnoSetting, value); } }

        /// <summary>
        /// Column widths come from Extensions.GetGridLength. Location, product number, batch number
        /// and unit factor start at 0, while product name, quantity and unit start at 60, 20 and
        /// 20, which add up to 100.
        /// </summary>
        private GridLength _locationColumnWidth = Extensions.GetGridLength(0);
        public GridLength LocationColumnWidth { get { return _locationColumnWidth; } set { SetProperty(ref _locationColumnWidth, value); } }

        private string _locationColumnHeader;
        public string LocationColumnHeader { get { return _locationColumnHeader; } set { SetProperty(ref _locationColumnHeader, value); } }

        private GridLength _productnoColumnWidth = Extensions.GetGridLength(0);
        public GridLength ProductnoColumnWidth { get { return _productnoColumnWidth; } set { SetProperty(ref _productnoColumnWidth, value); } }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader { get { return _productnoColumnHeader; } set { SetProperty(ref _productnoColumnHeader, value); } }

        private GridLength _productnameColumnWidth = Extensions.GetGridLength(60);
        public GridLength ProductnameColumnWidth { get { return _productnameColumnWidth; } set { SetProperty(ref _productnameColumnWidth, value); } }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader { get { return _productnameColumnHeader; } set { SetProperty(ref _productnameColumnHeader, value); } }

        private GridLength _batchnoColumnWidth = Extensions.GetGridLength(0);
        public GridLength BatchnoColumnWidth { get { return _batchnoColumnWidth; } set { SetProperty(ref _batchnoColumnWidth, value); } }

        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader { get { return _batchnoColumnHeader; } set { SetProperty(ref _batchnoColumnHeader, value); } }

        private GridLength _quantityColumnWidth = Extensions.GetGridLength(20);
        public GridLength QuantityColumnWidth { get { return _quantityColumnWidth; } set { SetProperty(ref _quantityColumnWidth, value); } }

        private string _quantityColumnHeader;
        public string QuantityColumnHeader { get { return _quantityColumnHeader; } set { SetProperty(ref _quantityColumnHeader, value); } }

        private GridLength _unitColumnWidth = Extensions.GetGridLength(20);
        public GridLength UnitColumnWidth { get { return _unitColumnWidth; } set { SetProperty(ref _unitColumnWidth, value); } }

        private string _unitColumnHeader;
        public string UnitColumnHeader { get { return _unitColumnHeader; } set { SetProperty(ref _unitColumnHeader, value); } }

        private GridLength _unitFactorColumnWidth = Extensions.GetGridLength(0);
        public GridLength UnitFactorColumnWidth { get { return _unitFactorColumnWidth; } set { SetProperty(ref _unitFactorColumnWidth, value); } }

        private string _unitFactorColumnHeader;
        public string UnitFactorColumnHeader { get { return _unitFactorColumnHeader; } set { SetProperty(ref _unitFactorColumnHeader, value); } }

        /// <summary>
        /// These dialog properties drive an in-page dialog bound to DialogVisible, separate from
        /// the alerts raised through dialogService. DialogOkCommand handles its OK button.
        /// </summary>
        private string _dialogName;
        public string DialogName { get { return _dialogName; } set { SetProperty(ref _dialogName, value); } }

        private string _dialogMessage;
        public string DialogMessage { get { return _dialogMessage; } set { SetProperty(ref _dialogMessage, value); } }

        private string _dialogProductInfo;
        public string DialogProductInfo { get { return _dialogProductInfo; } set { SetProperty(ref _dialogProductInfo, value); } }

        private bool _dialogVisible;
        public bool DialogVisible { get { return _dialogVisible; } set { SetProperty(ref _dialogVisible, value); } }

        private string _dialogOkButtonText;
        public string DialogOkButtonText { get { return _dialogOkButtonText; } set { SetProperty(ref _dialogOkButtonText, value); } }

        private ObservableDictionary<string, object> _selectedLine;
        public ObservableDictionary<string, object> SelectedLine { get { return _selectedLine; } set { SetProperty(ref _selectedLine, value); } }

        /// <summary>
        /// Assigning a new collection notifies bindings, and adding or removing items raises
        /// collection-changed events because it is an ObservableCollection.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get { return _lines; } set { SetProperty(ref _lines, value); } }

        /// <summary>
        /// HiddenLines is a plain List, so adding or removing items raises no notification. Only
        /// assigning a whole new list through the setter does.
        /// </summary>
        private List<ObservableDictionary<string, object>> _hiddenLines = new List<ObservableDictionary<string, object>>();

        public List<ObservableDictionary<string, object>> HiddenLines { get { return _hiddenLines; } set { SetProperty(ref _hiddenLines, value); } }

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

        /// <summary>
        /// The send button starts with a paper-plane icon in red (FF0000). Both can be changed at
        /// runtime through their notifying setters.
        /// </summary>
        private string _sendButtonIcon = "far-paper-plane";
        public string SendButtonIcon { get { return _sendButtonIcon; } set { SetProperty(ref _sendButtonIcon, value); } }

        private Color _sendButtonColor = Color.FromHex("FF0000");
        public Color SendButtonColor { get { return _sendButtonColor; } set { SetProperty(ref _sendButtonColor, value); } }

        private string _confirmButtonText;
        public string ConfirmButtonText { get { return _confirmButtonText; } set { SetProperty(ref _confirmButtonText, value); } }

        private bool _showConfirmButton;
        public bool ShowConfirmButton { get { return _showConfirmButton; } set { SetProperty(ref _showConfirmButton, value); } }


        /// <summary>
        /// These properties control a parking menu whose park, abort and cancel actions are bound
        /// to ParkOrderCommand, AbortOrderCommand and CancelParkingCommand.
        /// </summary>
        private bool _showParkingMenu;
        public bool ShowParkingMenu {get{return _showParkingMenu; } set { SetProperty(ref _showParkingMenu, value); } }

        private string _parkOrderButtonText;
        public string ParkOrderButtonText { get { return _parkOrderButtonText; } set { SetProperty(ref _parkOrderButtonText, value); } }

        private string _abortOrderButtonText;
        public string AbortOrderButtonText { get { return _abortOrderButtonText; } set { SetProperty(ref _abortOrderButtonText, value); } }

        private string _cancelParkingbuttonText;
        public string CancelParkingButtonText { get { return _cancelParkingbuttonText; } set { SetProperty(ref _cancelParkingbuttonText, value); } }

        #endregion

        #region constructor

        /// <summary>
        /// The constructor passes the shared services to the base class and stores its own
        /// references. It then sets Routine to "pickinglist" and Screen to "picking", which are
        /// inherited properties this class assigns.
        /// </summary>
        public PickingOrderPageViewModel(
            INavigationService navigationService, ITranslationService translationService, ITimeService timeService,
            IApiCallManager apiCallManager, IDialogService dialogService, IDeviceService deviceService, IConfigService configService, IFileService fileService,
            IProductSearchService productSearchService, IPrintService printService, IBxRepository bxRepository, IPrintUnprintedService printUnprintedService,
            IDataService dataService, IToastService toastService, IErrorReportService errorReportService, IOrderLockService orderLockService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.apiCallManager = apiCallManager;
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.configService = configService;
            this.fileService = fileService;
            this.productSearchService = productSearchService;
            this.printService = printService;
            this.bxRepository = bxRepository;
            this.printUnprintedService = printUnprintedService;
            this.errorReportService = errorReportService;
            this.orderLockService  = orderLockService;

            // These two identifiers are set after the field assignments and before any command can
            // run, so every method of the instance sees them.
            Routine = "pickinglist";
            Screen = "picking";
        }

        #endregion


        #region commands



        /// <summary>
        /// Each command is an expression-bodied property, so every read builds a new command
        /// instance. SearchCommand puts the typed SearchText into a ScannerData as its GTIN, so
        /// manual entry follows the same RunSearch path as scanned data, with false as the second
        /// argument.
        /// </summary>
        public BxCommand SearchCommand =>
          new BxCommand(timeService, () =>
          {
              var data = new ScannerData()
              {
                  GTIN = SearchText
              };
              RunSearch(data, false);
          }
          );

        /// <summary>
        /// The view supplies a nullable bool, which is passed unchanged to QuantityUnfocused. The
        /// command's delegate is async void, so the command does not wait for QuantityUnfocused to
        /// finish.
        /// </summary>
        public DelegateCommand<bool?> QuantityUnfocusedCommand =>
            new DelegateCommand<bool?>(async (completed) =>
            {
                await QuantityUnfocused(completed);
            }
        );

        /// <summary>
        /// A tap and a long press both call ItemTapped with the same item. They differ only in the
        /// flag: false here and true in ItemLongPressedCommand.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand =>
            new DelegateCommand<ObservableDictionary<string, object>>((item) =>
            {
                ItemTapped(item, false);
            }
        );

        public DelegateCommand<ObservableDictionary<string, object>> ItemLongPressedCommand =>
            new DelegateCommand<ObservableDictionary<string, object>>((item) =>
            {
                ItemTapped(item, true);
            }
        );

        public BxCommand GoBackCommand =>
          new BxCommand(timeService, () =>
          {
              GoBack();
          }
          );

        public BxCommand MoreCommand =>
            new BxCommand(timeService, () =>
            {
                RunMore();
            }
          );
        public BxCommand PrintLineCommand =>
            new BxCommand(timeService, () =>
            {
                PrintLine();
            }
          );
        public BxCommand BatchCommand =>
          new BxCommand(timeService, () =>
          {
              RunBatch();
          }
          );
        public BxCommand SendCommand =>
          new BxCommand(timeService, () =>
          {
              RunSend();
          }
          );

        /// <summary>
        /// The can-execute check reads UnitSelectionEnabled. The command is rebuilt on every read,
        /// so a binding that reads it again gets the current value of that flag.
        /// </summary>
        public BxCommand SelectUnitCommand =>
            new BxCommand(timeService, () =>
            {
                SelectUnit();
            },
                () => UnitSelectionEnabled
            );

        public BxCommand ParkOrderCommand =>
           new BxCommand(timeService, () =>
           {
               ParkOrder();
           }
               );

        public BxCommand AbortOrderCommand =>
           new BxCommand(timeService, () =>
           {
               AbortOrder();
           }
           );

        public BxCommand CancelParkingCommand =>
           new BxCommand(timeService, () =>
           {
               CancelParking();
           }
           );


        #region packaging

        /// <summary>
        /// The package commands have the same can-execute check, PackageButtonEnabled, which also
        /// sets the button colour. Disabling the flag greys the button and blocks both the tap and
        /// the long-press actions.
        /// </summary>
        public BxCommand PackageCommand =>
            new BxCommand(timeService, async () =>
            {
                await Package();
            }, ()=> PackageButtonEnabled);

        public BxCommand PackageLongPressCommand =>
            new BxCommand(timeService, () =>
            {
                PackageLongPress();
            }, () => PackageButtonEnabled);

        #endregion

        /// <summary>
        /// ConfirmCommand and DialogOkCommand only pass the action on to RunConfirm and DialogOk.
        /// </summary>
        public BxCommand ConfirmCommand =>
           new BxCommand(timeService, () =>
           {
               RunConfirm();
           }
);

        public BxCommand DialogOkCommand =>
          new BxCommand(timeService, () =>
          {
              DialogOk();
          }
);

        /// <summary>
        /// As with the quantity field, the completed flag from the view is passed on.
        /// BatchnoUnfocused is awaited inside an async void delegate, while UnitFactorUnfocused
        /// below is called synchronously.
        /// </summary>
        public DelegateCommand<bool?> BatchnoUnfocusedCommand =>
            new DelegateCommand<bool?>(async (completed) =>
            {
                await BatchnoUnfocused(completed);
            }
        );

        public DelegateCommand<bool?> UnitFactorUnfocusedCommand =>
            new DelegateCommand<bool?>((completed) =>
            {
                UnitFactorUnfocused(completed);
            }
        );

        public BxCommand SelectLocationCommand =>
            new BxCommand(timeService, () =>
            {
                RunSelectLocation();
            }
          );

        public BxCommand AddProductCommand =>
            new BxCommand(timeService, () =>
            {
                RunAddProduct();
            }
          );

        /// <summary>
        /// IsBusy is set on the calling thread before the work moves to a thread-pool task. The
        /// busy state is cleared later by the finally block in NavigateToAddProductPage, not here.
        /// </summary>
        private void RunAddProduct()
        {
            IsBusy = true;
            Task.Run(() =>
            {
                NavigateToAddProductPage();
            });
        }

        /// <summary>
        /// The currently selected line is passed to the add-product page under the key "product".
        /// Navigation is posted to the main thread. The NavigateAsync task is not awaited, so this
        /// try block covers building the parameters and posting the call.
        /// </summary>
        public void NavigateToAddProductPage()
        {
            try
            {
                var parameters = new NavigationParameters();
                parameters.Add("product", SelectedLine);

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("PickingAddProductPage", parameters);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    // The alert shows the translated exception message. Sound plays unless the
                    // "system"/"sounds" setting is exactly the string "false", so a missing or
                    // other value still plays it.
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);

            }
            finally
            {
                // The finally block runs on success and on failure, so IsBusy is always cleared on
                // the main thread once navigation has been posted or an error has been reported.
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }


        #endregion

        #region logic

        /// <summary>
        /// The method picks a location page from the selected line. For example, a line with
        /// quantity 3 whose first location is "A-01" goes to NavigateToLocationPage. Quantity 0, or
        /// a blank or missing first location, goes to NavigateToLocationListPage. Both pages get
        /// null.
        /// </summary>
        private void RunSelectLocation()
        {
            try
            {
                IsBusy = true;


                var firstLocation = GetFirstLocation(SelectedLine);
                // The null-conditional operator lets a line without a first location fall through
                // to the location list instead of throwing here.
                var location = firstLocation?.Get("location");

                // Both conditions must hold: a positive quantity and a non-blank location.
                // Whitespace-only locations count as missing.
                if (SelectedLine.Get<double>("quantity") > 0 && !string.IsNullOrWhiteSpace(location))
                {
                    Task.Run(() =>
                    {
                        NavigateToLocationPage(null);
                    });
                }
                else
                {
                    Task.Run(() =>
                    {
                        NavigateToLocationListPage(null);
                    });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);

                // IsBusy is cleared here only when an exception occurs. There is no finally block,
                // so on the normal path the flag stays set when this method returns.
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        #endregion
    }
}
