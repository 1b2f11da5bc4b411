using Prism.Navigation;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Shows one line of the customer's order history, handed over as "line" by
    /// OrderLineHistoryPage. Nothing on it is edited.
    /// </summary>
    public class OrderLineHistoryInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// Starts at the same 80 that ApplyConfig falls back to, and is handed to AddClientUI on
        /// first navigation.
        /// </summary>
        private double _headerWidth = 80;
        public double HeaderWidth { get { return _headerWidth; } set { SetProperty(ref _headerWidth, value); } }

        private string _ordernoHeader;
        public string OrdernoHeader { get { return _ordernoHeader; } set { SetProperty(ref _ordernoHeader, value); } }
        private string _orderno;
        public string Orderno { get { return _orderno; } set { SetProperty(ref _orderno, value); } }
        private bool _showOrderno = true;
        public bool ShowOrderno { get { return _showOrderno; } set { SetProperty(ref _showOrderno, value); } }

        private string _dateHeader;
        public string DateHeader { get { return _dateHeader; } set { SetProperty(ref _dateHeader, value); } }
        private DateTime? _date;
        public DateTime? Date { get { return _date; } set { SetProperty(ref _date, value); } }
        private bool _showDate = true;
        public bool ShowDate { get { return _showDate; } set { SetProperty(ref _showDate, value); } }

        private string _productnoHeader;
        public string ProductnoHeader { get { return _productnoHeader; } set { SetProperty(ref _productnoHeader, value); } }
        private string _productno;
        public string Productno { get { return _productno; } set { SetProperty(ref _productno, value); } }
        private bool _showProductno = true;
        public bool ShowProductno { get { return _showProductno; } set { SetProperty(ref _showProductno, value); } }

        private string _productnameHeader;
        public string ProductnameHeader { get { return _productnameHeader; } set { SetProperty(ref _productnameHeader, value); } }
        private string _productname;
        public string Productname { get { return _productname; } set { SetProperty(ref _productname, value); } }
        private bool _showProductname = true;
        public bool ShowProductname { get { return _showProductname; } set { SetProperty(ref _showProductname, value); } }

        private string _gtinHeader;
        public string GTINHeader { get { return _gtinHeader; } set { SetProperty(ref _gtinHeader, value); } }
        private string _gtin;
        public string GTIN { get { return _gtin; } set { SetProperty(ref _gtin, value); } }
        private bool _showGtin = true;
        public bool ShowGTIN { get { return _showGtin; } set { SetProperty(ref _showGtin, value); } }

        private string _priceHeader;
        public string PriceHeader { get { return _priceHeader; } set { SetProperty(ref _priceHeader, value); } }
        private string _price;
        public string Price { get { return _price; } set { SetProperty(ref _price, value); } }
        private bool _showPrice = true;
        public bool ShowPrice { get { return _showPrice; } set { SetProperty(ref _showPrice, value); } }

        private string _discountHeader;
        public string DiscountHeader { get { return _discountHeader; } set { SetProperty(ref _discountHeader, value); } }
        private string _discount;
        public string Discount { get { return _discount; } set { SetProperty(ref _discount, value); } }
        private bool _showDiscount = true;
        public bool ShowDiscount { get { return _showDiscount; } set { SetProperty(ref _showDiscount, value); } }

        private string _stockQuantityHeader;
        public string StockQuantityHeader { get { return _stockQuantityHeader; } set { SetProperty(ref _stockQuantityHeader, value); } }
        private string _stockQuantity;
        public string StockQuantity { get { return _stockQuantity; } set { SetProperty(ref _stockQuantity, value); } }
        private bool _showStockQuantity = true;
        public bool ShowStockQuantity { get { return _showStockQuantity; } set { SetProperty(ref _showStockQuantity, value); } }

        private string _warehouseHeader;
        public string WarehouseHeader { get { return _warehouseHeader; } set { SetProperty(ref _warehouseHeader, value); } }
        private string _warehouse;
        public string Warehouse { get { return _warehouse; } set { SetProperty(ref _warehouse, value); } }
        private bool _showWarehouse = true;
        public bool ShowWarehouse { get { return _showWarehouse; } set { SetProperty(ref _showWarehouse, value); } }

        private string _commentHeader;
        public string CommentHeader { get { return _commentHeader; } set { SetProperty(ref _commentHeader, value); } }
        private string _comment;
        public string Comment { get { return _comment; } set { SetProperty(ref _comment, value); } }
        private bool _showComment = true;
        public bool ShowComment { get { return _showComment; } set { SetProperty(ref _showComment, value); } }

        private string _backButtonText;
        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
        private bool _showBackButton = true;
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }

        public OrderLineHistoryInfoPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IFileService fileService,
            IBxRepository bxRepository,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.errorReportService = errorReportService;

            // These are only defaults: OnNavigatingTo replaces Routine with the session's routine
            // when one is set, and every setting here is read under it.
            Routine = "salesorder";
            Screen = "orderlinehistoryinfo";
        }

        /// <summary>
        /// A new command is built each time the property is read.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        public void GoBack()
        {
            try
            {
                // The task GoBackAsync returns is not awaited, so its faults never reach the catch
                // below.
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception ex)
            {
                // Every alert on this page plays its sound unless the system setting "sounds" is
                // exactly "false"; a blank setting keeps the sound on.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The routine must be settled first, because every setting is read under it.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                // Without "line", as on a navigation back to this page, the fields keep the line
                // shown before.
                if (parameters.ContainsKey("line"))
                {
                    DisplayLine(parameters.GetValue<ObservableDictionary<string, object>>("line"));
                }
                // Client UI fields are added only when the page is newly navigated to, not again
                // when it is returned to.
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // "salesorder" in any case gives "OrderLineHistoryInfo"; a routine "quote"
                    // gives "quote_OrderLineHistoryInfo".
                    var screen = Routine.EqualsIgnoreCase("salesOrder") ? "OrderLineHistoryInfo" : Routine + "_OrderLineHistoryInfo";
                    // HeaderWidth already holds the configured value here because ApplyConfig ran
                    // above; moved before ApplyConfig, this would hand on the default 80.
                    AddClientUI?.Invoke(null, "Line", null, screen, HeaderWidth);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// The history line carries the same fields as an order line; free quantity is shown as
        /// the stock quantity.
        /// </summary>
        public void DisplayLine(ObservableDictionary<string, object> line)
        {
            Line = line;
            Orderno = line.Get("orderno", true);
            Date = line.Get<DateTime?>("date", true);
            Productno = line.Get("productno", true);
            Productname = line.Get("productname", true);
            GTIN = line.Get("gtin", true);
            Price = line.Get("price", true);
            // Only discount1 is shown as the discount.
            Discount = line.Get("discount1", true);
            StockQuantity = line.Get("freequantity", true);
            Warehouse = line.Get("warehouse", true);
            Comment = line.Get("comment", true);
        }

        /// <summary>
        /// The line shown, the binding source of client UI fields.
        /// </summary>
        public ObservableDictionary<string, object> Line { get; set; }

        /// <summary>
        /// A blank setting keeps the default; only "true" shows a field.
        /// </summary>
        public override void ApplyConfig()
        {
            ShowOrderno = GetShowSetting("ShowLineHistoryInfoOrderno", true);
            ShowDate = GetShowSetting("ShowLineHistoryInfoDate", true);
            ShowProductno = GetShowSetting("ShowLineHistoryInfoProductno", true);
            ShowProductname = GetShowSetting("ShowLineHistoryInfoProductname", true);
            ShowGTIN = GetShowSetting("ShowLineHistoryInfoGTIN", true);
            ShowPrice = GetShowSetting("ShowLineHistoryInfoPrice", true);
            ShowDiscount = GetShowSetting("ShowLineHistoryInfoDiscount", true);
            ShowStockQuantity = GetShowSetting("ShowLineHistoryInfoStockQuantity", true);
            ShowWarehouse = GetShowSetting("ShowLineHistoryInfoWarehouse", true);
            ShowComment = GetShowSetting("ShowLineHistoryInfoComment", true);
            ShowBackButton = GetShowSetting("ShowLineHistoryInfoBackButton", true);
            // Only digits and a decimal point are accepted, read invariantly. "120" gives 120 and
            // "95.5" gives 95.5, while "95,5", "-10", " 120", "1,200" or a missing setting fall
            // back to 80.
            HeaderWidth = double.TryParse(configService.GetSetting(Routine, "LineHistoryInfoHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width) ? width : 80;
        }

        public override void TranslateText()
        {
            OrdernoHeader = Text("Orderno") + ":";
            DateHeader = Text("Date") + ":";
            ProductnoHeader = Text("Productno") + ":";
            ProductnameHeader = Text("Productname") + ":";
            GTINHeader = Text("GTIN") + ":";
            PriceHeader = Text("Price") + ":";
            DiscountHeader = Text("Discount") + ":";
            StockQuantityHeader = Text("Stock") + ":";
            WarehouseHeader = Text("Warehouse") + ":";
            CommentHeader = Text("Comment") + ":";
            BackButtonText = Text("BACK");
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.F9:
                        // A second F9 or Back within 300 ms of the last one that acted is
                        // swallowed. LastKeyDown is stamped only after the action returns.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        // Both keys report true even inside the debounce window; other keys, and a
                        // key whose handling threw, give false.
                        return true;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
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

        public override void Activate()
        {
            try
            {
                // Each handler is one slot on a shared instance, so activating this page replaces
                // whatever the previous page set there.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                // Scans do nothing on this page; setting null also drops the previous page's
                // handler.
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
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
                // Scanned is left null, as Activate set it.
                KeyEventHandler.Instance.KeyDown = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
    }
}
