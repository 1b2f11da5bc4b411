/*
 * Runs a label-printing screen: it holds one product or a list of products, a layout name, a
 * printer name and a quantity, and passes them to the print service on a background task. Layout
 * and printer come from navigation parameters, or from the last choice saved in BxLabel.json and
 * BxPrinter.json, or else from the repository item with id "0"; picks made here are written back
 * to those files. OnNavigatingTo branches on parameter keys: values returned from list pages
 * update the layout or printer or print a product, while "product" or "products" set up a fresh
 * print. Between Activate and Deactivate, scans and shortcut keys are routed here; a scan searches
 * products and prints a single hit at once or opens a product list. IsBusy and IsSearching are set
 * before background work and cleared through the main thread when it ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Keeps its own references to the services it also hands to the base, plus the time, print and
    /// product-search services, which only this class receives.
    /// </summary>
    public class PrintLabelPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly IDialogService dialogService;
        private readonly IBxRepository bxRepository;
        private readonly IDeviceService deviceService;
        private readonly ITimeService timeService;
        private readonly IDataService dataService;
        private readonly IConfigService configService;
        private readonly IFileService fileService;
        private readonly IPrintService printService;
        private readonly IProductSearchService productSearchService;

        public PrintLabelPageViewModel(INavigationService navigationService, IDialogService dialogService, IBxRepository bxRepository,
            IApiCallManager apiCallManager, IDeviceService deviceService, ITimeService timeService, IDataService dataService,
            ITranslationService translationService, IConfigService configService, IFileService fileService,
            IPrintService printService, IProductSearchService productSearchService, IToastService toastService,
            IErrorReportService errorReportService)

            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService,
                  translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.bxRepository = bxRepository;
            this.deviceService = deviceService;
            this.timeService = timeService;
            this.dataService = dataService;
            this.configService = configService;
            this.fileService = fileService;
            this.printService = printService;
            this.productSearchService = productSearchService;

            this.Routine = "general";
            this.Screen = "label";
        }

        #region Properties
        /// <summary>
        /// The single product printed when MultiPrint is false, built from the "product" navigation
        /// parameter.
        /// </summary>
        private ObservableDictionary<string, object> _product;
        public ObservableDictionary<string, object> Product
        {
            get { return _product; }
            set { SetProperty(ref _product, value); }
        }

        /// <summary>
        /// Products is printed when MultiPrint is true; Printers and Layouts cache the lists shown
        /// on ListViewPage so the index returned from that page can be mapped back to an item.
        /// </summary>
        public List<IDictionary<string, object>> Products { get; set; }
        public List<IDictionary<string, object>> Printers { get; set; }
        public List<IDictionary<string, object>> Layouts { get; set; }
        /// <summary>
        /// Picks which source Print uses when it is called without an explicit product list.
        /// </summary>
        public bool MultiPrint { get; set; }
        public string ProductSearchMethod { get; set; }
        /// <summary>
        /// Set only when the page is opened with "products" together with "fromPrintQueuePage"; it
        /// hides the queue controls and allows the queue to be emptied after printing.
        /// </summary>
        public bool FromPrintQueuePage { get; set; }
        /// <summary>
        /// Set once Print has emptied the queue, so GoBack can tell the previous page.
        /// </summary>
        public bool QueueCleared { get; set; }
        /// <summary>
        /// Taken from the "printObjectValues" parameter and passed unchanged to every print call.
        /// </summary>
        public ObservableDictionary<string, object> PrintObjectValues { get; set; }

        /// <summary>
        /// Values entered in the added client UI; SetClientUiValues copies them onto each product
        /// just before printing.
        /// </summary>
        private ObservableDictionary<string, object> _clientUiValues = new ObservableDictionary<string, object>();
        public ObservableDictionary<string, object> ClientUiValues
        {
            get { return _clientUiValues; }
            set { SetProperty(ref _clientUiValues, value); }
        }

        /// <summary>
        /// Starts at 65 and is reset to 65 by SetDefaultConfig before the config value, if any, is
        /// applied.
        /// </summary>
        private double _headerWidth = 65;
        public double HeaderWidth
        {
            get { return _headerWidth; }
            set { SetProperty(ref _headerWidth, value); }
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

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get { return _showProductno; }
            set { SetProperty(ref _showProductno, value); }
        }

        private string _layout;
        public string Layout
        {
            get { return _layout; }
            set { SetProperty(ref _layout, value); }
        }

        private string _layoutHeader;
        public string LayoutHeader
        {
            get { return _layoutHeader; }
            set { SetProperty(ref _layoutHeader, value); }
        }

        private string _printer;
        public string Printer
        {
            get { return _printer; }
            set { SetProperty(ref _printer, value); }
        }

        private string _printerHeader;
        public string PrinterHeader
        {
            get { return _printerHeader; }
            set { SetProperty(ref _printerHeader, value); }
        }

        /// <summary>
        /// Kept as text for the entry field; Print parses it and treats anything below 1 or
        /// unparsable as 1.
        /// </summary>
        private string _quantity = "1";
        public string Quantity
        {
            get { return _quantity; }
            set { SetProperty(ref _quantity, value); }
        }

        private string _quantityHeader;
        public string QuantityHeader
        {
            get { return _quantityHeader; }
            set { SetProperty(ref _quantityHeader, value); }
        }

        private bool _showPrintQuantity = true;
        public bool ShowPrintQuantity
        {
            get { return _showPrintQuantity; }
            set { SetProperty(ref _showPrintQuantity, value); }
        }

        /// <summary>
        /// Set to true in OnNavigatedTo when the session reports a hardware keyboard.
        /// </summary>
        private bool _quantityFocused;
        public bool QuantityFocused
        {
            get { return _quantityFocused; }
            set { SetProperty(ref _quantityFocused, value); }
        }

        /// <summary>
        /// Loaded from the print service on each fresh arrival and pushed back to it when the
        /// switch is toggled.
        /// </summary>
        private bool _printSwitchValue;
        public bool PrintSwitchValue
        {
            get { return _printSwitchValue; }
            set { SetProperty(ref _printSwitchValue, value); }
        }

        private string _printSwitchHeader;
        public string PrintSwitchHeader
        {
            get { return _printSwitchHeader; }
            set { SetProperty(ref _printSwitchHeader, value); }
        }

        private bool _showPrintSwitch = true;
        public bool ShowPrintSwitch
        {
            get { return _showPrintSwitch; }
            set { SetProperty(ref _showPrintSwitch, value); }
        }

        private string _printButtonText;
        public string PrintButtonText
        {
            get { return _printButtonText; }
            set { SetProperty(ref _printButtonText, value); }
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }

        private string _getSetupButtonText;
        public string GetSetupButtonText
        {
            get { return _getSetupButtonText; }
            set { SetProperty(ref _getSetupButtonText, value); }
        }

        private string _printQueueButtonText;
        public string PrintQueueButtonText
        {
            get { return _printQueueButtonText; }
            set { SetProperty(ref _printQueueButtonText, value); }
        }

        private bool _showPrintQueueButton = true;
        public bool ShowPrintQueueButton
        {
            get { return _showPrintQueueButton; }
            set { SetProperty(ref _showPrintQueueButton, value); }
        }

        private bool _showPrintQueueCount = true;
        public bool ShowPrintQueueCount
        {
            get { return _showPrintQueueCount; }
            set { SetProperty(ref _showPrintQueueCount, value); }
        }

        /// <summary>
        /// Forwarded into the search parameters of every product search.
        /// </summary>
        public bool Units { get; set; } = true;

        #endregion

        #region Commands

        /// <summary>
        /// Each of these getters builds a new command object on every read, wrapping the method
        /// named inside it.
        /// </summary>
        public BxCommand RunPrintCommand
        {
            // Passes no list, so Print falls back to Product or Products depending on MultiPrint.
            get { return new BxCommand(timeService, () => RunPrint()); }
        }

        public BxCommand GetSetupCommand
        {
            get { return new BxCommand(timeService, async () => await RunGetSetup()); }
        }

        public BxCommand GoBackCommand
        {
            get { return new BxCommand(timeService, () => GoBack()); }
        }

        public BxCommand SelectLayoutCommand
        {
            get { return new BxCommand(timeService, SelectLayout); }
        }

        public BxCommand SelectPrinterCommand
        {
            get { return new BxCommand(timeService, SelectPrinter); }
        }

        public BxCommand PrintQueueCommand
        {
            get { return new BxCommand(timeService, PrintQueue); }
        }

        public DelegateCommand PrintSwitchToggledCommand
        {
            get { return new DelegateCommand(PrintSwitchToggled); }
        }

        /// <summary>
        /// Writes the switch state to the print service, the value OnNavigatingTo reads back on the
        /// next fresh arrival.
        /// </summary>
        private void PrintSwitchToggled()
        {
            try
            {
                // IsNavigating is cleared in OnNavigatedTo, so changes raised while the page is
                // still being set up, such as OnNavigatingTo loading PrintSwitchValue, are not
                // written back.
                if (IsNavigating) return;

                printService.SetPrintSwitchValue(PrintSwitchValue);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// IsBusy is raised on the calling thread; NavigateToPrintQueuePage lowers it in its
        /// finally block.
        /// </summary>
        private void PrintQueue()
        {
            IsBusy = true;

            Task.Run(() => NavigateToPrintQueuePage());
        }

        public void NavigateToPrintQueuePage()
        {
            try
            {
                Task.Delay(100).Wait();
                NavigationParameters parameters = new NavigationParameters
                {
                    { "open","" }
                };

                // The lambda discards the task from NavigateAsync, so the catch below only sees
                // errors raised before or while the call is handed to the main thread.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PrintQueuePage", parameters));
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
        /// Reloads the "Label" items into Layouts and shows them on ListViewPage, which is told to
        /// return the chosen position under "selectedLayout"; OnNavigatingTo uses that position as
        /// an index into Layouts.
        /// </summary>
        private void SelectLayout()
        {
            try
            {
                Layouts = bxRepository.GetItems("Label");
                var layouts = Layouts.ToListItemList("id", "name");

                NavigationParameters parameters = new NavigationParameters
                {
                    { "items", layouts },
                    { "returnParameterName", "selectedLayout" },
                    { "listName", "Layouts" }
                };

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ListViewPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Same flow as SelectLayout for "Printer" items, with the chosen position returned under
        /// "selectedPrinter" and looked up in Printers.
        /// </summary>
        private void SelectPrinter()
        {
            try
            {
                Printers = bxRepository.GetItems("Printer");
                var printers = Printers.ToListItemList("id", "name");

                NavigationParameters parameters = new NavigationParameters
                {
                    { "items", printers },
                    { "returnParameterName", "selectedPrinter" },
                    { "listName", "Printere" }
                };

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ListViewPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// When Print has emptied the queue, the previous page receives a "queueCleared" key so it
        /// can react; otherwise it goes back with no parameters.
        /// </summary>
        public void GoBack()
        {
            try
            {
                if (QueueCleared)
                {
                    deviceService.RunOnMainThread(() => navigationService.GoBackAsync(new NavigationParameters { { "queueCleared", "" } }));
                }
                else
                {

                    deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// IsBusy is raised here and lowered in the finally block of GetSetup.
        /// </summary>
        private async Task RunGetSetup()
        {
            IsBusy = true;

            await Task.Run(() => GetSetup());
        }

        /// <summary>
        /// Downloads the print setup and builds a summary; for example printers 3, labels 5,
        /// minutes 2, seconds 12 gives "3 Printers received", "5 Labels received" and "Transfer
        /// time: 2 min and 12 sec" on three lines, with Text applied to each phrase.
        /// </summary>
        public async Task GetSetup()
        {
            try
            {
                var printSetup = await dataService.GetPrintSetup();

                string msg = $"{printSetup.Get<int>("printers", true)} {Text("Printers received")}\n";
                msg += $"{printSetup.Get<int>("labels", true)} {Text("Labels received")}\n";
                msg += Text("Transfer time") + ": ";

                // With 0 minutes the minutes part is left out, giving just "Transfer time: 12
                // sec".
                if (printSetup.Get<int>("minutes", true) > 0)
                {
                    msg += $"{printSetup.Get<int>("minutes", true)} {Text("min")} {Text("and")} ";
                }

                msg += $"{printSetup.Get<int>("seconds", true)} {Text("sec")}";

                // After a download, resets the current layout to label id 0 and the printer to
                // that label's default printer, saving both to file; any failure here is swallowed
                // so the download summary is still shown.
                try
                {
                    var layout = bxRepository.GetItem("Label", new Dictionary<string, object> { { "id", 0 } });
                    Layout = layout.Get("name", true);
                    fileService.WriteFile("BxLabel.json", JsonConvert.SerializeObject(layout));

                    IDictionary<string, object> printer = null;

                    // A missing layout or a blank defaultprinter skips the lookup and goes
                    // straight to the fallback below.
                    if (!string.IsNullOrWhiteSpace(layout?.Get("defaultprinter", true)))
                    {
                        printer = bxRepository.GetItem("Printer",
                            new Dictionary<string, object> { { "id", layout.Get("defaultprinter", true) } });
                    }

                    // An empty result counts as not found as well, so printer id "0" is used.
                    if (printer == null || printer.Any() == false)
                    {
                        printer = bxRepository.GetItem("Printer", new Dictionary<string, object> { { "id", "0" } });
                    }

                    Printer = printer.Get("name", true);
                    fileService.WriteFile("BxPrinter.json", JsonConvert.SerializeObject(printer));
                }
                catch
                {
                }

                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Download complete"), msg, Text("OK"), false));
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
        /// IsBusy is raised only when clearing the queue after printing is configured, but Print
        /// lowers it in every case when it finishes.
        /// </summary>
        private void RunPrint(List<IDictionary<string, object>> productList = null)
        {
            if (FromPrintQueuePage && configService.GetSetting("labels", "ClearQueueOnPrint") == "true")
            {
                IsBusy = true;
            }

            // The task is not awaited, so any error surfaces through Print's own catch and alert.
            Task.Run(() => Print(productList));
        }

        public async Task Print(List<IDictionary<string, object>> productList = null)
        {
            try
            {
                // An explicit list, from a scan or a selected product, takes priority; otherwise
                // the page's own product or products are printed.
                if (productList == null || productList.Count == 0)
                {
                    productList = MultiPrint == false ? new List<IDictionary<string, object>>() { Product } : Products;
                }

                // TryParse leaves 0 on failure, so "", "abc", "0" and "-2" all end up as 1, while
                // "3" prints three copies.
                int.TryParse(Quantity, out int quantity);

                if (quantity < 1)
                {
                    quantity = 1;
                }

                // Writes into the product dictionaries themselves, so Product or the Products
                // entries keep these values afterwards.
                SetClientUiValues(productList);

                await printService.Print(productList, quantity, Layout, Printer, FromPrintQueuePage, PrintObjectValues);

                // Refreshes the queue count on the button after the print call returns.
                TranslatePrintQueueButtonText();

                // Emptying the queue happens only after a successful print call; an exception
                // skips it and leaves QueueCleared unchanged.
                if (this.FromPrintQueuePage && configService.GetSetting("labels", "ClearQueueOnPrint") == "true")
                {
                    printService.SetPrintQueue(new List<IDictionary<string, object>>());

                    QueueCleared = true;
                }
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
        /// For every product and every client UI value, the value is stored under the product's
        /// existing key that matches case-insensitively, or under the UI key if none matches. For
        /// example, a product with "Price" and a UI value "price" = 10 ends with "Price" = 10.
        /// Nothing happens when either collection is null or empty.
        /// </summary>
        public void SetClientUiValues(List<IDictionary<string, object>> productList)
        {
            if (this.ClientUiValues?.Count > 0 && productList?.Count > 0)
            {
                foreach (var product in productList)
                {
                    foreach (KeyValuePair<string, object> kvp in this.ClientUiValues)
                    {
                        var key = product.Keys?.FirstOrDefault(x => x.EqualsIgnoreCase(kvp.Key)) ?? kvp.Key;
                        product[key] = kvp.Value;
                    }
                }
            }
        }

        /// <summary>
        /// IsSearching is raised here and lowered by Search on error or by CheckSearchResults when
        /// it finishes.
        /// </summary>
        public async void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            await Search(scannerData, scanned);
        }

        /// <summary>
        /// Searches with the scanned GTIN and the configured method, then hands the items to
        /// CheckSearchResults on the main thread.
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
                    Units = this.Units
                };

                SearchResult result = await productSearchService.SearchProducts(parameters);

                var searchItems = result.Items;

                deviceService.RunOnMainThread(async () => await CheckSearchResults(searchItems, scannerData));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                // CheckSearchResults does not run on this path, so the searching flag is cleared
                // here instead.
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// No hits shows an error naming the searched GTIN. One hit is printed at once with the
        /// current quantity, layout and printer. Several hits open ProductListPage with the list
        /// under "products".
        /// </summary>
        public async Task CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData)
        {
            try
            {
                if (searchItems.Count == 0)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Cannot find product, searching for") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
                else if (searchItems.Count == 1)
                {
                    List<IDictionary<string, object>> productList = new List<IDictionary<string, object>> { searchItems[0] };
                    RunPrint(productList);
                }
                else
                {
                    NavigationParameters parameters = new NavigationParameters { { "products", searchItems } };

                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductListPage", parameters));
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

        #endregion

        #region Navigation

        /// <summary>
        /// Config and translated text are reapplied on every arrival. The first matching key
        /// decides the path: a returned layout or printer index updates and saves that choice, a
        /// selected product is printed, a combo box selection is forwarded, and anything else is
        /// treated as a fresh start.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                this.ApplyConfig();
                this.TranslateText();

                if (parameters.ContainsKey("selectedLayout"))
                {
                    var index = parameters.GetValue<int>("selectedLayout");
                    // The index is only valid against the Layouts list loaded by SelectLayout; an
                    // index out of range throws and ends in the alert below.
                    var layout = Layouts[index];
                    Layout = layout.Get("name", true);
                    fileService.WriteFile("BxLabel.json", JsonConvert.SerializeObject(layout));
                }
                else if (parameters.ContainsKey("selectedPrinter"))
                {
                    var index = parameters.GetValue<int>("selectedPrinter");
                    var printer = Printers[index];
                    Printer = printer.Get("name", true);
                    fileService.WriteFile("BxPrinter.json", JsonConvert.SerializeObject(printer));
                }
                else if (parameters.ContainsKey("selectedProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    List<IDictionary<string, object>> productList = new List<IDictionary<string, object>> { product };
                    RunPrint(productList);
                }
                else if (parameters?.ContainsKey("selectedComboBoxItem") == true)
                {
                    ComboBox_ItemSelected(parameters);
                }
                else
                {
                    IDictionary<string, object> layout = null;

                    // A "product" parameter switches to single mode; "products" switches to multi
                    // mode and hides the product number. With neither, MultiPrint keeps its
                    // current value.
                    if (parameters.ContainsKey("product"))
                    {
                        var product = parameters.GetValue<IDictionary<string, object>>("product");
                        Product = product.ToObservable();
                        Productno = Product.Get("productno", true);
                        MultiPrint = false;
                    }
                    else if (parameters.ContainsKey("products"))
                    {
                        if (parameters.ContainsKey("fromPrintQueuePage"))
                        {
                            FromPrintQueuePage = true;
                        }

                        ShowProductno = false;

                        Products = (List<IDictionary<string, object>>)parameters["products"];
                        MultiPrint = true;
                    }

                    // An explicit non-blank defaultLayout wins. Otherwise the saved BxLabel.json
                    // is used, and if reading or parsing that fails, label id "0" is loaded and
                    // saved. If every step fails, Layout keeps its earlier value.
                    if (parameters.ContainsKey("defaultLayout") && !string.IsNullOrWhiteSpace(parameters.GetValue<string>("defaultLayout")))
                    {
                        Layout = parameters.GetValue<string>("defaultLayout");
                    }
                    else
                    {
                        try
                        {
                            // Only these file and repository paths fill the local layout, which
                            // the printer fallback below relies on.
                            layout = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile("BxLabel.json"));
                            Layout = layout.Get("name", true);
                        }
                        catch (Exception)
                        {
                            try
                            {
                                layout = bxRepository.GetItem("Label", new Dictionary<string, object> { { "id", "0" } });
                                Layout = layout.Get("name", true);
                                fileService.WriteFile("BxLabel.json", JsonConvert.SerializeObject(layout));
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Same order as for the layout: parameter, then BxPrinter.json, then the
                    // repository with the file rewritten.
                    if (parameters.ContainsKey("defaultPrinter") && !string.IsNullOrWhiteSpace(parameters.GetValue<string>("defaultPrinter")))
                    {
                        Printer = parameters.GetValue<string>("defaultPrinter");
                    }
                    else
                    {
                        try
                        {
                            var printr = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile("BxPrinter.json"));
                            Printer = printr.Get("name", true);
                        }
                        catch (Exception)
                        {
                            try
                            {
                                IDictionary<string, object> printer = null;

                                // The layout's default printer is consulted only when the layout
                                // was loaded in this same call; when a defaultLayout parameter was
                                // used, layout is null and printer id "0" is taken.
                                if (!string.IsNullOrWhiteSpace(layout?.Get("defaultprinter", true)))
                                {
                                    printer = bxRepository.GetItem("Printer",
                                        new Dictionary<string, object> { { "id", layout.Get("defaultprinter", true) } });
                                }

                                if (printer == null || printer.Any() == false)
                                {
                                    printer = bxRepository.GetItem("Printer", new Dictionary<string, object> { { "id", "0" } });
                                }

                                Printer = printer.Get("name", true);
                                fileService.WriteFile("BxPrinter.json", JsonConvert.SerializeObject(printer));
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (parameters.ContainsKey("printObjectValues"))
                    {
                        PrintObjectValues = parameters.GetValue<ObservableDictionary<string, object>>("printObjectValues");
                    }

                    // Loaded while IsNavigating is still set, so PrintSwitchToggled does not send
                    // it back to the service.
                    PrintSwitchValue = printService.GetPrintSwitchValue();
                }

                if (parameters.ContainsKey("product") || parameters.ContainsKey("products"))
                {
                    // AddClientUI is invoked only when it is set and the arrival carries products,
                    // passing the name of the ClientUiValues property and the current HeaderWidth.
                    this.AddClientUI?.Invoke("ClientUiValues", "Product", null, "Label", this.HeaderWidth);
                }

                // This must come after ApplyConfig, whose defaults turn both controls back on
                // during the same call.
                if (FromPrintQueuePage)
                {
                    ShowPrintQueueButton = false;
                    ShowPrintSwitch = false;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        #endregion

        #region Text and translation

        /// <summary>
        /// Defaults are applied first, and then each flag is overridden only by a non-blank
        /// setting. Any non-blank value other than exactly "true" means false, so "True" or "yes"
        /// turns the flag off.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var units = configService.GetSetting("labels", "Units");
            if (units != null && units.Trim() != "")
            {
                Units = units == "true";
            }

            // ShowPrintQuantity is not among the defaults, so a blank setting leaves whatever
            // value it already had.
            var showPrintQuantity = configService.GetSetting("labels", "ShowPrintQuantity");
            if (showPrintQuantity != null && showPrintQuantity.Trim() != "")
            {
                ShowPrintQuantity = showPrintQuantity == "true";
            }

            var showPrintQueueButton = configService.GetSetting("labels", "ShowPrintQueueButton");
            if (showPrintQueueButton != null && showPrintQueueButton.Trim() != "")
            {
                ShowPrintQueueButton = showPrintQueueButton == "true";
            }

            var showPrintSwitch = configService.GetSetting("labels", "ShowPrintSwitch");
            if (showPrintSwitch != null && showPrintSwitch.Trim() != "")
            {
                ShowPrintSwitch = showPrintSwitch == "true";
            }

            var showPrintQueueCount = configService.GetSetting("labels", "ShowPrintQueueCount");
            if (showPrintQueueCount != null && showPrintQueueCount.Trim() != "")
            {
                ShowPrintQueueCount = showPrintQueueCount == "true";
            }

            // Parsing uses the invariant culture and allows only a decimal point: "72.5" gives
            // 72.5, while "72,5", "-5", " 72" or a missing setting fail and leave the default of
            // 65.
            bool success = double.TryParse(configService.GetSetting("labels", "HeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double headerWidth);
            if (success)
            {
                HeaderWidth = headerWidth;
            }

            // Stored as given, including null, and passed into every product search.
            ProductSearchMethod = configService.GetSetting("labels", "ProductSearchMethod");
        }

        private void SetDefaultConfig()
        {
            Units = true;
            ShowPrintQueueButton = true;
            ShowPrintSwitch = true;
            ShowPrintQueueCount = true;
            HeaderWidth = 65;
        }

        public override void TranslateText()
        {
            LayoutHeader = Text("Layout") + ":";
            PrinterHeader = Text("Printer") + ":";
            ProductnoHeader = Text("Productno") + ":";
            QuantityHeader = Text("Qty") + ":";
            PrintSwitchHeader = Text("Add to queue?");
            PrintButtonText = Text("PRINT");
            BackButtonText = Text("BACK");
            GetSetupButtonText = Text("RECEIVE");
            TranslatePrintQueueButtonText();
        }

        /// <summary>
        /// Builds the queue button label. With 3 queued items and the count shown, it reads "QUEUE
        /// (3)"; with an empty or null queue, or with the count hidden, it is just "QUEUE".
        /// </summary>
        private void TranslatePrintQueueButtonText()
        {
            string queueCount = Text("QUEUE");
            if (ShowPrintQueueCount)
            {
                int count = printService.GetPrintQueue()?.Count ?? 0;
                if (count > 0)
                {
                    queueCount += $" ({count})";
                }
            }

            PrintQueueButtonText = queueCount;
        }

        /// <summary>
        /// IsNavigating is cleared before activation, so from this point switch toggles reach the
        /// print service.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (CurrentSession.Instance.HardwareKeyboard)
            {
                QuantityFocused = true;
            }

            IsNavigating = false;

            RunActivation(true);
        }

        #endregion

        #region KeyDown

        /// <summary>
        /// Claims the print shortcut or F1, F9 and Back by returning true even when the press is
        /// dropped. All three share one LastKeyDown, so a press within 300 ms of the last accepted
        /// one is ignored: F1 at 0 ms followed by Back at 200 ms drops Back. Other keys, and any
        /// exception, return false so the caller can handle the key.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                //Handle page-specific keys.

                if (keyCode == CurrentSession.Instance.PrintLabelShortcut || keyCode == KeyCode.F1)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunPrint();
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

                if (keyCode == KeyCode.Back)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack();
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

        #endregion

        #region Activate and deactivate

        /// <summary>
        /// Points the shared key, scanner and barcode go-back handlers at this instance, so only
        /// the most recently activated page receives them.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sets all three handlers to null whichever page set them last.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch
            {

            }
        }

        #endregion

        /// <summary>
        /// A scanner error or an empty GTIN becomes a BxException and is shown as an alert;
        /// otherwise a search runs with scanned set to true. RunSearch is async void, so failures
        /// during the search are handled inside Search, not here.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }

                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    throw new BxException("No data in input");
                }

                this.RunSearch(scannerData, true);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }
    }
}
