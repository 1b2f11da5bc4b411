/*
 * View model for a page that shows one order, passed in by navigation, as header fields and a list
 * of lines with totals. From there the user can select a line, print labels, open a details page,
 * or copy the order into a new one. OnNavigatingTo picks the routine, applies config and
 * translations, then fills Lines from the order's "lines" and computes totals, which are also
 * written back into Order. Button and key actions set IsBusy and run their work on a background
 * task, sending navigation, dialogs and the IsBusy reset back through
 * deviceService.RunOnMainThread. Activate and Deactivate attach and clear this page's key, scanner
 * and barcode-command handlers on shared singletons.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class OrderViewPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IFileService fileService;
        private readonly IBxRepository bxRepository;
        private readonly IPrintService printService;
        private readonly IBxOrderCounter bxOrderCounter;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// The order being viewed, as received in the "order" navigation parameter. It is the
        /// source for the header fields, for the lines and for the fields copied by CreateOrder,
        /// and GetTotalPrice and GetTotalQuantity write their results back into it.
        /// </summary>
        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order { get { return _order; } set { SetProperty(ref _order, value); } }

        /// <summary>
        /// Header width, 90 by default, which ApplyConfig can override with "ViewHeaderWidth".
        /// AddClientUIToPage passes it to AddClientUI.
        /// </summary>
        private double _headerWidth = 90;
        public double HeaderWidth { get { return _headerWidth; } set { SetProperty(ref _headerWidth, value); } }

        private string _ordernoHeader;
        public string OrdernoHeader { get { return _ordernoHeader; } set { SetProperty(ref _ordernoHeader, value); } }
        private string _orderno = "";
        public string Orderno { get { return _orderno; } set { SetProperty(ref _orderno, value); } }
        private bool _showOrderno = true;
        public bool ShowOrderno { get { return _showOrderno; } set { SetProperty(ref _showOrderno, value); } }

        private string _customernoHeader;
        public string CustomernoHeader { get { return _customernoHeader; } set { SetProperty(ref _customernoHeader, value); } }
        private string _customerno = "";
        public string Customerno { get { return _customerno; } set { SetProperty(ref _customerno, value); } }
        private bool _showCustomerno = true;
        public bool ShowCustomerno { get { return _showCustomerno; } set { SetProperty(ref _showCustomerno, value); } }

        private string _customernameHeader;
        public string CustomernameHeader { get { return _customernameHeader; } set { SetProperty(ref _customernameHeader, value); } }
        private string _customername = "";
        public string Customername { get { return _customername; } set { SetProperty(ref _customername, value); } }
        private bool _showCustomername = true;
        public bool ShowCustomername { get { return _showCustomername; } set { SetProperty(ref _showCustomername, value); } }

        /// <summary>
        /// The four column defaults are 25, 55, 10 and 10, which add up to 100. SetStandardConfig
        /// resets them to these same values and ApplyConfig can override each one from settings.
        /// </summary>
        private GridLength _productnoColumnWidth = Extensions.GetGridLength(25, false);
        public GridLength ProductnoColumnWidth { get { return _productnoColumnWidth; } set { SetProperty(ref _productnoColumnWidth, value); } }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader { get { return _productnoColumnHeader; } set { SetProperty(ref _productnoColumnHeader, value); } }

        private GridLength _productnameColumnWidth = Extensions.GetGridLength(55, false);
        public GridLength ProductnameColumnWidth { get { return _productnameColumnWidth; } set { SetProperty(ref _productnameColumnWidth, value); } }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader { get { return _productnameColumnHeader; } set { SetProperty(ref _productnameColumnHeader, value); } }

        private GridLength _quantityColumnWidth = Extensions.GetGridLength(10, false);
        public GridLength QuantityColumnWidth { get { return _quantityColumnWidth; } set { SetProperty(ref _quantityColumnWidth, value); } }
        private string _quantityColumnHeader;
        public string QuantityColumnHeader { get { return _quantityColumnHeader; } set { SetProperty(ref _quantityColumnHeader, value); } }

        private GridLength _unitColumnWidth = Extensions.GetGridLength(10, false);
        public GridLength UnitColumnWidth { get { return _unitColumnWidth; } set { SetProperty(ref _unitColumnWidth, value); } }
        private string _unitColumnHeader;

        public string UnitColumnHeader { get { return _unitColumnHeader; } set { SetProperty(ref _unitColumnHeader, value); } }
        private string _totalPrice;
        public string TotalPrice { get { return _totalPrice; } set { SetProperty(ref _totalPrice, value); } }
        private bool _showTotalPrice = true;
        /// <summary>
        /// Changing either total flag recomputes ShowTotalLabel as the OR of both, so the label
        /// stays set while at least one total is shown. For example, ShowTotalPrice false with
        /// ShowTotalQuantity true still gives true.
        /// </summary>
        public bool ShowTotalPrice { get { return _showTotalPrice; } set { SetProperty(ref _showTotalPrice, value); ShowTotalLabel = value || ShowTotalQuantity; } }
        public bool ShowTotalLabel { get; set; } = true;
        

        private string _totalQuantity;
        public string TotalQuantity { get { return _totalQuantity; } set { SetProperty(ref _totalQuantity, value); } }
        private bool _showTotalQuantity = false;
        public bool ShowTotalQuantity { get { return _showTotalQuantity; } set { SetProperty(ref _showTotalQuantity, value); ShowTotalLabel = value || ShowTotalPrice; } }

        private ObservableDictionary<string, object> _selectedLine;
        /// <summary>
        /// Selecting a line enables the print-line button, and clearing the selection disables it.
        /// PrintLineCommand's can-execute check reads that same flag.
        /// </summary>
        public ObservableDictionary<string, object> SelectedLine { get { return _selectedLine; } set { SetProperty(ref _selectedLine, value); PrintLineButtonEnabled = value != null; } }

        ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get { return _lines; } set { SetProperty(ref _lines, value); } }

        private string _backButtonText;
        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
        private bool _showBackButton = true;
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }

        private string _printLineButtonText;
        public string PrintLineButtonText { get { return _printLineButtonText; } set { SetProperty(ref _printLineButtonText, value); } }
        private bool _showPrintLineButton = true;
        public bool ShowPrintLineButton { get { return _showPrintLineButton; } set { SetProperty(ref _showPrintLineButton, value); } }
        private bool _printLineButtonEnabled = false;
        /// <summary>
        /// The button colour follows the enabled state: the first hex colour when enabled, the
        /// second when disabled. Setting the flag is the only place the colour is changed.
        /// </summary>
        public bool PrintLineButtonEnabled { get { return _printLineButtonEnabled; } set { SetProperty(ref _printLineButtonEnabled, value); PrintLineButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6"); } }
        private Color _printLineButtonColor = Color.FromHex("1A237E");
        public Color PrintLineButtonColor { get { return _printLineButtonColor; } set { SetProperty(ref _printLineButtonColor, value); } }


        private string _moreButtonText;
        public string MoreButtonText { get { return _moreButtonText; } set { SetProperty(ref _moreButtonText, value); } }
        private bool _showMoreButton = true;
        public bool ShowMoreButton { get { return _showMoreButton; } set { SetProperty(ref _showMoreButton, value); } }

        private string _copyOrderButtonText;
        public string CopyOrderButtonText { get { return _copyOrderButtonText; } set { SetProperty(ref _copyOrderButtonText, value); } }
        private bool _showCopyOrderButton = true;
        public bool ShowCopyOrderButton { get { return _showCopyOrderButton; } set { SetProperty(ref _showCopyOrderButton, value); } }
        private bool _copyOrderButtonEnabled = true;
        /// <summary>
        /// Same pattern as the print-line button. CopyOrder clears this flag while a copy runs, and
        /// it serves both as the guard against a second copy and as the command's can-execute
        /// result.
        /// </summary>
        public bool CopyOrderButtonEnabled { get { return _copyOrderButtonEnabled; } set { SetProperty(ref _copyOrderButtonEnabled, value); CopyOrderButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6"); } }
        private Color _copyOrderButtonColor = Color.FromHex("1A237E");
        public Color CopyOrderButtonColor { get { return _copyOrderButtonColor; } set { SetProperty(ref _copyOrderButtonColor, value); } }

        public OrderViewPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, IApiCallManager apiCallManager, IFileService fileService, IBxRepository bxRepository, IPrintService printService, IBxOrderCounter bxOrderCounter, IDataService dataService, IToastService toastService, IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.fileService = fileService;
            this.bxRepository = bxRepository;
            this.printService = printService;
            this.bxOrderCounter = bxOrderCounter;

            this.errorReportService = errorReportService;

            // Starting routine and screen. OnNavigatingTo replaces Routine with the session's
            // current routine when one is set and differs, so every configuration lookup then
            // reads that routine's settings.
            Routine = "salesorder";
            Screen = "orderview";
        }

        /// <summary>
        /// Each read of a command property builds a new BxCommand around the matching method. The
        /// commands that take a second lambda use it as their can-execute check.
        /// </summary>
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, GoBack);
            }
        }

        public BxCommand PrintLineCommand
        {
            get
            {
                return new BxCommand(timeService, RunPrintLine, () => { return PrintLineButtonEnabled; });
            }
        }

        public BxCommand MoreCommand
        {
            get
            {
                return new BxCommand(timeService, RunMore);
            }
        }

        public BxCommand CopyOrderCommand
        {
            get
            {
                return new BxCommand(timeService, RunCopyOrder, () => { return CopyOrderButtonEnabled; });
            }
        }

        /// <summary>
        /// Passes the tapped line to ItemTapped, which changes the selection only when a different
        /// line is tapped.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get
            {
                return new DelegateCommand<ObservableDictionary<string, object>>((item) => ItemTapped(item));
            }
        }

        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                // Re-tapping the current line leaves SelectedLine unchanged, so its setter, which
                // would re-run the button enable logic, is not called again.
                if (item != SelectedLine)
                {
                    SelectedLine = item;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Sets IsBusy on the calling thread, then runs the copy on a pool thread. CopyOrder clears
        /// IsBusy on the main thread in its finally block, on every path.
        /// </summary>
        private void RunCopyOrder()
        {
            IsBusy = true;
            Task.Run(async () => await CopyOrder());
        }

        public async Task CopyOrder()
        {
            try
            {
                // Guard against running two copies at once, for example from the COPY button and
                // the F1 key in quick succession. The flag is cleared right after the check and
                // stays cleared after a successful copy, because the app moves on to the order
                // page.
                if (!CopyOrderButtonEnabled)
                {
                    return;
                }
                CopyOrderButtonEnabled = false;

                var order = await CreateOrderCopy();

                // A null result means the customer was not found or the user cancelled in the
                // customer dialog. Both cases have already been handled with the user there, so
                // here only the button is re-enabled.
                if (order == null)
                {
                    CopyOrderButtonEnabled = true;
                    return;
                }

                // The new order is written to disk before the navigation is queued.
                // CreateOrderFile also adds the "filename" key to the same dictionary that is
                // handed to OrderPage.
                CreateOrderFile(order);

                var parameters = new NavigationParameters();
                parameters.Add("order", order);

                // Navigation runs on the main thread through the device service because CopyOrder
                // itself runs on a background task. The URI is absolute, so Prism rebuilds the
                // navigation stack starting from OrderPage instead of pushing onto this page.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("PelleRix:///OrderPage", parameters);
                });

                CurrentSession.Instance.UsedOrderShortcut = false;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
                // The button is re-enabled after a failure, so the user can try again.
                CopyOrderButtonEnabled = true;
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Builds a new order from the viewed one in a fixed sequence: look up the customer, let
        /// the user confirm or cancel, resolve all line products in one request, copy each line,
        /// warn about lines that could not be copied, then assemble the order. It returns null only
        /// when the customer is missing or the user cancels.
        /// </summary>
        public async Task<ObservableDictionary<string, object>> CreateOrderCopy()
        {
            //Get customer first
            var customer = await GetCustomer(Order.Get("customerno"));

            // A null result and an empty dictionary both count as "not found". GetCustomer can
            // return either, depending on which source answered.
            if (customer == null || !customer.Any())
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Customer not found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return null;
            }

            var cancel = await DisplayCustomerDialog(customer); //Returns true if order should not be created.

            if (cancel)
            {
                return null;
            }

            var lines = new List<IDictionary<string, object>>();
            var missingProductnos = new List<string>();

            // Products are fetched once for all lines and then matched per line by CopyOrderLine.
            // This avoids a separate lookup for each line.
            var orderLines = await GetProducts();

            foreach (var line in Lines)
            {
                var productno = line.Get("productno");

                var copyOrderLine = CopyOrderLine(line, orderLines);

                // A null copy means the line's product was not among the fetched products. That
                // line is skipped, and its product number is kept for the warning below.
                if (copyOrderLine == null)
                {
                    missingProductnos.Add(productno);
                    continue;
                }
                lines.Add(copyOrderLine);
            }

            // All skipped products are reported in a single warning, for example "Products A1, B2
            // not added" built from the translated words. The copy still goes ahead with the
            // remaining lines, even if that leaves the list empty.
            if (missingProductnos.Count > 0)
            {
                var args = Text("Products") + " " + string.Join(", ", missingProductnos) + " " + Text("not added");
                await dialogService.DisplayAlert(Text("Warning"), args, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }

            var neworder = CreateOrder(customer, lines);

            return neworder;
        }

        /// <summary>
        /// Looks up one customer by number using the routine's "CustomerSearchMethod" setting. The
        /// setting is passed through RemoveWhitespace and ToLower before matching, so the case
        /// labels are written in lower case. Online results are read as the first item of the
        /// returned list, and null is passed on when the API returns nothing.
        /// </summary>
        public async Task<IDictionary<string, object>> GetCustomer(string customerno)
        {
            var customerSearchMethod = configService.GetSetting(Routine, "CustomerSearchMethod").RemoveWhitespace().ToLower();

            IDictionary<string, object> customer;

            switch (customerSearchMethod)
            {
                // Tries the API first and falls back to the local repository when the online
                // result is null or empty.
                case "onlinefirst":
                    var customers = await apiCallManager.GetItems("customers", "1.0", 1, "customerno", customerno, true, false);
                    customer = customers?.FirstOrDefault();
                    if (customer == null || !customer.Any())
                    {
                        customer = bxRepository.GetItem("Customer", new Dictionary<string, object>() { { "customerno", customerno } }, true);
                    }
                    break;
                // Tries the local repository first and calls the API only when nothing usable was
                // found offline.
                case "offlinefirst":
                    customer = bxRepository.GetItem("Customer", new Dictionary<string, object>() { { "customerno", customerno } }, false);
                    if (customer == null || !customer.Any())
                    {
                        //Try online if not found offline
                        var customers2 = await apiCallManager.GetItems("customers", "1.0", 1, "customerno", customerno, true, true);
                        customer = customers2?.FirstOrDefault();
                    }
                    break;
                // Uses the API alone, with no repository fallback, so a failed online lookup
                // yields null.
                case "onlineonly":
                    var customers3 = await apiCallManager.GetItems("customers", "1.0", 1, "customerno", customerno, true, true);
                    customer = customers3?.FirstOrDefault();
                    break;
                // Any other value, including an empty setting, reads only from the local
                // repository.
                default:
                    customer = bxRepository.GetItem("Customer", new Dictionary<string, object>() { { "customerno", customerno } }, true);
                    break;
            }

            return customer;
        }

        public async Task<List<IDictionary<string, object>>> GetProducts()
        {
            var productSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod").RemoveWhitespace().ToLower();

            // Distinct product numbers across all lines, so a product that appears on three lines
            // is requested once. The actual lookup is delegated to the overload that takes the
            // list and the search method.
            var productnos = Lines.Select(l => l.Get("productno")).Distinct().ToList();

            return await GetProducts(productnos, productSearchMethod);
        }

        /// <summary>
        /// Starts from the customer's fields and overlays every field of the viewed Order except
        /// those named in "OrderCopyIgnoreFields". When both have the same key, the Order's value
        /// wins. Fixed fields that must be fresh for a new order are then overwritten, so a copied
        /// id, date or status never survives.
        /// </summary>
        public ObservableDictionary<string, object> CreateOrder(IDictionary<string, object> customer, List<IDictionary<string, object>> lines)
        {
            var order = customer.ToObservable();

            // The ignore list is comma separated and trimmed, with empty entries dropped. For
            // example, "notes, deldate ,," gives ["notes", "deldate"]. A missing setting becomes
            // an empty list, so every field is copied.
            var ignoreFields = (configService.GetSetting(Routine, "OrderCopyIgnoreFields") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();

            foreach (var field in Order)
            {
                if (!ignoreFields.ContainsIgnoreCase(field.Key))
                {
                    order[field.Key] = field.Value;
                }
            }

            var time = timeService.GetCurrentTime();

            // A new GUID gives the copy its own identity, separate from the order it was copied
            // from.
            order["id"] = Guid.NewGuid().ToString();

            order["date"] = time;
            order["deldate"] = time;

            // Only the exact value "true" draws a number from bxOrderCounter. Any other value
            // stores "0" as the order number.
            order["orderno"] = configService.GetSetting(Routine, "BxOrderno") == "true" ? bxOrderCounter.GetOrderno() : "0";

            if (string.IsNullOrWhiteSpace(order.Get("orderType")))
            {
                order["ordertype"] = "normal";
            }

            order["orderstatus"] = "new";
            order["new"] = true;
            order["bxstartedtime"] = time;

            // The lines built by CreateOrderCopy replace any "lines" value copied over from the
            // viewed order.
            order["lines"] = lines;

            return order;
        }

        /// <summary>
        /// Saves the order as a JSON file named by a new GUID. For the "salesorder" routine the
        /// folder is "SalesOrders"; any other routine uses its name plus "s", so "purchaseorder"
        /// gives "purchaseorders". The file name is stored in the order before serialising, so the
        /// saved JSON holds its own file name.
        /// </summary>
        public void CreateOrderFile(IDictionary<string, object> order)
        {
            string directoryName = Routine.EqualsIgnoreCase("salesorder", false) ? "SalesOrders" : $"{Routine}s";
            string filename = $"{Guid.NewGuid()}.json";
            order["filename"] = filename;

            // Creates the folder on first use, so the write below has somewhere to go.
            if (!fileService.DirectoryExists(directoryName))
            {
                fileService.CreateDirectory(directoryName);
            }

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(order);

            fileService.WriteFile($"{directoryName}/{filename}", json);
        }

        /// <summary>
        /// Same busy-then-background pattern as RunCopyOrder. More resets IsBusy on the main thread
        /// in its finally block.
        /// </summary>
        private void RunMore()
        {
            IsBusy = true;
            Task.Run(() => More());
        }

        public void More()
        {
            try
            {
                var parameters = new NavigationParameters();
                parameters.Add("order", Order);
                parameters.Add("lines", Lines);
                // The index of the selected line is passed along with the order and the full line
                // list. IndexOf gives -1 when no line is selected.
                parameters.Add("index", Lines.IndexOf(SelectedLine));

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("OrderViewInfoPage", parameters);
                });

            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });

                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Sets IsBusy, then runs PrintLine on a pool thread. PrintLine clears IsBusy on the main
        /// thread when it finishes, whether it succeeds or fails.
        /// </summary>
        private void RunPrintLine()
        {
            IsBusy = true;
            Task.Run(() => PrintLine());
        }

        public void PrintLine()
        {
            try
            {
                if (SelectedLine != null)
                {
                    // The routine's default layout and printer are passed to the label page
                    // together with the selected line, sent as "product".
                    var defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
                    var defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);

                    var parameters = new NavigationParameters();
                    parameters.Add("product", SelectedLine);
                    parameters.Add("defaultLayout", defaultLayout);
                    parameters.Add("defaultPrinter", defaultPrinter);

                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.NavigateAsync("PrintLabelPage", parameters);
                    });
                }
                else
                {
                    // Reached only when no line is selected. The print command's can-execute check
                    // normally prevents this, but PrintLine is public and can be called directly.
                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Navigates back on the main thread, so it can be called from a key handler or a barcode
        /// command. Activate registers it as the barcode GoBack handler, and the Back key calls it
        /// too.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });

                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Copies the three header values out of the order dictionary into the bound properties.
        /// </summary>
        public void DisplayOrderInfo(ObservableDictionary<string, object> order)
        {
            Orderno = order.Get("orderno");
            Customername = order.Get("customername");
            Customerno = order.Get("customerno");
        }

        /// <summary>
        /// The steps run in a set order. The routine is settled first because ApplyConfig and
        /// TranslateText read settings for it. ApplyConfig must come before UpdateTotal, which
        /// reads ShowTotalPrice and ShowTotalQuantity to decide which totals to format.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine, false))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);

                // Without an "order" parameter, for example when coming back from a page that
                // sends none, the current Order and Lines are kept as they are.
                if (parameters.ContainsKey("order"))
                {
                    Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
                    DisplayOrderInfo(Order);

                    // Lines is replaced with a new collection rather than cleared. Each line
                    // dictionary from the order is converted with ToObservable before it is added.
                    Lines = new ObservableCollection<ObservableDictionary<string, object>>();

                    var dictList = Order.GetDictList("lines");
                    if (dictList?.Count > 0)
                    {
                        foreach (var line in dictList)
                        {
                            Lines.Add(line.ToObservable());
                        }
                        // Totals are recomputed only when the order has lines. GetTotalPrice and
                        // GetTotalQuantity also store their results in the order.
                        UpdateTotal();
                    }

                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }

        }

        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                // Client UI is added only on a new navigation, not when returning to this page, so
                // the page does not receive it twice.
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // The settings name is "OrderView" for the sales order routine and
                    // "<routine>_OrderView" otherwise, for example "purchaseorder_OrderView".
                    var settingsroutine = Routine.EqualsIgnoreCase("salesOrder", false) ? "OrderView" : $"{Routine}_OrderView";

                    AddClientUI?.Invoke("Order", "SelectedLine", null, settingsroutine, HeaderWidth);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// All visible labels and button captions go through Text, so they follow the active
        /// translation. The customer headers get a trailing colon.
        /// </summary>
        public override void TranslateText()
        {
            OrdernoHeader = Text("Orderno");
            CustomernameHeader = Text("Customer") + ":";
            CustomernoHeader = Text("Custno") + ":";
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            BackButtonText = Text("BACK");
            PrintLineButtonText = Text("LINE");
            MoreButtonText = Text("MORE");
            CopyOrderButtonText = Text("COPY");
        }

        /// <summary>
        /// Resets every display setting to its standard value first, so nothing carries over from
        /// an earlier routine. It then applies each configured value that is not blank. A non-blank
        /// flag becomes true only for the exact text "true"; any other text turns it off, and a
        /// blank setting keeps the standard value.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();

            var showOrderno = configService.GetSetting(Routine, "ShowViewOrderno");
            if (!string.IsNullOrWhiteSpace(showOrderno))
            {
                ShowOrderno = showOrderno == "true";
            }

            var showCustomername = configService.GetSetting(Routine, "ShowViewCustomername");
            if (!string.IsNullOrWhiteSpace(showCustomername))
            {
                ShowCustomername = showCustomername == "true";
            }

            var showCustomerno = configService.GetSetting(Routine, "ShowViewCustomerno");
            if (!string.IsNullOrWhiteSpace(showCustomerno))
            {
                ShowCustomerno = showCustomerno == "true";
            }

            var showBackButton = configService.GetSetting(Routine, "ShowViewBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showPrintLineButton = configService.GetSetting(Routine, "ShowViewPrintLineButton");
            if (!string.IsNullOrWhiteSpace(showPrintLineButton))
            {
                ShowPrintLineButton = showPrintLineButton == "true";
            }

            var showMoreButton = configService.GetSetting(Routine, "ShowViewMoreButton");
            if (!string.IsNullOrWhiteSpace(showMoreButton))
            {
                ShowMoreButton = showMoreButton == "true";
            }

            var showCopyOrderButton = configService.GetSetting(Routine, "ShowViewCopyOrderButton");
            if (!string.IsNullOrWhiteSpace(showCopyOrderButton))
            {
                ShowCopyOrderButton = showCopyOrderButton == "true";
            }

            // The view-specific key "ShowViewTotalPrice" takes precedence. The general
            // "ShowTotalPrice" key is used only when the view key is blank, and the total quantity
            // below follows the same rule.
            var showTotalPrice = configService.GetSetting(Routine, "ShowViewTotalPrice");
            var showTotalPrice2 = configService.GetSetting(Routine, "ShowTotalPrice");
            if (!string.IsNullOrWhiteSpace(showTotalPrice))
            {
                ShowTotalPrice = showTotalPrice == "true";
            }
            else if (!string.IsNullOrWhiteSpace(showTotalPrice2))
            {
                ShowTotalPrice = showTotalPrice2 == "true";
            }

            var showTotalQuantity = configService.GetSetting(Routine, "ShowViewTotalQuantity");
            var showTotalQuantity2 = configService.GetSetting(Routine, "ShowTotalQuantity");
            if (!string.IsNullOrWhiteSpace(showTotalQuantity))
            {
                ShowTotalQuantity = showTotalQuantity == "true";
            }
            else if (!string.IsNullOrWhiteSpace(showTotalQuantity2))
            {
                ShowTotalQuantity = showTotalQuantity2 == "true";
            }

            // Widths are parsed with the invariant culture and only a decimal point allowed.
            // "30.5" parses, while "30,5", "-5" or a value with surrounding spaces fails, and the
            // standard width is kept.
            if (double.TryParse(configService.GetSetting(Routine, "ViewProductnoColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double productnoColumnWidth))
            {
                ProductnoColumnWidth = Extensions.GetGridLength(productnoColumnWidth, false);
            }

            if (double.TryParse(configService.GetSetting(Routine, "ViewProductnameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double productnameColumnWidth))
            {
                ProductnameColumnWidth = Extensions.GetGridLength(productnameColumnWidth, false);
            }

            if (double.TryParse(configService.GetSetting(Routine, "ViewQuantityColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double quantityColumnWidth))
            {
                QuantityColumnWidth = Extensions.GetGridLength(quantityColumnWidth, false);
            }

            if (double.TryParse(configService.GetSetting(Routine, "ViewUnitColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double unitnameColumnWidth))
            {
                UnitColumnWidth = Extensions.GetGridLength(unitnameColumnWidth, false);
            }

            if (double.TryParse(configService.GetSetting(Routine, "ViewHeaderWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double headerWidth))
            {
                HeaderWidth = headerWidth;
            }
        }

        /// <summary>
        /// Restores the same defaults as the field initializers: every element shown except the
        /// total quantity, columns 25/55/10/10, and a header width of 90.
        /// </summary>
        public void SetStandardConfig()
        {
            ShowOrderno = true;
            ShowCustomername = true;
            ShowCustomerno = true;
            ShowBackButton = true;
            ShowPrintLineButton = true;
            ShowMoreButton = true;
            ShowCopyOrderButton = true;
            ShowTotalPrice = true;
            ShowTotalQuantity = false;

            ProductnoColumnWidth = Extensions.GetGridLength(25, false);
            ProductnameColumnWidth = Extensions.GetGridLength(55, false);
            QuantityColumnWidth = Extensions.GetGridLength(10, false);
            UnitColumnWidth = Extensions.GetGridLength(10, false);

            HeaderWidth = 90;
        }

        /// <summary>
        /// Sums every line as (quantity + remainingQuantity) × unit factor × line price. It then
        /// applies the order-level percentage discount, rounds to 2 decimals and writes the result
        /// to Order["totalprice"].
        /// </summary>
        public double GetTotalPrice()
        {
            double totalPrice = 0;
            if (Lines?.Count > 0)
            {
                // With "PricePerBaseunit" on, the quantity is scaled by the line's unitFactor when
                // that factor is above 0, and by 1 otherwise.
                var pricePerBaseunit = (configService.GetSetting(Routine, "PricePerBaseunit") == "true");
                var priceChangeOverride = (configService.GetSetting(Routine, "PriceChangeOverride") == "true");

                // Worked example: quantity 2, remainingQuantity 1, unitFactor 6 with
                // PricePerBaseunit on, and a line price of 10 gives 3 × 6 × 10 = 180.
                totalPrice = Lines.Sum(l => (l.Get<double>("quantity") + l.Get<double>("remainingQuantity")) * (pricePerBaseunit && l.Get<double>("unitFactor") > 0 ? l.Get<double>("unitFactor") : 1) * GetLinePrice(l, priceChangeOverride));
                // When Order is null this is a null double?, the comparison below is false, and no
                // discount is applied. With a discount of 10, the 180 above becomes 180 − 18 =
                // 162.
                var discount = Order?.Get<double>("discount");
                if (discount > 0)
                {
                    totalPrice -= totalPrice * (discount.Value / 100);
                }
                totalPrice = Math.Round(totalPrice, 2);
            }
            // The total is stored in the order even when there are no lines, in which case it is
            // 0.
            if (Order != null)
            {
                Order["totalprice"] = totalPrice;
            }
            return totalPrice;
        }

        /// <summary>
        /// When the price still equals originalPrice, or when override is off, the line's discount1
        /// percentage is applied. Otherwise the changed price is taken as final. For example, price
        /// 200 = originalPrice 200 with discount1 10 gives 180, while with override on, price 150
        /// against original 200 gives 150.
        /// </summary>
        private double GetLinePrice(ObservableDictionary<string, object> line, bool withOverride)
        {
            var price = (line.Get<double>("price") == line.Get<double>("originalPrice") || !withOverride) ? line.Get<double>("price") - (line.Get<double>("price") * (line.Get<double>("discount1") / 100)) : line.Get<double>("price");
            return price;
        }

        /// <summary>
        /// Adds up only each line's "quantity", rounded to 4 decimals, and writes the result to
        /// Order["totalquantity"].
        /// </summary>
        public double GetTotalQuantity()
        {
            double totalQuantity = 0;
            if (Lines?.Count > 0)
            {
                totalQuantity = Lines.Sum(l => l.Get<double>("quantity"));
                totalQuantity = Math.Round(totalQuantity, 4);
            }

            if (Order != null)
            {
                Order["totalquantity"] = totalQuantity;
            }
            return totalQuantity;
        }

        /// <summary>
        /// GetTotalPrice always runs, so Order["totalprice"] stays current even when the price is
        /// hidden. The quantity is computed and stored only when ShowTotalQuantity is on, and each
        /// display string is rebuilt only when its total is shown.
        /// </summary>
        public void UpdateTotal()
        {
            var totalPrice = GetTotalPrice();
            if (ShowTotalQuantity)
            {
                var totalQuantity = GetTotalQuantity();
                TotalQuantity = $"{Text("Tot")}: {totalQuantity}";
            }
            if (ShowTotalPrice)
            {
                TotalPrice = $"{Text("Sum")}: {totalPrice}";
            }
        }

        /// <summary>
        /// Runs after the page appears. It restores or picks a selection, then always clears
        /// IsNavigating and calls RunActivation, even when the selection step throws.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (Lines?.Count > 0)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        // Keeps the current selection if there is one, and otherwise selects the
                        // first line. The selection is set on the main thread because it drives
                        // the bound list and button state.
                        SelectedLine = SelectedLine != null ? Lines[Lines.IndexOf(SelectedLine)] : Lines.First();
                    });
                }
                else
                {
                    SelectedLine = null;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            IsNavigating = false;
            RunActivation();
        }

        /// <summary>
        /// Prints labels for the selected line only, wrapped in a one-item list. The two quantity
        /// flags are merged, so either one makes FastPrint set copies from the line quantity.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedLine != null)
                {
                    var products = new List<IDictionary<string, object>>() { SelectedLine.ToObservable() };

                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Fills a blank layout or printer from the routine's defaults, then sends the products to
        /// printService.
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

            // With printLineQuantity on, each product gets a "copies" value equal to its integer
            // "quantity". A line with quantity 3 gets copies 3.
            if (printLineQuantity)
            {
                foreach (var product in products)
                {
                    product["copies"] = product.Get<int>("quantity");
                }
            }

            await printService.FastPrint(products, quantity, layout, printer, false, null);
        }

        /// <summary>
        /// Prints labels for every line, converting each with ToObservable into a list that is
        /// passed to FastPrint the same way as a single line.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Lines?.Count > 0)
                {
                    var products = Lines.Select(l => (IDictionary<string, object>)l.ToObservable()).ToList();

                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Handles hardware keys while this page is active. It returns true for keys it handles and
        /// false otherwise, including after an exception. The label-print shortcut, F9, F1 and Back
        /// are ignored if pressed within 300 ms of the last accepted press, and the arrow keys are
        /// not throttled.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                var selectedIndex = 0;

                // The print shortcut is read from the session, so it can differ per installation.
                // Pressing it prints the selected line with the default layout and printer.
                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunFastPrint();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
                else if (keyCode == KeyCode.DpadUp)
                {
                    // With no selection IndexOf gives -1, which is not above 0, so Up does
                    // nothing.
                    selectedIndex = Lines.IndexOf(SelectedLine);

                    if (selectedIndex > 0)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            ItemTapped(Lines[selectedIndex - 1]);
                        });
                    }
                    return true;
                }
                else if (keyCode == KeyCode.DpadDown)
                {
                    // With no selection IndexOf gives -1, so 0 < Count holds and Down selects the
                    // first line. On the last line, index + 1 equals Count and nothing changes.
                    selectedIndex = Lines.IndexOf(SelectedLine);

                    if ((selectedIndex + 1) < Lines.Count)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            ItemTapped(Lines[selectedIndex + 1]);
                        });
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
                else if (keyCode == KeyCode.F1)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        // F1 starts a copy only while the copy button is enabled, matching the
                        // button's own can-execute check.
                        if (CopyOrderButtonEnabled)
                        {
                            RunCopyOrder();
                        }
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
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }

            return false;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode-command hooks at this view model's methods,
        /// so they act on this page's lines and selection.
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
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Clears every hook that Activate set, so the singletons no longer call into this view
        /// model once it is inactive.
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
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Activate assigns this method to ScannerService.Instance.Scanned, so the hook holds a
        /// handler that does nothing on this page.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            //No Action
        }
    }
}
