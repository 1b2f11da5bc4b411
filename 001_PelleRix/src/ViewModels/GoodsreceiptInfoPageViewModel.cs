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
    /// View model for one goods receipt line (MORE on the receipt page). It shows order, product
    /// and batch fields according to routine settings, lets the line status be chosen, and starts
    /// the batch, location, GTIN, image and print pages, as the picking info page does.
    /// </summary>
    public class GoodsreceiptInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// Line and Order come from the "orderline" and "order" parameters; reassigning them raises
        /// no change notice.
        /// </summary>
        public ObservableDictionary<string, object> Line { get; set; }
        public ObservableDictionary<string, object> Order { get; set; }
        /// <summary>
        /// Starts empty, so NewLocation sends no batch until DisplayBatch has filled it.
        /// </summary>
        public ObservableDictionary<string, object> Batch { get; set; } = new ObservableDictionary<string, object>();
        /// <summary>
        /// Stays empty unless "lines" arrives; PrintAll then sends an empty list and a Units GTIN
        /// reaches no line.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get; set; } = new ObservableCollection<ObservableDictionary<string, object>>();

        /// <summary>
        /// The untranslated status chosen here, returned to the receipt page by GoBack.
        /// </summary>
        public string SelectedLineStatus { get; set; }

        /// <summary>
        /// 90 is both the start value and the fallback when the InfoHeaderWidth setting does not
        /// parse.
        /// </summary>
        private double _infoHeaderWidth = 90;
        public double InfoHeaderWidth { get => _infoHeaderWidth; set => SetProperty(ref _infoHeaderWidth, value); }

        private string _orderno;
        private string _ordernoHeader;
        public string Orderno { get => _orderno; set => SetProperty(ref _orderno, value); }
        public string OrdernoHeader { get => _ordernoHeader; set => SetProperty(ref _ordernoHeader, value); }
        private bool _showOrderno = true;
        public bool ShowOrderno { get => _showOrderno; set => SetProperty(ref _showOrderno, value); }

        private string _suppliername;
        private string _suppliernameHeader;
        public string Suppliername { get => _suppliername; set => SetProperty(ref _suppliername, value); }
        public string SuppliernameHeader { get => _suppliernameHeader; set => SetProperty(ref _suppliernameHeader, value); }
        private bool _showSuppliername = true;
        public bool ShowSuppliername { get => _showSuppliername; set => SetProperty(ref _showSuppliername, value); }

        private string _productno;
        private string _productnoHeader;
        public string Productno { get => _productno; set => SetProperty(ref _productno, value); }
        public string ProductnoHeader { get => _productnoHeader; set => SetProperty(ref _productnoHeader, value); }
        private bool _showProductno = true;
        public bool ShowProductno { get => _showProductno; set => SetProperty(ref _showProductno, value); }

        private string _productname;
        private string _productnameHeader;
        public string Productname { get => _productname; set => SetProperty(ref _productname, value); }
        public string ProductnameHeader { get => _productnameHeader; set => SetProperty(ref _productnameHeader, value); }
        private bool _showProductname = true;
        public bool ShowProductname { get => _showProductname; set => SetProperty(ref _showProductname, value); }

        private string _price;
        private string _priceHeader;
        public string Price { get => _price; set => SetProperty(ref _price, value); }
        public string PriceHeader { get => _priceHeader; set => SetProperty(ref _priceHeader, value); }
        private bool _showPrice = true;
        public bool ShowPrice { get => _showPrice; set => SetProperty(ref _showPrice, value); }

        private string _gtin;
        private string _gtinHeader;
        public string GTIN { get => _gtin; set => SetProperty(ref _gtin, value); }
        public string GTINHeader { get => _gtinHeader; set => SetProperty(ref _gtinHeader, value); }
        private bool _showGTIN = true;
        public bool ShowGTIN { get => _showGTIN; set => SetProperty(ref _showGTIN, value); }

        private string _location;
        private string _locationHeader;
        public string Location { get => _location; set => SetProperty(ref _location, value); }
        public string LocationHeader { get => _locationHeader; set => SetProperty(ref _locationHeader, value); }
        private bool _showLocation = true;
        public bool ShowLocation { get => _showLocation; set => SetProperty(ref _showLocation, value); }
        private bool _showInventoryLocations;
        public bool ShowInventoryLocations { get => _showInventoryLocations; set => SetProperty(ref _showInventoryLocations, value); }

        private string _warehouse;
        private string _warehouseHeader;
        public string Warehouse { get => _warehouse; set => SetProperty(ref _warehouse, value); }
        public string WarehouseHeader { get => _warehouseHeader; set => SetProperty(ref _warehouseHeader, value); }
        private bool _showWarehouse = true;
        public bool ShowWarehouse { get => _showWarehouse; set => SetProperty(ref _showWarehouse, value); }

        private string _receivingInformation;
        private string _receivingInformationHeader;
        /// <summary>
        /// The block shows exactly when the text is non-blank, whatever the setting said.
        /// </summary>
        public string ReceivingInformation
        {
            get => _receivingInformation;
            set { SetProperty(ref _receivingInformation, value); ShowReceivingInformation = !string.IsNullOrWhiteSpace(value); }
        }
        public string ReceivingInformationHeader { get => _receivingInformationHeader; set => SetProperty(ref _receivingInformationHeader, value); }
        private bool _showReceivingInformation;
        public bool ShowReceivingInformation { get => _showReceivingInformation; set => SetProperty(ref _showReceivingInformation, value); }

        private string _receivingLineInformation;
        private string _receivingLineInformationHeader;
        public string ReceivingLineInformation
        {
            get => _receivingLineInformation;
            // Same rule as ReceivingInformation: the block shows exactly when the line text is
            // non-blank.
            set { SetProperty(ref _receivingLineInformation, value); ShowReceivingLineInformation = !string.IsNullOrWhiteSpace(value); }
        }
        public string ReceivingLineInformationHeader { get => _receivingLineInformationHeader; set => SetProperty(ref _receivingLineInformationHeader, value); }
        private bool _showReceivingLineInformation;
        public bool ShowReceivingLineInformation { get => _showReceivingLineInformation; set => SetProperty(ref _showReceivingLineInformation, value); }

        private string _lineStatus;
        private string _lineStatusHeader;
        public string LineStatus { get => _lineStatus; set => SetProperty(ref _lineStatus, value); }
        public string LineStatusHeader { get => _lineStatusHeader; set => SetProperty(ref _lineStatusHeader, value); }
        private bool _lineStatusSelection;
        public bool LineStatusSelection { get => _lineStatusSelection; set => SetProperty(ref _lineStatusSelection, value); }

        private string _imageHeader;
        public string ImageHeader { get => _imageHeader; set => SetProperty(ref _imageHeader, value); }
        private bool _showImageButton;
        public bool ShowImageButton { get => _showImageButton; set => SetProperty(ref _showImageButton, value); }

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
        public string Batchno { get => _batchno; set => SetProperty(ref _batchno, value); }
        public string BatchnoHeader { get => _batchnoHeader; set => SetProperty(ref _batchnoHeader, value); }
        public string Batchid { get => _batchid; set => SetProperty(ref _batchid, value); }
        public string BatchidHeader { get => _batchidHeader; set => SetProperty(ref _batchidHeader, value); }
        public string BatchQuantity { get => _batchQuantity; set => SetProperty(ref _batchQuantity, value); }
        public string BatchQuantityHeader { get => _batchQuantityHeader; set => SetProperty(ref _batchQuantityHeader, value); }
        public string BatchLocation { get => _batchLocation; set => SetProperty(ref _batchLocation, value); }
        public string BatchLocationHeader { get => _batchLocationHeader; set => SetProperty(ref _batchLocationHeader, value); }
        public string BatchWarehouse { get => _batchWarehouse; set => SetProperty(ref _batchWarehouse, value); }
        public string BatchWarehouseHeader { get => _batchWarehouseHeader; set => SetProperty(ref _batchWarehouseHeader, value); }
        public string BatchExpiryDate { get => _batchExpiryDate; set => SetProperty(ref _batchExpiryDate, value); }
        public string BatchExpiryDateHeader { get => _batchExpiryDateHeader; set => SetProperty(ref _batchExpiryDateHeader, value); }

        private bool _showBatchno;
        private bool _showBatchid;
        private bool _showBatchQuantity;
        private bool _showBatchLocation;
        private bool _showBatchWarehouse;
        private bool _showBatchExpiryDate;
        private bool _showBatchDivider;
        public bool ShowBatchno { get => _showBatchno; set => SetProperty(ref _showBatchno, value); }
        public bool ShowBatchid { get => _showBatchid; set => SetProperty(ref _showBatchid, value); }
        public bool ShowBatchQuantity { get => _showBatchQuantity; set => SetProperty(ref _showBatchQuantity, value); }
        public bool ShowBatchLocation { get => _showBatchLocation; set => SetProperty(ref _showBatchLocation, value); }
        public bool ShowBatchWarehouse { get => _showBatchWarehouse; set => SetProperty(ref _showBatchWarehouse, value); }
        public bool ShowBatchExpiryDate { get => _showBatchExpiryDate; set => SetProperty(ref _showBatchExpiryDate, value); }
        public bool ShowBatchDivider { get => _showBatchDivider; set => SetProperty(ref _showBatchDivider, value); }

        /// <summary>
        /// Batch lookup is off unless InfoBatchLookup is "true"; each batch field also has its own
        /// ShowInfoBatch* setting (the expiry date is off by default).
        /// </summary>
        public bool InfoBatchLookup { get; set; }
        /// <summary>
        /// These defaults match the ones ApplyConfig uses when a setting is blank.
        /// </summary>
        public bool ShowBatchnoSetting { get; set; } = true;
        public bool ShowBatchidSetting { get; set; } = true;
        public bool ShowBatchQuantitySetting { get; set; } = true;
        public bool ShowBatchLocationSetting { get; set; } = true;
        public bool ShowBatchWarehouseSetting { get; set; } = true;
        public bool ShowBatchExpiryDateSetting { get; set; }

        private string _backButtonText;
        private string _newGTINButtonText;
        private string _newLocationButtonText;
        private string _printAllButtonText;
        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }
        public string NewGTINButtonText { get => _newGTINButtonText; set => SetProperty(ref _newGTINButtonText, value); }
        public string NewLocationButtonText { get => _newLocationButtonText; set => SetProperty(ref _newLocationButtonText, value); }
        public string PrintAllButtonText { get => _printAllButtonText; set => SetProperty(ref _printAllButtonText, value); }

        private bool _showBackButton = true;
        private bool _showNewGTINButton;
        private bool _showNewLocationButton;
        private bool _showPrintAllButton = true;
        public bool ShowBackButton { get => _showBackButton; set => SetProperty(ref _showBackButton, value); }
        public bool ShowNewGTINButton { get => _showNewGTINButton; set => SetProperty(ref _showNewGTINButton, value); }
        public bool ShowNewLocationButton { get => _showNewLocationButton; set => SetProperty(ref _showNewLocationButton, value); }
        public bool ShowPrintAllButton { get => _showPrintAllButton; set => SetProperty(ref _showPrintAllButton, value); }

        /// <summary>
        /// Units "true": a new GTIN goes to the units of every line of the product.
        /// </summary>
        public bool Units { get; set; }

        public GoodsreceiptInfoPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.errorReportService = errorReportService;
            // Default routine; OnNavigatingTo switches to the session's current routine when one
            // is set.
            Routine = "receivelist";
            Screen = "goodsreceiptinfo";
        }

        /// <summary>
        /// Each read builds a new command object.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        public BxCommand PrintAllCommand => new BxCommand(timeService, PrintAll);
        public BxCommand SelectBatchCommand => new BxCommand(timeService, () => RunNavigate("ProductBatchPage"));
        /// <summary>
        /// Enabled only while the LineStatusSelection setting is on.
        /// </summary>
        public BxCommand SelectLineStatusCommand => new BxCommand(timeService, () => SelectLineStatus(Line, true), () => LineStatusSelection);
        public BxCommand ImageCommand => new BxCommand(timeService, RunImage);
        public BxCommand NewGTINCommand => new BxCommand(timeService, () => RunNewGTIN(Line));
        public BxCommand NewLocationCommand => new BxCommand(timeService, NewLocation);
        /// <summary>
        /// Enabled only when the line's showInventoryLocations setting is "true".
        /// </summary>
        public BxCommand LocationPressedCommand => new BxCommand(timeService, () => RunNavigate("ProductLocationListPage"), () => ShowInventoryLocations);

        void NewLocation()
        {
            // SmartLocation "true" chooses the smart page; a chosen batch goes to the other one.
            if (configService.GetSetting("products", "SmartLocation") == "true")
                RunNavigate("SmartLocationPage");
            else
                RunNavigate("ProductChangeLocationPage", Batch?.Count > 0 ? Batch : null);
        }

        /// <summary>
        /// Opens a product page for the line; IsBusy is cleared once the navigation is queued.
        /// </summary>
        void RunNavigate(string page, IDictionary<string, object> batch = null)
        {
            // Set on the calling thread before the work is queued, so the busy state is on before
            // the background work starts.
            IsBusy = true;
            Task.Run(() =>
            {
                try
                {
                    Task.Delay(100).Wait();
                    var parameters = new NavigationParameters { { "product", Line } };
                    if (batch != null)
                        parameters.Add("batch", batch);
                    // NavigateAsync is not awaited, so a navigation that fails on its own is not
                    // caught here.
                    deviceService.RunOnMainThread(() => { navigationService.NavigateAsync(page, parameters); });
                }
                catch (Exception ex)
                {
                    // This runs on a pool thread, so the alert is posted to the main thread.
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                    errorReportService.CaptureException(ex);
                }
                finally
                {
                    // The clearing is posted after the navigation and may come before that
                    // navigation has finished.
                    deviceService.RunOnMainThread(() => { IsBusy = false; });
                }
            });
        }

        /// <summary>
        /// Images are kept on the order and in its parked file, which the receipt page names
        /// Goodsreceipts/Goodsreceipt_{receivelist}.json ({Routine}s/ for a custom routine).
        /// </summary>
        void RunImage()
        {
            try
            {
                // Example: receivelist "R100" gives Goodsreceipts/Goodsreceipt_R100.json; routine
                // "inbound" gives inbounds/Goodsreceipt_R100.json. The routine check ignores case.
                var filename = $"{(Routine.EqualsIgnoreCase("receivelist") ? "Goodsreceipts" : (Routine + "s"))}/Goodsreceipt_{Order.Get("receivelist")}.json";
                var parameters = new NavigationParameters { { "order", Order }, { "filename", filename } };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("ImagePage", parameters); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        void PrintAll()
        {
            try
            {
                var parameters = new NavigationParameters
                {
                    { "products", Lines.Select(x => (IDictionary<string, object>)x).ToList() },
                    { "defaultLayout", configService.GetSetting(Routine, "DefaultLayout", true) },
                    { "defaultPrinter", configService.GetSetting(Routine, "DefaultPrinter", true) }
                };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PrintLabelPage", parameters); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// A status chosen here goes back as "changedLineStatus"; otherwise a plain back.
        /// </summary>
        public void GoBack()
        {
            var parameters = new NavigationParameters();
            // A blank status adds no parameter.
            if (!string.IsNullOrWhiteSpace(SelectedLineStatus))
                parameters.Add("changedLineStatus", SelectedLineStatus);
            deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(parameters); });
        }

        public void ShowLine(IDictionary<string, object> line)
        {
            Orderno = line.Get("orderno");
            Productno = line.Get("productno");
            Productname = line.Get("productname");
            GTIN = line.Get("gtin");
            Price = line.Get("price");
            Location = line.Get("location");
            Warehouse = line.Get("warehouse");
            ReceivingLineInformation = line.Get("receivinglineinformation");
            LineStatus = GetLineStatus(line);
            // Read per line and compared ignoring case; only "true" turns the inventory locations
            // on.
            ShowInventoryLocations = GetLineSetting(line, "showInventoryLocations").EqualsIgnoreCase("true");
        }

        public void DisplayBatch(ObservableDictionary<string, object> batch)
        {
            // Batch has no change notice, so it is filled in place rather than replaced.
            Batch.SetValues(batch);
            Batchid = batch.Get("batchid");
            Batchno = batch.Get("batchno");
            BatchLocation = batch.Get("location");
            // The stockquantity key is shown as the batch quantity.
            BatchQuantity = batch.Get("stockquantity");
            BatchWarehouse = batch.Get("warehouse");
            BatchExpiryDate = batch.Get("expirydate");
        }

        public void ShowBatchInfo()
        {
            // Each field needs both its own setting and InfoBatchLookup; with lookup off, every
            // batch field hides.
            ShowBatchno = ShowBatchnoSetting && InfoBatchLookup;
            ShowBatchid = ShowBatchidSetting && InfoBatchLookup;
            ShowBatchQuantity = ShowBatchQuantitySetting && InfoBatchLookup;
            ShowBatchLocation = ShowBatchLocationSetting && InfoBatchLookup;
            ShowBatchWarehouse = ShowBatchWarehouseSetting && InfoBatchLookup;
            ShowBatchExpiryDate = ShowBatchExpiryDateSetting && InfoBatchLookup;
            // The divider shows when at least one batch field shows.
            ShowBatchDivider = ShowBatchno || ShowBatchid || ShowBatchQuantity || ShowBatchLocation || ShowBatchWarehouse || ShowBatchExpiryDate;
        }

        /// <summary>
        /// With Units on, a new GTIN is added to the units of every line of the product; otherwise
        /// it replaces the line's gtin.
        /// </summary>
        public void GTINChanged(IDictionary<string, object> unitDict)
        {
            if (Units)
            {
                // Every line of the same product, compared ignoring case, gets the unit, not only
                // Line.
                foreach (var line in Lines.Where(l => l.Get("productno", true, true).EqualsIgnoreCase(unitDict.Get("productno", true, true))).ToList())
                {
                    var units = line.GetDictList("units");
                    units.Add(unitDict);
                    // Assigned back through the indexer so the line raises its change for "units".
                    line["units"] = units;
                }
            }
            else
            {
                // Updates both the line's data and the shown GTIN.
                Line["gtin"] = GTIN = unitDict.Get("gtin", true, true);
            }
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // A custom routine from the session replaces the default, so settings, headers and
                // file names follow it.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;
                // Runs on every arrival, including returns from sub-pages, so settings are read
                // fresh each time.
                ApplyConfig();
                TranslateText();

                // At most one of these return kinds is handled per navigation; order, lines and
                // selectedBatch are checked separately below.
                if (parameters.ContainsKey("orderline"))
                {
                    Line = parameters.GetValue<ObservableDictionary<string, object>>("orderline");
                    ShowLine(Line);
                }
                else if (parameters.ContainsKey("changedLocation"))
                {
                    var changedLocation = parameters.GetValue<string>("changedLocation");
                    if (parameters.ContainsKey("updateBatch"))
                        Batch["location"] = BatchLocation = changedLocation;
                    else
                        Line["location"] = Location = changedLocation;
                }
                else if (parameters.ContainsKey("changedGTIN"))
                {
                    GTINChanged(parameters.GetValue<IDictionary<string, object>>("changedGTIN"));
                }
                else if (parameters.ContainsKey("selectedLineStatus"))
                {
                    // The index picks from LineStatuses, and one out of range throws and is
                    // reported below. SelectedLineStatus keeps the untranslated text and
                    // LineStatus the translated one.
                    SelectedLineStatus = LineStatuses[parameters.GetValue<int>("selectedLineStatus")];
                    LineStatus = Text(SelectedLineStatus);
                }

                if (parameters.ContainsKey("order"))
                {
                    Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
                    // Example: "receivelist" reads headers from "GoodsreceiptInfo"; "inbound"
                    // reads them from "inbound_GoodsreceiptInfo".
                    var headerSource = Routine.EqualsIgnoreCase("receivelist") ? "GoodsreceiptInfo" : (Routine + "_GoodsreceiptInfo");
                    // Nothing is added when no handler is set.
                    AddClientUI?.Invoke("Order", "Line", "Batch", headerSource, InfoHeaderWidth);
                    Suppliername = Order.Get("suppliername");
                    // Assigned after ApplyConfig, so the text decides whether the block shows.
                    ReceivingInformation = Order.Get("receivinginformation");
                }
                if (parameters.ContainsKey("lines"))
                    Lines = parameters.GetValue<ObservableCollection<ObservableDictionary<string, object>>>("lines");
                if (parameters.ContainsKey("selectedBatch"))
                    DisplayBatch(parameters.GetValue<ObservableDictionary<string, object>>("selectedBatch"));
            }
            catch (Exception ex)
            {
                // A failure skips every later step of this arrival.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// A blank setting keeps the default; any other value than "true" turns the flag off.
        /// </summary>
        public override void ApplyConfig()
        {
            ShowOrderno = GetShowSetting("ShowOrderno", true);
            ShowSuppliername = GetShowSetting("ShowSuppliername", true);
            ShowProductno = GetShowSetting("ShowProductno", true);
            ShowProductname = GetShowSetting("ShowProductname", true);
            ShowGTIN = GetShowSetting("ShowGTIN", true);
            ShowPrice = GetShowSetting("ShowPrice", true);
            ShowLocation = GetShowSetting("ShowInfoLocation", true);
            ShowWarehouse = GetShowSetting("ShowWarehouse", true);
            // Overridden whenever a text setter runs afterwards, as when "order" or "orderline"
            // arrives.
            ShowReceivingInformation = GetShowSetting("ShowReceivingInformation", false);
            ShowReceivingLineInformation = GetShowSetting("ShowReceivingLineInformation", false);
            LineStatusSelection = GetShowSetting("LineStatusSelection", false);
            ShowImageButton = GetShowSetting("ShowImageButton", false);
            ShowBackButton = GetShowSetting("ShowBackButton", true);
            ShowNewGTINButton = GetShowSetting("AddGtin", false);
            ShowNewLocationButton = GetShowSetting("ChangeLocation", false);
            ShowPrintAllButton = GetShowSetting("PrintAll", true);
            Units = GetShowSetting("Units", false);
            InfoBatchLookup = GetShowSetting("InfoBatchLookup", false);
            ShowBatchnoSetting = GetShowSetting("ShowInfoBatchno", true);
            ShowBatchidSetting = GetShowSetting("ShowInfoBatchid", true);
            ShowBatchQuantitySetting = GetShowSetting("ShowInfoBatchQuantity", true);
            ShowBatchLocationSetting = GetShowSetting("ShowInfoBatchLocation", true);
            ShowBatchWarehouseSetting = GetShowSetting("ShowInfoBatchWarehouse", true);
            ShowBatchExpiryDateSetting = GetShowSetting("ShowInfoBatchExpiryDate", false);
            // Must follow the batch settings above, which it reads.
            ShowBatchInfo();

            // Parsed in the invariant culture with only a decimal point allowed: "120.5" gives
            // 120.5, while "1,5", "-10", " 120" or blank give 90.
            InfoHeaderWidth = double.TryParse(configService.GetSetting(Routine, "InfoHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var infoHeaderWidth) ? infoHeaderWidth : 90;
        }

        public override void TranslateText()
        {
            // Every header gets a colon after its translated text.
            OrdernoHeader = $"{Text("Orderno")}:";
            SuppliernameHeader = $"{Text("Supplier")}:";
            ProductnoHeader = $"{Text("Productno")}:";
            ProductnameHeader = $"{Text("Description")}:";
            GTINHeader = $"{Text("GTIN")}:";
            PriceHeader = $"{Text("Price")}:";
            LocationHeader = $"{Text("Location")}:";
            WarehouseHeader = $"{Text("Warehouse")}:";
            ReceivingInformationHeader = $"{Text("Info")}:";
            ReceivingLineInformationHeader = $"{Text("Lineinfo")}:";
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
            NewLocationButtonText = Text("LOC");
            PrintAllButtonText = Text("ALL");
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            Action action = null;
            if (keyCode == KeyCode.F2) action = () => RunNewGTIN(Line);
            else if (keyCode == KeyCode.F3) action = NewLocation;
            else if (keyCode == KeyCode.F9) action = RunGetConfig;
            else if (keyCode == KeyCode.Back) action = GoBack;
            // Keys this page does not map are reported as unhandled.
            if (action == null)
                return false;
            // One 300 ms debounce for all keys; a repeat inside it is still reported as handled.
            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
            {
                action();
                // The time is stamped only when an action runs, so repeats are measured from the
                // last run. Keys at 0, 200 and 350 ms run at 0 and 350.
                LastKeyDown = DateTime.Now;
            }
            return true;
        }

        public override void Activate()
        {
            // Each singleton holds one handler, so assigning replaces the previous page's;
            // Deactivate clears all three.
            KeyEventHandler.Instance.KeyDown = KeyDown;
            // Hooked even though scans do nothing here, so they do not reach a page that was
            // hooked before.
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = GoBack;
        }

        public override void Deactivate()
        {
            // Cleared so the singletons stop calling into this view model after it leaves.
            KeyEventHandler.Instance.KeyDown = null;
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.GoBack = null;
        }

        public void OnScanned(ScannerData scannerData)
        {
            // scans do nothing on this page
        }
    }
}
