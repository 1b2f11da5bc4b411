/*
 * Backs a page that shows one order line picked from a list passed in by navigation. It lets the
 * user edit the line's warehouse, price, discount and comment, and can open a label print page for
 * the line. OnNavigatingTo settles the routine, loads visibility settings through ApplyConfig,
 * translates the headers, adds client UI, then copies the chosen line's values into bound string
 * properties through DisplayLine. Each editable field is written back into the line dictionary
 * only when its unfocused handler sees a changed value, and price or discount writes also
 * recompute the margin. Activate and Deactivate attach and detach this view model's key, scanner
 * and barcode callbacks on process-wide singletons.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;
using Prism.Events;
using System.Collections.ObjectModel;
using Xamarin.CommunityToolkit.UI.Views;


namespace PelleRix.ViewModels
{
    /// <summary>
    /// Routine selects the configuration section that every GetSetting call here reads, so anything
    /// that changes Routine must happen before ApplyConfig runs.
    /// </summary>
    public class OrderLineInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        readonly INavigationService navigationService;
        readonly ITimeService timeService;
        readonly IConfigService configService;
        readonly IDeviceService deviceService;
        readonly IDialogService dialogService;
        readonly IErrorReportService errorReportService;

        /// <summary>
        /// The order line being shown. DisplayLine reads from it, and the unfocused handlers write
        /// edits straight into it. When OnNavigatingTo sets it, it is the same dictionary object as
        /// Lines[Index], so edits also show up in that collection.
        /// </summary>
        ObservableDictionary<string, object> _line;
        public ObservableDictionary<string, object> Line
        {
            get => _line;
            set => SetProperty(ref _line, value);
        }

        /// <summary>
        /// The order that holds the line. Only UpdateMarginRatio uses it, passing it to
        /// GetLinePrice. It is assigned only when the navigation parameters carry an "order" key.
        /// </summary>
        ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, Object> Order
        {
            get => _order;
            set => SetProperty(ref _order, value);
        }

        /// <summary>
        /// Position of Line within Lines. It starts at 0 and keeps its previous value when
        /// navigation passes "lines" without "index".
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Width passed to AddClientUI. SetStandardConfig sets it to 90, and the InfoHeaderWidth
        /// setting can override that.
        /// </summary>
        double _infoHeaderWidth;

        public double InfoHeaderWidth
        {
            get => _infoHeaderWidth;
            set => SetProperty(ref _infoHeaderWidth, value);
        }

        ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();

        public ObservableCollection<ObservableDictionary<string, object>> Lines
        {
            get => _lines;
            set => SetProperty(ref _lines, value);
        }

        string _productno;

        public string Productno
        {
            get => _productno;
            set => SetProperty(ref _productno, value);
        }

        string _productnoHeader;

        public string ProductnoHeader
        {
            get => _productnoHeader;
            set => SetProperty(ref _productnoHeader, value);
        }

        bool _showProductno = true;

        public bool ShowProductno
        {
            get => _showProductno;
            set => SetProperty(ref _showProductno, value);
        }

        string _productname;

        public string Productname
        {
            get => _productname;
            set => SetProperty(ref _productname, value);
        }

        string _productnameHeader;

        public string ProductnameHeader
        {
            get => _productnameHeader;
            set => SetProperty(ref _productnameHeader, value);
        }

        bool _showProductname = true;

        public bool ShowProductname
        {
            get => _showProductname;
            set => SetProperty(ref _showProductname, value);
        }

        string _gtin;

        public string GTIN
        {
            get => _gtin;
            set => SetProperty(ref _gtin, value);
        }

        string _gtinHeader;

        public string GTINHeader
        {
            get => _gtinHeader;
            set => SetProperty(ref _gtinHeader, value);
        }

        bool _showGTIN = true;

        public bool ShowGTIN
        {
            get => _showGTIN;
            set => SetProperty(ref _showGTIN, value);
        }

        string _originalPrice;

        public string OriginalPrice
        {
            get => _originalPrice;
            set => SetProperty(ref _originalPrice, value);
        }

        string _originalPriceHeader;

        public string OriginalPriceHeader
        {
            get => _originalPriceHeader;
            set => SetProperty(ref _originalPriceHeader, value);
        }

        bool _showOriginalPrice;

        public bool ShowOriginalPrice
        {
            get => _showOriginalPrice;
            set => SetProperty(ref _showOriginalPrice, value);
        }

        string _price;

        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        string _priceHeader;

        public string PriceHeader
        {
            get => _priceHeader;
            set => SetProperty(ref _priceHeader, value);
        }

        /// <summary>
        /// Together with EditInfoPrice this decides whether the price shows as an entry or a label.
        /// Each setter recomputes both derived flags from the current pair, so the result does not
        /// depend on which one is set last. Shown and not editable gives label true and entry
        /// false; hidden gives both false.
        /// </summary>
        bool _showInfoPrice = true;

        public bool ShowInfoPrice
        {
            get => _showInfoPrice;
            set
            {
                SetProperty(ref _showInfoPrice, value);
                ShowPriceEntry = value && EditInfoPrice;
                ShowPriceLabel = value && !EditInfoPrice;
            }
        }

        /// <summary>
        /// Starts true to match the default pairing of a shown, non-editable price.
        /// </summary>
        bool _showPriceLabel = true;

        public bool ShowPriceLabel
        {
            get => _showPriceLabel;
            set => SetProperty(ref _showPriceLabel, value);
        }

        bool _showPriceEntry;

        public bool ShowPriceEntry
        {
            get => _showPriceEntry;
            set => SetProperty(ref _showPriceEntry, value);
        }

        bool _editInfoPrice;

        /// <summary>
        /// Applies the same rule as ShowInfoPrice from the other side, because ApplyConfig may set
        /// either flag on its own.
        /// </summary>
        public bool EditInfoPrice
        {
            get => _editInfoPrice;
            set
            {
                SetProperty(ref _editInfoPrice, value);
                ShowPriceEntry = value && ShowInfoPrice;
                ShowPriceLabel = !value && ShowInfoPrice;
            }
        }

        string _discount;

        public string Discount
        {
            get => _discount;
            set => SetProperty(ref _discount, value);
        }

        string _discountHeader;

        public string DiscountHeader
        {
            get => _discountHeader;
            set => SetProperty(ref _discountHeader, value);
        }

        bool _showDiscount = true;

        /// <summary>
        /// Follows the same scheme as the price flags, but the discount defaults are shown and
        /// editable, giving entry true and label false. The initial field values below match that.
        /// </summary>
        public bool ShowDiscount
        {
            get => _showDiscount;
            set
            {
                SetProperty(ref _showDiscount, value);
                ShowDiscountEntry = value && EditDiscount;
                ShowDiscountLabel = value && !EditDiscount;
            }
        }

        bool _showDiscountLabel;

        public bool ShowDiscountLabel
        {
            get => _showDiscountLabel;
            set => SetProperty(ref _showDiscountLabel, value);
        }

        bool _showDiscountEntry = true;

        public bool ShowDiscountEntry
        {
            get => _showDiscountEntry;
            set => SetProperty(ref _showDiscountEntry, value);
        }

        bool _editDiscount = true;

        public bool EditDiscount
        {
            get => _editDiscount;
            set
            {
                SetProperty(ref _editDiscount, value);
                ShowDiscountEntry = value && ShowDiscount;
                ShowDiscountLabel = !value && ShowDiscount;
            }
        }

        /// <summary>
        /// Whole-number percentage text produced by UpdateMarginRatio; it is never written into the
        /// line.
        /// </summary>
        string _marginRatio;

        public string MarginRatio
        {
            get => _marginRatio;
            set => SetProperty(ref _marginRatio, value);
        }

        string _marginRatioHeader;

        public string MarginRatioHeader
        {
            get => _marginRatioHeader;
            set => SetProperty(ref _marginRatioHeader, value);
        }

        bool _showMarginRatio;

        public bool ShowMarginRatio
        {
            get => _showMarginRatio;
            set => SetProperty(ref _showMarginRatio, value);
        }

        string _stockQuantity;

        public string StockQuantity
        {
            get => _stockQuantity;
            set => SetProperty(ref _stockQuantity, value);
        }

        string _stockQuantityHeader;

        public string StockQuantityHeader
        {
            get => _stockQuantityHeader;
            set => SetProperty(ref _stockQuantityHeader, value);
        }

        bool _showStockQuantity = true;

        public bool ShowStockQuantity
        {
            get => _showStockQuantity;
            set => SetProperty(ref _showStockQuantity, value);
        }

        string _warehouse;

        public string Warehouse
        {
            get => _warehouse;
            set => SetProperty(ref _warehouse, value);
        }

        string _warehouseHeader;

        public string WarehouseHeader
        {
            get => _warehouseHeader;
            set => SetProperty(ref _warehouseHeader, value);
        }

        bool _showWarehouse = true;

        public bool ShowWarehouse
        {
            get => _showWarehouse;
            set => SetProperty(ref _showWarehouse, value);
        }

        string _comment;

        public string Comment
        {
            get => _comment;
            set => SetProperty(ref _comment, value);
        }

        string _commentHeader;

        public string CommentHeader
        {
            get => _commentHeader;
            set => SetProperty(ref _commentHeader, value);
        }

        bool _showComment = true;

        public bool ShowComment
        {
            get => _showComment;
            set => SetProperty(ref _showComment, value);
        }

        string _restockDate;

        public string RestockDate
        {
            get => _restockDate;
            set => SetProperty(ref _restockDate, value);
        }

        string _restockDateHeader;

        public string RestockDateHeader
        {
            get => _restockDateHeader;
            set => SetProperty(ref _restockDateHeader, value);
        }

        bool _showRestockDate = true;

        public bool ShowRestockDate
        {
            get => _showRestockDate;
            set => SetProperty(ref _showRestockDate, value);
        }

        string _backButtonText;

        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }

        bool _showBackButton = true;

        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }

        string _printLineButtonText;

        public string PrintLineButtonText
        {
            get => _printLineButtonText;
            set => SetProperty(ref _printLineButtonText, value);
        }

        bool _showPrintLineButton = true;
        public bool ShowPrintLineButton
        {
            get => _showPrintLineButton;
            set => SetProperty(ref _showPrintLineButton, value);
        }


        #region -------------- Constructor ----------------

        /// <summary>
        /// Keeps its own references to six of the services and passes all of them on to the base
        /// class.
        /// </summary>
        public OrderLineInfoPageViewModel(
            INavigationService navigationService, ITranslationService translationService, ITimeService timeService,
            IConfigService configService, IDeviceService deviceService, IDialogService dialogService,
            IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService,
            IToastService toastService, IErrorReportService errorReportService
            )
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService,
                  toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.errorReportService = errorReportService;

            // Default routine and screen. OnNavigatingTo replaces Routine with the session's
            // current routine when that one is set and differs.
            Routine = "salesorder";
            Screen = "orderline";
        }

        #endregion

        #region -------------- Commands ----------------

        /// <summary>
        /// Each command property builds a new command object on every read. The four unfocused
        /// commands each commit one edited field back into Line.
        /// </summary>
        public DelegateCommand WarehouseUnfocusedCommand => new DelegateCommand(WarehouseUnfocused);

        public DelegateCommand PriceUnfocusedCommand => new DelegateCommand(PriceUnfocused);

        public DelegateCommand DiscountUnfocusedCommand => new DelegateCommand(DiscountUnfocused);

        public DelegateCommand CommentUnfocusedCommand => new DelegateCommand(CommentUnfocused);

        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        public BxCommand PrintLineCommand => new BxCommand(timeService, RunPrintLine);

        /// <summary>
        /// Marks the page busy on the calling thread and runs PrintLine on a thread-pool thread.
        /// That is why PrintLine sends all of its UI work through RunOnMainThread.
        /// </summary>
        private void RunPrintLine()
        {
            IsBusy = true;
            Task.Run(() => PrintLine());
        }

        #endregion

        #region -------------- Main methods ----------------
        /// <summary>
        /// Opens PrintLabelPage for the current line, passing it as "product" along with the
        /// routine's DefaultLayout and DefaultPrinter settings. With no line it shows an alert
        /// instead. The alert sound stays on unless the system "sounds" setting is exactly "false".
        /// </summary>
        public void PrintLine()
        {
            try
            {
                if(Line != null)
                {
                    string defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
                    string defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);

                    NavigationParameters parameters = new NavigationParameters {
                        {"product", Line}, {"defaultLayout", defaultLayout}, {"defaultPrinter", defaultPrinter}
                    };

                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.NavigateAsync("PrintLabelPage", parameters);
                    });
                } else
                {
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                }   
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // Runs after success, the no-line alert and errors alike, so the busy flag set by
                // RunPrintLine is cleared on the main thread.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }
        /// <summary>
        /// Navigates back on the main thread. It is reached from the back command, the Back key in
        /// KeyDown and the barcode handler's GoBack callback.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Writes the entry text back only when it differs from the line's current warehouse
        /// string, so leaving the field unchanged never calls SetBxStatusChanged. A null Line
        /// throws and ends in the error alert.
        /// </summary>
        private void WarehouseUnfocused()
        {
            try
            {
                if (Line.Get("warehouse", true, true) != Warehouse)
                {
                    SetBxStatusChanged(Line, timeService);
                    Line["warehouse"] = Warehouse;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Parses the entry with the current culture, so "12,50" reads as 12.5 under a
        /// comma-decimal culture. Empty or non-numeric text throws into the catch and leaves the
        /// line unchanged.
        /// </summary>
        private void PriceUnfocused()
        {
            try
            {
                double priceEntry = double.Parse(Price, CultureInfo.CurrentCulture);
                if (priceEntry != Line.Get<double>("price", true, true))
                {
                    // With PriceChangeOverride set to "true", a manual price that differs from the
                    // list price clears any existing discount. Example: originalprice 100,
                    // discount1 10 and a new price of 90 give discount1 0 and Discount "0"; a new
                    // price of 100 keeps the 10.
                    if (configService.GetSetting(Routine, "PriceChangeOverride") == "true" && priceEntry != Line.Get<double>("originalprice", true, true) && Line.Get<double>("discount1", true, true) != 0)
                    {
                        Line["discount1"] = 0;
                        Discount = "0";
                    }
                    SetBxStatusChanged(Line, timeService);
                    Line["price"] = priceEntry;
                    // Flags the price as entered by hand; UpdateMarginRatio then reads the new
                    // price through GetLinePrice.
                    Line["bxpricechanged"] = true;
                    UpdateMarginRatio(Line);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Follows the same parse, compare and write pattern as PriceUnfocused, but for discount1,
        /// and leaves the price alone.
        /// </summary>
        private void DiscountUnfocused()
        {
            try
            {
                double discountEntry = double.Parse(Discount, CultureInfo.CurrentCulture);
                if (discountEntry != Line.Get<double>("discount1", true, true))
                {
                    SetBxStatusChanged(Line, timeService);
                    Line["discount1"] = discountEntry;
                    UpdateMarginRatio(Line);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Compares the entry with the line's comment string and writes it only when the two
        /// differ.
        /// </summary>
        private void CommentUnfocused()
        {
            try
            {
                if (Comment != Line.Get("comment", true, true))
                {
                    SetBxStatusChanged(Line, timeService);
                    Line["comment"] = Comment;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// The order of steps matters. Routine must be settled before ApplyConfig reads
        /// routine-scoped settings, and ApplyConfig must run before AddClientUIToPage so that
        /// InfoHeaderWidth holds the configured width.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Switches to the session's routine only when one is set and it differs ignoring
                // case, so "SalesOrder" against "salesorder" leaves Routine as it is.
                if (!String.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                if (parameters.ContainsKey("order"))
                {
                    Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
                }
                if (parameters.ContainsKey("lines"))
                {
                    Lines = parameters.GetValue<ObservableCollection<ObservableDictionary<string, object>>>("lines");
                    if (parameters.ContainsKey("index"))
                    { 
                        Index = parameters.GetValue<int>("index"); 
                    }
                    // With three lines, an Index of 0 to 2 selects a line, while 3 or -1 leaves
                    // Line and the displayed values untouched. A null Lines makes the comparison
                    // false.
                    if (Lines?.Count > Index && Index >= 0)
                    {
                        Line = Lines[Index];
                        DisplayLine(Line);
                    }
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    // Without a "lines" key, a combo box selection coming back in the parameters
                    // goes to the base handler instead.
                    ComboBox_ItemSelected(parameters);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Adds client-defined UI only on a fresh navigation to the page, so coming back to it from
        /// another page does not add the controls again. Errors here are reported without an alert.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // Routine "salesorder", in any case, gives the screen "OrderLineInfo"; any
                    // other routine R gives "R_OrderLineInfo".
                    string screen = Routine.EqualsIgnoreCase("salesOrder") ? "OrderLineInfo" : Routine + "_" + "OrderLineInfo";
                    AddClientUI?.Invoke("Order", "Line", null, screen, InfoHeaderWidth);
                    // From here on, edits in the client UI call ClientUIValuesChanged, which calls
                    // SetBxStatusChanged on Line.
                    LineValuesChanged = ClientUIValuesChanged;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        public void ClientUIValuesChanged()
        {
            try
            {
                SetBxStatusChanged(Line, timeService);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Copies the line's fields into the bound text properties, with stock taken from the
        /// "freequantity" key, then refreshes the margin. The line is not checked for null here.
        /// </summary>
        public void DisplayLine(ObservableDictionary<string, object> line)
        {
            Productno = line.Get("productno", true, true);
            Productname = line.Get("productname", true, true);
            OriginalPrice = line.Get("originalprice", true, true);
            Price = line.Get("price", true, true);
            GTIN = line.Get("gtin", true, true);
            StockQuantity = line.Get("freequantity", true, true);
            Warehouse = line.Get("warehouse", true, true);
            Discount = line.Get("discount1", true, true);
            Comment = line.Get("comment", true, true);
            RestockDate = line.Get("restockdate", true, true);
            UpdateMarginRatio(line);
        }

        /// <summary>
        /// Computes the margin as (price - cost) / price * 100, rounded to a whole number with
        /// Math.Round's default to-even rule. Price 200 and cost 150 give 25; price 80 and cost 70
        /// give 12.5, which rounds to 12. A price of zero or below gives 0 instead of dividing.
        /// </summary>
        private void UpdateMarginRatio (ObservableDictionary<string, object> line)
        {
            bool priceChangeOverride = configService.GetSetting(Routine, "PriceChangeOverride") == "true";
            // The price comes from GetLinePrice, given the order, the line and the override
            // setting, and not directly from the entry text.
            double price = GetLinePrice(Order, line, priceChangeOverride, false);
            double cost = line.Get<double>("cost", true, true);
            double marginRatio = price > 0 ? Math.Round((price - cost) / price * 100) : 0;
            MarginRatio = marginRatio.ToString();
        }

        /// <summary>
        /// Resets every flag to its default first, then overrides only the settings that are
        /// present and not blank. Any value other than exactly "true", such as "True" or "1", turns
        /// the flag off.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();

            string showInfoProductno = configService.GetSetting(Routine, "ShowInfoProductno");
            if (!String.IsNullOrWhiteSpace(showInfoProductno))
            {
                ShowProductno = showInfoProductno == "true";
            }

            string showInfoProductname = configService.GetSetting(Routine, "ShowInfoProductname");
            if (!String.IsNullOrWhiteSpace(showInfoProductname))
            {
                ShowProductname = showInfoProductname == "true";
            }

            string showGTIN = configService.GetSetting(Routine, "ShowGTIN");
            if (!String.IsNullOrWhiteSpace(showGTIN))
            {
                ShowGTIN = showGTIN == "true";
            }

            string ShowOriginalPriceConfig = configService.GetSetting(Routine, "ShowOriginalPrice");
            if (!String.IsNullOrWhiteSpace(ShowOriginalPriceConfig))
            {
                ShowOriginalPrice = ShowOriginalPriceConfig == "true";
            }

            string showInfoPrice = configService.GetSetting(Routine, "ShowInfoPrice");
            if (!String.IsNullOrWhiteSpace(showInfoPrice))
            {
                ShowInfoPrice = showInfoPrice == "true";
            }

            string editInfoPrice = configService.GetSetting(Routine, "EditInfoPrice");
            if (!String.IsNullOrWhiteSpace(editInfoPrice))
            {
                // EditInfoPrice can be applied after ShowInfoPrice without harm, because each
                // setter recomputes the entry and label flags from both values.
                EditInfoPrice = editInfoPrice == "true";
            }

            string showDiscount = configService.GetSetting(Routine, "ShowDiscount");
            if (!String.IsNullOrWhiteSpace(showDiscount))
            {
                ShowDiscount = showDiscount == "true";
            }

            string editDiscount = configService.GetSetting(Routine, "EditDiscount");
            if (!String.IsNullOrWhiteSpace(editDiscount))
            {
                EditDiscount = editDiscount == "true";
            }

            string showMarginRatio = configService.GetSetting(Routine, "ShowMarginRatio");
            if (!String.IsNullOrWhiteSpace(showMarginRatio))
            {
                ShowMarginRatio = showMarginRatio == "true";
            }

            string showStockQuantity = configService.GetSetting(Routine, "ShowStockQuantity");
            if (!String.IsNullOrWhiteSpace(showStockQuantity))
            {
                ShowStockQuantity = showStockQuantity == "true";
            }

            string showWarehouse = configService.GetSetting(Routine, "ShowWarehouse");
            if (!String.IsNullOrWhiteSpace(showWarehouse))
            {
                ShowWarehouse = showWarehouse == "true";
            }

            string showComment = configService.GetSetting(Routine, "ShowComment");
            if (!String.IsNullOrWhiteSpace(showComment))
            {
                ShowComment = showComment == "true";
            }

            string showRestockDate = configService.GetSetting(Routine, "ShowRestockDate");
            if (!String.IsNullOrWhiteSpace(showRestockDate))
            {
                ShowRestockDate = showRestockDate == "true";
            }

            string showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!String.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            // The print button is driven by the ShowInfoPrintLineButton key.
            string ShowPrintLineButtonConfig = configService.GetSetting(Routine, "ShowInfoPrintLineButton");
            if (!String.IsNullOrWhiteSpace(ShowPrintLineButtonConfig))
            {
                ShowPrintLineButton = ShowPrintLineButtonConfig == "true";
            }

            string pWidth = configService.GetSetting(Routine, "InfoHeaderWidth");
            // Parses with the invariant culture and allows only a decimal point. "120.5" gives
            // 120.5, while "-10", "1,000" or a blank value keep the default of 90 from
            // SetStandardConfig.
            if (double.TryParse(pWidth, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double pResult))
            {
                InfoHeaderWidth = pResult;
            }
        }

        /// <summary>
        /// Sets the values used when a setting is absent. Original price, margin ratio and restock
        /// date are hidden, and the price is shown read-only. The discount is shown and editable,
        /// and the header width is 90.
        /// </summary>
        private void SetStandardConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowOriginalPrice = false;
            ShowInfoPrice = true;
            EditInfoPrice = false;
            ShowGTIN = true;
            ShowStockQuantity = true;
            ShowWarehouse = true;
            ShowDiscount = true;
            EditDiscount = true;
            ShowMarginRatio = false;
            ShowComment = true;
            ShowRestockDate = false;
            ShowBackButton = true;
            ShowPrintLineButton = true;
            InfoHeaderWidth = 90;
        }

        /// <summary>
        /// Each header is its translated label followed by a colon; the two button texts have no
        /// colon.
        /// </summary>
        public override void TranslateText()
        {
            ProductnoHeader = Text("Productno") + ":";
            ProductnameHeader = Text("Descr.") + ":";
            GTINHeader = Text("GTIN") + ":";
            OriginalPriceHeader = Text("List Price") + ":";
            PriceHeader = Text("Price") + ":";
            StockQuantityHeader = Text("In Stock") + ":";
            WarehouseHeader = Text("Warehouse") + ":";
            DiscountHeader = Text("Discount") + ":";
            MarginRatioHeader = Text("Margin%") + ":";
            CommentHeader = Text("Comment") + ":";
            RestockDateHeader = Text("Del Date") + ":";
            BackButtonText = Text("BACK");
            PrintLineButtonText = Text("LINE");
        }

        /// <summary>
        /// Runs once navigation has finished. It clears IsNavigating, then calls RunActivation with
        /// true.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        #endregion

        #region -------------- KeyEvent ---------------

        /// <summary>
        /// Hides the base KeyDown with new, and is the method Activate hands to KeyEventHandler.
        /// Back and F9 return true whether or not they act, other keys return false, and an
        /// exception also returns false after it is reported.
        /// </summary>
        public new bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                if (keyCode == KeyCode.Back)
                {
                    // A press within 300 ms of the last handled press is swallowed. Both keys
                    // share LastKeyDown, so Back at 0 ms goes back while Back or F9 at 200 ms does
                    // nothing.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.F9)  //Refresh Config
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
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
        #endregion

        #region -------------- Code Running ---------------
        /// <summary>
        /// Points the process-wide key, scanner and barcode singletons at this view model,
        /// replacing whatever callbacks they held before.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Clears the same three callbacks so that the singletons stop calling into this view model
        /// once it is deactivated.
        /// </summary>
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
        #endregion

        #region -------------- Scanner ------------

        /// <summary>
        /// Scans that arrive while this page is active reach this empty handler and have no effect.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {

        }

        #endregion
    }
}
