/*
 * Backs a picking detail screen that shows one order line (product, location, GTIN, batch) beside
 * order-level fields, and lets the user change the location or GTIN, choose a batch or line
 * status, take a signature, open images or print labels for all lines. OnNavigatingTo is where all
 * incoming data arrives: it re-reads configuration and translations, then applies whichever
 * parameters the first or returning navigation carried, such as orderline, changedLocation or
 * selectedBatch. Most actions build NavigationParameters from Product, Order, Batch or Lines on a
 * worker thread and hand the navigation to the main thread, with IsBusy raised before and cleared
 * afterwards. GoBack passes a chosen line status and a taken signature down to the previous page.
 * Activate and Deactivate attach and detach this instance's key, scanner and barcode-back handlers
 * on shared singletons.
 */
using PelleRix.Views;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Every configuration read goes through GetSetting(Routine, ...). Routine is set in the
    /// constructor and may be replaced from the session in OnNavigatingTo, so it decides which
    /// settings section drives all of the flags below.
    /// </summary>
    public class PickingInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        public Views.PickingInfoPage PickingInfoView { get; set; }

        /// <summary>
        /// These hold the same services that are passed to the base constructor, so the handlers
        /// here can call them directly.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// Product holds the current order line as received under 'orderline'. Location and GTIN
        /// edits are written back into it, so the dictionary and the displayed fields stay in step,
        /// and it is the value sent to the location, batch and GTIN pages.
        /// </summary>
        private ObservableDictionary<string, object> _product;
        public ObservableDictionary<string, object> Product
        {
            get { return _product; }
            set { SetProperty(ref _product, value); }
        }
        /// <summary>
        /// Set from the 'order' parameter. It supplies the customer name, the picking information,
        /// the pickinglist number used in the image file name, 'ordernos' for the signature page
        /// and the cfg_signaturerequired override.
        /// </summary>
        public ObservableDictionary<string, object> Order
        {
            get { return _order; }
            set { SetProperty(ref _order, value); }
        }
        /// <summary>
        /// Starts as an empty dictionary (see its field) and is filled by DisplayBatch.
        /// NavigateToProductChangeLocationPage sends it only when it has entries, and a returned
        /// changedLocation that carries updateBatch is written into its 'location' key.
        /// </summary>
        public ObservableDictionary<string, object> Batch
        {
            get { return _batch; }
            set { SetProperty(ref _batch, value); }
        }
        /// <summary>
        /// Holds every line of the order, taken from the 'lines' parameter. PrintAll sends all of
        /// them, and GTINChanged appends units to the lines whose product number matches.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Lines
        {
            get { return _lines; }
            set { SetProperty(ref _lines, value); }
        }
        /// <summary>
        /// Set only by LineStatusSelected. GoBack sends it back as changedLineStatus, and only when
        /// it is not blank.
        /// </summary>
        public string SelectedLineStatus { get; set; }

        /// <summary>
        /// The signature that SignaturePage handed back, handed on to the pick list in GoBack.
        /// </summary>
        public string TakenSignature { get; set; }

        /// <summary>
        /// Passed to AddClientUI when an order arrives. SetDefaultConfig resets it to 90, and the
        /// InfoHeaderWidth setting replaces it when that setting parses.
        /// </summary>
        public double InfoHeaderWidth
        {
            get { return _infoHeaderWidth; }
            set { SetProperty(ref _infoHeaderWidth, value); }
        }

        private ObservableDictionary<string, object> _order;
        private string _orderno;
        private string _ordernoHeader;

        private string _customername;
        private string _customernameHeader;

        private string _productno;
        private string _productnoHeader;

        private string _productname;
        private string _productnameHeader;

        private string _gtin;
        private string _gtinHeader;

        private string _price;
        private string _priceHeader;

        private string _loaction;
        private string _loactionHeader;

        private bool _showInventoryLocations;

        private string _warehouse;
        private string _warehouseHeader;

        private string _pickingInformation;
        private string _pickingInformationHeader;

        private string _pickingLineInformation;
        private string _pickingLineInformationHeader;

        private string _lineStatus;
        private string _lineStatusHeader;

        private bool _lineStatusSelection;

        ObservableDictionary<string, object> _batch = new ObservableDictionary<string, object>();

        private string _batchno;
        private string _batchnoHeader;

        private string _batchid;
        private string _batchidHeader;

        private string _batchQuantity;
        private string _batchQuantityHeader;

        private string _batchLocation;
        private string _batchLocationHeader;

        private string _batchWarehouse;
        private string _batchWarehouseHeader;

        private string _batchExpiryDate;
        private string _batchExpiryDateHeader;

        private bool _showBatchExpiryDate;
        /// <summary>
        /// This field has no initializer, so unlike the other batch ...Setting flags it starts
        /// false. The expiry date therefore stays hidden unless ShowInfoBatchExpiryDate is
        /// configured "true".
        /// </summary>
        private bool _showBatchExpiryDateSetting;

        private string _imageHeader;

        private bool _showImageButton;

        private bool _showBatchDivider;
        /// <summary>
        /// Starts false, and while it stays false ShowBatchInfo hides every batch field and the
        /// divider, whatever the individual settings say.
        /// </summary>
        private bool _infoBatchLookup;

        private string _backButtonText;

        private string _newGTINButtonText;

        private bool _showNewGTINButton;

        private string _signatureButtonText;

        private bool _showSignatureButton;

        private string _newLocationButtonText;

        private bool _showNewLocationButton;

        private string _printAllButtonText;

        /// <summary>
        /// Starts as an empty collection, so before 'lines' arrives PrintAll sends an empty list
        /// and GTINChanged finds no lines to update.
        /// </summary>
        ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        /// <summary>
        /// The 90 here matches the reset value in SetDefaultConfig, so the width is the same before
        /// and after the first ApplyConfig.
        /// </summary>
        double _infoHeaderWidth = 90;
        public string Orderno
        {
            get { return _orderno; }
            set { SetProperty(ref _orderno, value); }
        }
        public string OrdernoHeader
        {
            get { return _ordernoHeader; }
            set { SetProperty(ref _ordernoHeader, value); }
        }
        bool _showOrderno = true;
        public bool ShowOrderno
        {
            get { return _showOrderno; }
            set { SetProperty(ref _showOrderno, value); }
        }
        public string Customername
        {
            get { return _customername; }
            set { SetProperty(ref _customername, value); }
        }
        public string CustomernameHeader
        {
            get { return _customernameHeader; }
            set { SetProperty(ref _customernameHeader, value); }
        }
        bool _showCustomername = true;
        public bool ShowCustomername
        {
            get { return _showCustomername; }
            set { SetProperty(ref _showCustomername, value); }
        }
        public string Productno
        {
            get { return _productno; }
            set { SetProperty(ref _productno, value); }
        }
        public string ProductnoHeader
        {
            get { return _productnoHeader; }
            set { SetProperty(ref _productnoHeader, value); }
        }
        bool _showProductno = true;
        public bool ShowProductno
        {
            get { return _showProductno; }
            set { SetProperty(ref _showProductno, value); }
        }
        public string Productname
        {
            get { return _productname; }
            set { SetProperty(ref _productname, value); }
        }
        public string ProductnameHeader
        {
            get { return _productnameHeader; }
            set { SetProperty(ref _productnameHeader, value); }
        }
        bool _showProductname = true;
        public bool ShowProductname
        {
            get { return _showProductname; }
            set { SetProperty(ref _showProductname, value); }
        }
        public string GTIN
        {
            get { return _gtin; }
            set { SetProperty(ref _gtin, value); }
        }
        public string GTINHeader
        {
            get { return _gtinHeader; }
            set { SetProperty(ref _gtinHeader, value); }
        }
        bool _showGTIN = true;
        public bool ShowGTIN
        {
            get { return _showGTIN; }
            set { SetProperty(ref _showGTIN, value); }
        }
        public string Price
        {
            get { return _price; }
            set { SetProperty(ref _price, value); }
        }
        public string PriceHeader
        {
            get { return _priceHeader; }
            set { SetProperty(ref _priceHeader, value); }
        }
        bool _showPrice = true;
        public bool ShowPrice
        {
            get { return _showPrice; }
            set { SetProperty(ref _showPrice, value); }
        }
        public string Location
        {
            get { return _loaction; }
            set { SetProperty(ref _loaction, value); }
        }
        public string LocationHeader
        {
            get { return _loactionHeader; }
            set { SetProperty(ref _loactionHeader, value); }
        }
        bool _showLocation = true;
        public bool ShowLocation
        {
            get { return _showLocation; }
            set { SetProperty(ref _showLocation, value); }
        }
        public bool ShowInventoryLocations
        {
            get { return _showInventoryLocations; }
            set { SetProperty(ref _showInventoryLocations, value); }
        }
        public string Warehouse
        {
            get { return _warehouse; }
            set { SetProperty(ref _warehouse, value); }
        }
        public string WarehouseHeader
        {
            get { return _warehouseHeader; }
            set { SetProperty(ref _warehouseHeader, value); }
        }
        bool _showWarehouse = true;
        public bool ShowWarehouse
        {
            get { return _showWarehouse; }
            set { SetProperty(ref _showWarehouse, value); }
        }
        public string PickingInformation
        {
            get { return _pickingInformation; }
            set
            {
                SetProperty(ref _pickingInformation, value);
                // Setting the text also sets the row's visibility: blank or whitespace hides it.
                // OnNavigatingTo assigns this after ApplyConfig, so an order with picking text
                // shows the row even when ShowPickingInformation is configured "false".
                ShowPickingInformation = !string.IsNullOrWhiteSpace(value);
            }
        }
        public string PickingInformationHeader
        {
            get { return _pickingInformationHeader; }
            set { SetProperty(ref _pickingInformationHeader, value); }
        }
        bool _showPickingInformation = true;
        public bool ShowPickingInformation
        {
            get { return _showPickingInformation; }
            set { SetProperty(ref _showPickingInformation, value); }
        }
        public string PickingLineInformation
        {
            get { return _pickingLineInformation; }
            set
            {
                SetProperty(ref _pickingLineInformation, value);
                // Works the same way as PickingInformation: ShowLine assigns this after
                // ApplyConfig, so the row is visible exactly when the line's text is not blank.
                ShowPickingLineInformation = !string.IsNullOrWhiteSpace(value);
            }
        }
        public string PickingLineInformationHeader
        {
            get { return _pickingLineInformationHeader; }
            set { SetProperty(ref _pickingLineInformationHeader, value); }
        }
        bool _showPickingLineInformation = true;
        public bool ShowPickingLineInformation
        {
            get { return _showPickingLineInformation; }
            set { SetProperty(ref _showPickingLineInformation, value); }
        }
        public string LineStatus
        {
            get { return _lineStatus; }
            set { SetProperty(ref _lineStatus, value); }
        }
        public string LineStatusHeader
        {
            get { return _lineStatusHeader; }
            set { SetProperty(ref _lineStatusHeader, value); }
        }
        public bool LineStatusSelection
        {
            get { return _lineStatusSelection; }
            set { SetProperty(ref _lineStatusSelection, value); }
        }
        /// <summary>
        /// Each batch field has two flags. The ...Setting flag holds the configured choice, while
        /// the plain flag is what the view binds to. ShowBatchInfo computes each plain flag as its
        /// setting AND InfoBatchLookup.
        /// </summary>
        bool _showBatchnoSetting = true;
        public string Batchno
        {
            get { return _batchno; }
            set { SetProperty(ref _batchno, value); }
        }
        public string BatchnoHeader
        {
            get { return _batchnoHeader; }
            set { SetProperty(ref _batchnoHeader, value); }
        }
        bool _showBatchno;
        public bool ShowBatchno
        {
            get { return _showBatchno; }
            set { SetProperty(ref _showBatchno, value); }
        }
        public bool ShowBatchnoSetting
        {
            get { return _showBatchnoSetting; }
            set { SetProperty(ref _showBatchnoSetting, value); }
        }

        bool _showBatchidSetting = true;
        public string Batchid
        {
            get { return _batchid; }
            set { SetProperty(ref _batchid, value); }
        }
        public string BatchidHeader
        {
            get { return _batchidHeader; }
            set { SetProperty(ref _batchidHeader, value); }
        }
        bool _showBatchid;
        public bool ShowBatchid
        {
            get { return _showBatchid; }
            set { SetProperty(ref _showBatchid, value); }
        }
        public bool ShowBatchidSetting
        {
            get { return _showBatchidSetting; }
            set { SetProperty(ref _showBatchidSetting, value); }
        }

        bool _showBatchQuantitySetting = true;
        public string BatchQuantity
        {
            get { return _batchQuantity; }
            set { SetProperty(ref _batchQuantity, value); }
        }
        public string BatchQuantityHeader
        {
            get { return _batchQuantityHeader; }
            set { SetProperty(ref _batchQuantityHeader, value); }
        }
        bool _showBatchQuantity;
        public bool ShowBatchQuantity
        {
            get { return _showBatchQuantity; }
            set { SetProperty(ref _showBatchQuantity, value); }
        }
        public bool ShowBatchQuantitySetting
        {
            get { return _showBatchQuantitySetting; }
            set { SetProperty(ref _showBatchQuantitySetting, value); }
        }

        bool _showBatchLocationSetting = true;
        public string BatchLocation
        {
            get { return _batchLocation; }
            set { SetProperty(ref _batchLocation, value); }
        }
        public string BatchLocationHeader
        {
            get { return _batchLocationHeader; }
            set { SetProperty(ref _batchLocationHeader, value); }
        }
        bool _showBatchLocation;
        public bool ShowBatchLocation
        {
            get { return _showBatchLocation; }
            set { SetProperty(ref _showBatchLocation, value); }
        }
        public bool ShowBatchLocationSetting
        {
            get { return _showBatchLocationSetting; }
            set { SetProperty(ref _showBatchLocationSetting, value); }
        }

        bool _showBatchWarehouseSetting = true;
        public string BatchWarehouse
        {
            get { return _batchWarehouse; }
            set { SetProperty(ref _batchWarehouse, value); }
        }
        public string BatchWarehouseHeader
        {
            get { return _batchWarehouseHeader; }
            set { SetProperty(ref _batchWarehouseHeader, value); }
        }
        bool _showBatchWarehouse;
        public bool ShowBatchWarehouse
        {
            get { return _showBatchWarehouse; }
            set { SetProperty(ref _showBatchWarehouse, value); }
        }
        public bool ShowBatchWarehouseSetting
        {
            get { return _showBatchWarehouseSetting; }
            set { SetProperty(ref _showBatchWarehouseSetting, value); }
        }

        public string BatchExpiryDate
        {
            get { return _batchExpiryDate; }
            set { SetProperty(ref _batchExpiryDate, value); }
        }

        public string BatchExpiryDateHeader
        {
            get { return _batchExpiryDateHeader; }
            set { SetProperty(ref _batchExpiryDateHeader, value); }
        }

        public bool ShowBatchExpiryDate
        {
            get { return _showBatchExpiryDate; }
            set { SetProperty(ref _showBatchExpiryDate, value); }
        }

        public bool ShowBatchExpiryDateSetting
        {
            get { return _showBatchExpiryDateSetting; }
            set { SetProperty(ref _showBatchExpiryDateSetting, value); }
        }

        public string ImageHeader
        {
            get { return _imageHeader; }
            set { SetProperty(ref _imageHeader, value); }
        }
        public bool ShowImageButton
        {
            get { return _showImageButton; }
            set { SetProperty(ref _showImageButton, value); }
        }
        public bool ShowBatchDivider
        {
            get { return _showBatchDivider; }
            set { SetProperty(ref _showBatchDivider, value); }
        }
        public bool InfoBatchLookup
        {
            get { return _infoBatchLookup; }
            set { SetProperty(ref _infoBatchLookup, value); }
        }
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }
        bool _showBackButton = true;
        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set { SetProperty(ref _showBackButton, value); }
        }
        public string NewGTINButtonText
        {
            get { return _newGTINButtonText; }
            set { SetProperty(ref _newGTINButtonText, value); }
        }
        public bool ShowNewGTINButton
        {
            get { return _showNewGTINButton; }
            set { SetProperty(ref _showNewGTINButton, value); }
        }
        public string SignatureButtonText
        {
            get { return _signatureButtonText; }
            set { SetProperty(ref _signatureButtonText, value); }
        }
        public bool ShowSignatureButton
        {
            get { return _showSignatureButton; }
            set { SetProperty(ref _showSignatureButton, value); }
        }
        public string NewLocationButtonText
        {
            get { return _newLocationButtonText; }
            set { SetProperty(ref _newLocationButtonText, value); }
        }
        public bool ShowNewLocationButton
        {
            get { return _showNewLocationButton; }
            set { SetProperty(ref _showNewLocationButton, value); }
        }
        public string PrintAllButtonText
        {
            get { return _printAllButtonText; }
            set { SetProperty(ref _printAllButtonText, value); }
        }
        bool _showPrintAllButton = true;
        public bool ShowPrintAllButton
        {
            get { return _showPrintAllButton; }
            set { SetProperty(ref _showPrintAllButton, value); }
        }
        bool _units = true;
        public bool Units
        {
            get { return _units; }
            set { SetProperty(ref _units, value); }
        }

        /// <summary>
        /// Routine and Screen start as "pickinglist" and "pickinginfo". OnNavigatingTo may swap
        /// Routine for the session's current routine before any configuration is read.
        /// </summary>
        public PickingInfoPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.errorReportService = errorReportService;
            Routine = "pickinglist";
            Screen = "pickinginfo";
        }

        /// <summary>
        /// Every command property returns a new BxCommand each time it is read, built from
        /// timeService and the handler to run.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, GoBack);
            }
        }

        public BxCommand PrintAllCommand
        {
            get
            {
                return new BxCommand(timeService, PrintAll);
            }
        }

        public BxCommand SelectBatchCommand
        {
            get
            {
                return new BxCommand(timeService, RunSelectBatch);
            }
        }

        public BxCommand SelectLineStatusCommand
        {
            get
            {
                // The first lambda runs SelectLineStatus on the current Product. The second is the
                // can-execute check, so the command is enabled only while the LineStatusSelection
                // setting is on.
                return new BxCommand
                (
                    timeService,
                    () => { SelectLineStatus(Product, true); },
                    () => LineStatusSelection
                );
            }
        }
        public BxCommand ImageCommand
        {
            get
            {
                return new BxCommand(timeService, RunImage);
            }
        }
        public BxCommand SignatureCommand
        {
            get
            {
                return new BxCommand(timeService, Signature);
            }
        }
        public BxCommand NewGTINCommand
        {
            get
            {
                // The lambda reads Product when the command runs, not when the command is created,
                // so it always acts on the line shown at that moment.
                return new BxCommand(timeService, () => RunNewGTIN(Product));
            }
        }

        public BxCommand NewLocationCommand
        {
            get
            {
                return new BxCommand(timeService, NewLocation);
            }
        }

        public BxCommand LocationPressedCommand
        {
            get
            {
                // Can-execute follows ShowInventoryLocations, which ShowLine sets from the line's
                // showInventoryLocations setting.
                return new BxCommand(timeService, LocationPressed, () => ShowInventoryLocations);
            }
        }


        /// <summary>
        /// Raises IsBusy on the calling thread and moves the navigation to a worker.
        /// NavigateToProductLocationList lowers IsBusy again in its finally block.
        /// </summary>
        void LocationPressed()
        {
            IsBusy = true;
            Task.Run(() => NavigateToProductLocationList());
        }

        public void NavigateToProductLocationList()
        {
            try
            {
                // Pauses the worker for 100 ms. Callers start this method through Task.Run, so the
                // wait does not hold the UI thread.
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters
                {
                    { "product", Product }
                };

                // The navigation is marshalled onto the main thread. The task from NavigateAsync
                // is not awaited, so the catch below covers building the parameters and the
                // hand-off, not the navigation itself.
                deviceService.RunOnMainThread(new System.Action(() =>
                {
                    navigationService.NavigateAsync("ProductLocationListPage", parameters);
                }));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Runs in finally and on the main thread, so the busy state ends whether or not an
                // exception was caught.
                deviceService.RunOnMainThread(new System.Action(() => { IsBusy = false; }));
            }
        }

        /// <summary>
        /// Chooses the location editor from the products/SmartLocation setting: exactly "true"
        /// opens SmartLocationPage, and any other value, including none, opens
        /// ProductChangeLocationPage. Either path runs on a worker that clears IsBusy itself. The
        /// F3 key also lands here.
        /// </summary>
        void NewLocation()
        {
            try
            {
                IsBusy = true;

                if (configService.GetSetting("products", "SmartLocation") == "true")
                {
                    Task.Run(() => NavigateToSmartLocationPage());
                }
                else
                {
                    Task.Run(() => NavigateToProductChangeLocationPage());
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Follows the same worker pattern as the other navigators, but sends only the product,
        /// never the batch.
        /// </summary>
        public void NavigateToSmartLocationPage()
        {
            try
            {
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters
                {
                    { "product", Product }
                };

                // Redirect to navigation service on main thread
                deviceService.RunOnMainThread(new System.Action(() => { navigationService.NavigateAsync("SmartLocationPage", parameters); }));
            }
            catch (Exception ex)
            {
                // The error alert is posted to the main thread here, and the exception is also
                // passed to errorReportService.
                deviceService.RunOnMainThread(new System.Action(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(new System.Action(() => { IsBusy = false; }));
            }
        }

        public void NavigateToProductChangeLocationPage()
        {
            try
            {
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters
                {
                    { "product", Product }
                };

                // Batch starts empty, so 'batch' is added only after something has filled it, such
                // as DisplayBatch. The null-conditional also skips the key if Batch was set to
                // null. The returned location comes back through OnNavigatingTo, together with
                // updateBatch when it applies to the batch.
                if (Batch?.Count > 0)
                {
                    parameters.Add("batch", Batch);
                }

                // Redirect to navigation service on main thread
                deviceService.RunOnMainThread(new System.Action(() => { navigationService.NavigateAsync("ProductChangeLocationPage", parameters); }));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(new System.Action(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(new System.Action(() => { IsBusy = false; }));
            }
        }

        /// <summary>
        /// Runs on the calling thread and does not set IsBusy. Order's 'ordernos' value is
        /// forwarded as orderno unless it is blank or "0". For example, "1001" is sent, while "0"
        /// or "  " leaves the parameters empty. A signature is accepted back under 'signature' in
        /// OnNavigatingTo.
        /// </summary>
        void Signature()
        {
            try
            {
                var parameters = new NavigationParameters();

                var orderno = Order.Get("ordernos");

                if (!string.IsNullOrWhiteSpace(orderno) && orderno != "0")
                    parameters.Add("orderno", orderno);

                // Redirect to navigation service on main thread
                deviceService.RunOnMainThread(new System.Action(() => { navigationService.NavigateAsync("SignaturePage", parameters); }));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Uses the same busy-then-worker pattern as LocationPressed, with NavigateToImagePage
        /// clearing IsBusy in its finally block.
        /// </summary>
        void RunImage()
        {
            IsBusy = true;
            Task.Run(() => NavigateToImagePage());
        }

        public void NavigateToImagePage()
        {
            try
            {
                Task.Delay(100).Wait();
                // The folder is "Pickinglists" for the pickinglist routine and the routine name
                // plus "s" otherwise. For example, Routine "pickinglist" with pickinglist "123"
                // gives "Pickinglists/Pickinglist_123.json", and Routine "return" with "7" gives
                // "returns/Pickinglist_7.json". The file prefix stays "Pickinglist_" in every
                // case.
                var filename = $"{(Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : (Routine + "s"))}/Pickinglist_{Order.Get("pickinglist")}.json";

                // ImagePage receives the whole order together with that relative file name.
                var parameters = new NavigationParameters
                {
                    { "order", Order },
                    { "filename", filename }
                };

                // Redirect to navigation service on main thread
                deviceService.RunOnMainThread(new System.Action(() => { navigationService.NavigateAsync("ImagePage", parameters); }));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(new System.Action(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); }));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(new System.Action(() => { IsBusy = false; }));
            }
        }

        /// <summary>
        /// Uses the same busy-then-worker pattern. OnNavigatingTo accepts a batch coming back under
        /// 'selectedBatch' and shows it through DisplayBatch.
        /// </summary>
        void RunSelectBatch()
        {
            IsBusy = true;
            Task.Run(() => SelectBatch());
        }

        public void SelectBatch()
        {
            try
            {
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters
                {
                    { "product", Product }
                };

                // Redirect to navigation service on main thread
                deviceService.RunOnMainThread(new System.Action(() => { navigationService.NavigateAsync("ProductBatchPage", parameters); }));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(new System.Action(() => { IsBusy = false; }));
            }
        }

        /// <summary>
        /// Loads the batch into Batch through SetValues, then mirrors six keys into the bound
        /// properties, with 'stockquantity' feeding BatchQuantity. Visibility is not changed here:
        /// ShowBatchInfo decides it from configuration alone, so a loaded batch can stay hidden.
        /// </summary>
        public void DisplayBatch(ObservableDictionary<string, object> batch)
        {
            Batch.SetValues(batch);

            Batchid = batch.Get("batchid");
            Batchno = batch.Get("batchno");
            BatchLocation = batch.Get("location");
            BatchQuantity = batch.Get("stockquantity");
            BatchWarehouse = batch.Get("warehouse");
            BatchExpiryDate = batch.Get("expirydate");

        }

        /// <summary>
        /// Example: with InfoBatchLookup false, every batch flag and the divider are false. With
        /// InfoBatchLookup true and only ShowInfoBatchno set to "false", batch id, quantity,
        /// location and warehouse show, number and expiry date stay hidden (expiry starts false),
        /// and the divider shows because at least one field is visible.
        /// </summary>
        public void ShowBatchInfo()
        {
            ShowBatchno = ShowBatchnoSetting && InfoBatchLookup;
            ShowBatchid = ShowBatchidSetting && InfoBatchLookup;
            ShowBatchQuantity = ShowBatchQuantitySetting && InfoBatchLookup;
            ShowBatchLocation = ShowBatchLocationSetting && InfoBatchLookup;
            ShowBatchWarehouse = ShowBatchWarehouseSetting && InfoBatchLookup;
            ShowBatchExpiryDate = ShowBatchExpiryDateSetting && InfoBatchLookup;
            ShowBatchDivider = ShowBatchno || ShowBatchid || ShowBatchQuantity || ShowBatchLocation || ShowBatchWarehouse || ShowBatchExpiryDate;
        }
        /// <summary>
        /// Sends every line, cast to IDictionary, together with the routine's DefaultLayout and
        /// DefaultPrinter settings to PrintLabelPage. With no lines the list is simply empty. This
        /// runs on the calling thread and does not set IsBusy.
        /// </summary>
        void PrintAll()
        {
            try
            {
                var defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
                var defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);

                var parameters = new NavigationParameters
                {
                    { "products", Lines.Select(x => (IDictionary<string, object>)x).ToList() },
                    { "defaultLayout", defaultLayout },
                    { "defaultPrinter", defaultPrinter }
                };

                // Redirect to navigation service on main thread
                deviceService.RunOnMainThread(new System.Action(() => { navigationService.NavigateAsync("PrintLabelPage", parameters); }));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        /// <summary>
        /// Reached from GoBackCommand, from the Back key in KeyDown and from the barcode handler
        /// set in Activate.
        /// </summary>
        public void GoBack()
        {
            try
            {
                // The chosen status is returned to the previous page only if one was picked here,
                // and so is a signature taken here. Neither means a plain back navigation.
                if (!string.IsNullOrWhiteSpace(SelectedLineStatus) || TakenSignature != null)
                {
                    // Example: a chosen status and no signature sends only changedLineStatus, and
                    // a signature with no status sends only signature. An empty TakenSignature
                    // still counts as taken, because only null is excluded.
                    var nav = new NavigationParameters();

                    if (!string.IsNullOrWhiteSpace(SelectedLineStatus))
                        nav.Add("changedLineStatus", SelectedLineStatus);
                    if (TakenSignature != null)
                        nav.Add("signature", TakenSignature);

                    // Redirect to navigation service on main thread
                    deviceService.RunOnMainThread(new System.Action(() => { navigationService.GoBackAsync(nav); }));
                }
                else
                {
                    // Redirect to navigation service on main thread
                    deviceService.RunOnMainThread(new System.Action(() => { navigationService.GoBackAsync(); }));
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Copies one line's fields into the bound properties. Customername and PickingInformation
        /// are not set here because they come from the order. The status text comes from
        /// GetLineStatus, and the location link is enabled only when GetLineSetting for
        /// showInventoryLocations matches "true" through EqualsIgnoreCase.
        /// </summary>
        public void ShowLine(IDictionary<string, object> line)
        {
            Orderno = line.Get("orderno");
            Productno = line.Get("productno");
            Productname = line.Get("productname");
            GTIN = line.Get("gtin");
            Price = line.Get("price");
            Location = line.Get("location");
            Warehouse = line.Get("warehouse");
            PickingLineInformation = line.Get("pickingLineInformation");
            LineStatus = GetLineStatus(line);
            ShowInventoryLocations = GetLineSetting(line, "showInventoryLocations").EqualsIgnoreCase("true");
        }

        /// <summary>
        /// Runs on the first arrival and on every return from a page opened here. ApplyConfig and
        /// TranslateText run first on each call, so changed settings take effect on return. The
        /// parameter handling that follows then overrides config-driven values where it sets them,
        /// and AddClientUI picks up the configured header width.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // When the session names a different routine, that routine replaces Routine before
                // ApplyConfig, so every setting is read from its section.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                if (parameters != null)
                {
                    // Only one of orderline, changedLocation, changedGTIN, selectedLineStatus,
                    // selectedComboBoxItem or signature is handled per navigation, in this priority. The order,
                    // lines and selectedBatch checks below are independent and can combine with
                    // any of them.
                    if (parameters.ContainsKey("orderline"))
                    {
                        // The cast keeps the same object that was stored in the parameters, so the
                        // later writes into Product (location, gtin) land in that object.
                        Product = (ObservableDictionary<string, object>)parameters["orderline"];
                        ShowLine(Product);
                    }
                    else if (parameters.ContainsKey("changedLocation"))
                    {
                        var changedLocation = parameters.GetValue<string>("changedLocation");
                        if (parameters.ContainsKey("updateBatch"))
                        {
                            // The chained assignment writes the same string into the dictionary
                            // and the bound property. updateBatch only has to be present: its
                            // value is never read.
                            Batch["location"] = BatchLocation = changedLocation;
                        }
                        else
                        {
                            Product["location"] = Location = changedLocation;
                        }
                    }
                    else if (parameters.ContainsKey("changedGTIN"))
                    {
                        var changedUnit = parameters.GetValue<IDictionary<string, object>>("changedGTIN");

                        // What happens next depends on Units: the unit is either appended to
                        // matching lines or used to replace the product's GTIN.
                        GTINChanged(changedUnit);
                    }
                    else if (parameters.ContainsKey("selectedLineStatus"))
                    {
                        // The integer is an index into LineStatuses. The status found there
                        // becomes SelectedLineStatus and is shown translated.
                        var index = parameters.GetValue<int>("selectedLineStatus");

                        var lineStatus = LineStatuses[index];

                        LineStatusSelected(lineStatus);
                    }
                    else if (parameters.ContainsKey("selectedComboBoxItem"))
                    {
                        // The whole parameter set goes to ComboBox_ItemSelected, which reads what
                        // it needs from it.
                        ComboBox_ItemSelected(parameters);
                    }
                    else if (parameters.ContainsKey("signature"))
                    {
                        // Kept until GoBack, which hands it on to the page below.
                        TakenSignature = parameters.GetValue<string>("signature");
                    }

                    if (parameters.ContainsKey("order"))
                    {
                        Order = (ObservableDictionary<string, object>)parameters["order"];

                        // For example, Routine "pickinglist" gives "PickingInfo", and Routine
                        // "return" gives "return_PickingInfo".
                        var headerSource = Routine.EqualsIgnoreCase("pickinglist") ? "PickingInfo" : (Routine + "_PickingInfo");

                        // Invoked only when a handler is attached. It receives the current
                        // InfoHeaderWidth, so ApplyConfig must run before this for a configured
                        // width to apply.
                        AddClientUI?.Invoke("Order", "Product", "Batch", headerSource, InfoHeaderWidth);

                        Customername = Order.Get("customername");

                        PickingInformation = Order.Get("pickinginformation");
                    }
                    if (parameters.ContainsKey("lines"))
                    {
                        // Replaces the whole collection with the one passed in, so both PrintAll
                        // and GTINChanged work on the sender's lines.
                        Lines = parameters.GetValue<ObservableCollection<ObservableDictionary<string, object>>>("lines");
                    }
                    if (parameters.ContainsKey("selectedBatch"))
                    {
                        var batch = parameters.GetValue<ObservableDictionary<string, object>>("selectedBatch");
                        // Only fills the batch values. Whether they are shown is still decided by
                        // the flags from ShowBatchInfo.
                        DisplayBatch(batch);
                    }
                }

                // Signature
                var signaturerequired = configService.GetSetting(Routine, "SignatureRequired") == "true";
                // This check runs even with no parameters, and Order?. guards the case where no
                // order has arrived yet. A non-blank cfg_signaturerequired on the order replaces
                // the routine's SignatureRequired setting. Example: the settings say "false" for
                // both keys but the order says true, so the button is shown.
                if (!string.IsNullOrWhiteSpace(Order?.Get("cfg_signaturerequired")))
                {
                    signaturerequired = Order.Get<bool>("cfg_signaturerequired");
                }
                var showSignatureButton = configService.GetSetting(Routine, "ShowSignatureButton") == "true";
                ShowSignatureButton = showSignatureButton || signaturerequired;
            }
            catch (Exception ex)
            {
                // This catch wraps configuration, translation and all parameter handling, so a
                // failed cast or lookup above ends in the alert and an error report.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// With Units on (the default), the unit is appended to the "units" list of every line
        /// whose productno matches, and the list is written back under "units". For example, two
        /// lines with productno "A100" and a unit for "A100" both gain the unit. With Units off,
        /// only Product's gtin and the shown GTIN are replaced.
        /// </summary>
        public void GTINChanged(IDictionary<string, object> unitDict)
        {
            if (Units)
            {
                // ToList fixes the matching lines before the loop writes into them. Both product
                // numbers are read with Get(..., true, true) and compared through
                // EqualsIgnoreCase.
                foreach (var line in Lines.Where(l => l.Get("productno", true, true).EqualsIgnoreCase(unitDict.Get("productno", true, true))).ToList())
                {
                    var units = line.GetDictList("units");
                    units.Add(unitDict);
                    line["units"] = units;
                }
            }
            else
            {
                Product["gtin"] = GTIN = unitDict.Get("gtin", true, true);
            }
        }
        /// <summary>
        /// Keeps the raw status for GoBack and shows its translation through Text.
        /// </summary>
        public void LineStatusSelected(string lineStatus)
        {
            SelectedLineStatus = lineStatus;
            LineStatus = Text(lineStatus);
        }

        /// <summary>
        /// Resets to the defaults, then applies each non-blank setting. Exactly "true" turns a flag
        /// on, any other non-blank value such as "True" or "yes" turns it off, and a blank value
        /// keeps the default. Units, InfoBatchLookup and the batch ...Setting flags are not reset
        /// by SetDefaultConfig, so for them a blank setting keeps the value they already had.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();


            var showOrderno = configService.GetSetting(Routine, "ShowOrderno");
            if (!string.IsNullOrWhiteSpace(showOrderno))
            {
                ShowOrderno = showOrderno == "true";
            }
            var showCustomername = configService.GetSetting(Routine, "ShowCustomername");
            if (!string.IsNullOrWhiteSpace(showCustomername))
            {
                ShowCustomername = showCustomername == "true";
            }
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
            var showGTIN = configService.GetSetting(Routine, "ShowGTIN");
            if (!string.IsNullOrWhiteSpace(showGTIN))
            {
                ShowGTIN = showGTIN == "true";
            }
            var showPrice = configService.GetSetting(Routine, "ShowPrice");
            if (!string.IsNullOrWhiteSpace(showPrice))
            {
                ShowPrice = showPrice == "true";
            }
            // The setting key is ShowInfoLocation, but it drives ShowLocation.
            var showLocation = configService.GetSetting(Routine, "ShowInfoLocation");
            if (!string.IsNullOrWhiteSpace(showLocation))
            {
                ShowLocation = showLocation == "true";
            }
            var showWarehouse = configService.GetSetting(Routine, "ShowWarehouse");
            if (!string.IsNullOrWhiteSpace(showWarehouse))
            {
                ShowWarehouse = showWarehouse == "true";
            }
            var showPickingInformation = configService.GetSetting(Routine, "ShowPickingInformation");
            if (!string.IsNullOrWhiteSpace(showPickingInformation))
            {
                ShowPickingInformation = showPickingInformation == "true";
            }
            var showPickingLineInformation = configService.GetSetting(Routine, "ShowPickingLineInformation");
            if (!string.IsNullOrWhiteSpace(showPickingLineInformation))
            {
                ShowPickingLineInformation = showPickingLineInformation == "true";
            }
            var lineStatusSelection = configService.GetSetting(Routine, "LineStatusSelection");
            if (!string.IsNullOrWhiteSpace(lineStatusSelection))
            {
                LineStatusSelection = lineStatusSelection == "true";
            }
            var showImageButton = configService.GetSetting(Routine, "ShowImageButton");
            if (!string.IsNullOrWhiteSpace(showImageButton))
            {
                ShowImageButton = showImageButton == "true";
            }
            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }
            // AddGtin controls the GTIN button, and ChangeLocation below controls the location
            // button.
            var addGtin = configService.GetSetting(Routine, "AddGtin");
            if (!string.IsNullOrWhiteSpace(addGtin))
            {
                ShowNewGTINButton = addGtin == "true";
            }
            var changeLocation = configService.GetSetting(Routine, "ChangeLocation");
            if (!string.IsNullOrWhiteSpace(changeLocation))
            {
                ShowNewLocationButton = changeLocation == "true";
            }
            var showPrintAllButton = configService.GetSetting(Routine, "PrintAll");
            if (!string.IsNullOrWhiteSpace(showPrintAllButton))
            {
                ShowPrintAllButton = showPrintAllButton == "true";
            }
            var units = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(units))
            {
                Units = units == "true";
            }
            var infoBatchLookup = configService.GetSetting(Routine, "InfoBatchLookup");
            if (!string.IsNullOrWhiteSpace(infoBatchLookup))
            {
                InfoBatchLookup = infoBatchLookup == "true";
            }
            var showBatchno = configService.GetSetting(Routine, "ShowInfoBatchno");
            if (!string.IsNullOrWhiteSpace(showBatchno))
            {
                ShowBatchnoSetting = showBatchno == "true";
            }
            var showBatchid = configService.GetSetting(Routine, "ShowInfoBatchid");
            if (!string.IsNullOrWhiteSpace(showBatchid))
            {
                ShowBatchidSetting = showBatchid == "true";
            }
            var showBatchQuantity = configService.GetSetting(Routine, "ShowInfoBatchQuantity");
            if (!string.IsNullOrWhiteSpace(showBatchQuantity))
            {
                ShowBatchQuantitySetting = showBatchQuantity == "true";
            }
            var showBatchLocation = configService.GetSetting(Routine, "ShowInfoBatchLocation");
            if (!string.IsNullOrWhiteSpace(showBatchLocation))
            {
                ShowBatchLocationSetting = showBatchLocation == "true";
            }
            var showBatchWarehouse = configService.GetSetting(Routine, "ShowInfoBatchWarehouse");
            if (!string.IsNullOrWhiteSpace(showBatchWarehouse))
            {
                ShowBatchWarehouseSetting = showBatchWarehouse == "true";
            }

            var showBatchExpiryDate = configService.GetSetting(Routine, "ShowInfoBatchExpiryDate");
            if (!string.IsNullOrWhiteSpace(showBatchExpiryDate))
            {
                ShowBatchExpiryDateSetting = showBatchExpiryDate == "true";
            }

            // Must follow the batch settings above, because it combines them with InfoBatchLookup
            // into the bound flags.
            ShowBatchInfo();

            // Parsed with the invariant culture and only a decimal point allowed. For example,
            // "120.5" gives 120.5, while "-10", "1,000" or a missing value fail and leave the 90
            // set by SetDefaultConfig.
            if (double.TryParse(configService.GetSetting(Routine, "InfoHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var infoHeaderWidth))
            {
                InfoHeaderWidth = infoHeaderWidth;
            }
        }

        /// <summary>
        /// Sets the starting values that ApplyConfig may override. Core fields and the back and
        /// print-all buttons start shown, while the information rows, line status selection and the
        /// image, GTIN and location buttons start hidden.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowOrderno = true;
            ShowCustomername = true;
            ShowProductno = true;
            ShowProductname = true;
            ShowGTIN = true;
            ShowPrice = true;
            ShowLocation = true;
            ShowWarehouse = true;
            ShowPickingInformation = false;
            ShowPickingLineInformation = false;
            LineStatusSelection = false;
            ShowImageButton = false;
            ShowBackButton = true;
            ShowNewGTINButton = false;
            ShowNewLocationButton = false;
            ShowPrintAllButton = true;
            InfoHeaderWidth = 90;
        }
        /// <summary>
        /// Every label gets a trailing ":" after its translation, while the button texts are
        /// translated without one.
        /// </summary>
        public override void TranslateText()
        {
            OrdernoHeader = $"{Text("Orderno")}:";
            CustomernameHeader = $"{Text("Customer")}:";
            ProductnoHeader = $"{Text("Productno")}:";
            ProductnameHeader = $"{Text("Description")}:";
            GTINHeader = $"{Text("GTIN")}:";
            PriceHeader = $"{Text("Price")}:";
            LocationHeader = $"{Text("Location")}:";
            WarehouseHeader = $"{Text("Warehouse")}:";
            PickingInformationHeader = $"{Text("Info")}:";
            PickingLineInformationHeader = $"{Text("Lineinfo")}:";
            LineStatusHeader = $"{Text("Line Status")}:";
            ImageHeader = $"{Text("Image")}:";
            BatchidHeader = $"{Text("Batchid")}:";
            BatchnoHeader = $"{Text("Batchno")}:";
            BatchQuantityHeader = $"{Text("Batchqty")}:";
            BatchLocationHeader = $"{Text("Batchloc")}:";
            BatchWarehouseHeader = $"{Text("Batchstc")}:";
            BatchExpiryDateHeader = $"{Text("Exp Date")}:";
            BackButtonText = Text("BACK");
            NewGTINButtonText = Text("GTIN");
            SignatureButtonText = Text("SIGN");
            NewLocationButtonText = Text("LOC");
            PrintAllButtonText = Text("ALL");
        }

        /// <summary>
        /// Clears IsNavigating after the base handling, then calls RunActivation(true).
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }
        /// <summary>
        /// Handles F2 (new GTIN), F3 (new location), F9 (RunGetConfig) and Back (GoBack). Within
        /// 300 ms of the last handled key, a key still returns true but does nothing. LastKeyDown
        /// is shared by all four keys, so F2 followed by F3 within 200 ms runs only F2. Other keys,
        /// or an exception, return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.F2:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunNewGTIN(Product);
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

                    case KeyCode.F3:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            NewLocation();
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
                            GoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;

                    default: break;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            return false;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode-back handlers at this instance. Deactivate
        /// sets the same three to null, so each Activate should be matched by a Deactivate.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = () => GoBack();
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
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }


        public void OnScanned(ScannerData scannerData)
        {
        }
    }
}
