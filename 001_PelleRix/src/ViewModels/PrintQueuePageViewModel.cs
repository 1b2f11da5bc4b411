/*
 * Maintains a label print queue. Products are added by typed search or by scanner input and kept
 * in the Lines collection, where one line is the current selection. The queue is then either
 * printed directly by the print service or passed on to a separate print page. Every change to the
 * lines, or to the head values in PrintObjectValues, is pushed back to the print service, and
 * opening the page reloads both from it. Configuration is read per Routine on each navigation, and
 * button availability flows from SelectedLine through the Can* setters. Keys, scans and barcode
 * commands reach this class only between Activate and Deactivate.
 */
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class PrintQueuePageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// These references duplicate services that are also handed to the base class. The methods
        /// here use them directly for dialogs, threading, searching, timing, settings and printing.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IDialogService dialogService;
        private readonly IProductSearchService productSearchService;
        private readonly IDeviceService deviceService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IPrintService printService;

        /// <summary>
        /// Passed to product searches as SearchParameters.Units. SetStandardConfig resets it to
        /// true, and ApplyConfig overrides it from the routine's "Units" setting when that setting
        /// is not blank.
        /// </summary>
        private bool _units = true;
        public bool Units
        {
            get { return _units; }
            set { SetProperty(ref _units, value); }
        }

        /// <summary>
        /// Head values that belong to the whole queue rather than to one line. The instance is kept
        /// across reloads: OnNavigatingTo copies saved values into it key by key, and DeleteAll
        /// clears it in place, so anything holding this object keeps seeing the current values.
        /// </summary>
        private ObservableDictionary<string, object> _printObjectValues = new ObservableDictionary<string, object>();
        public ObservableDictionary<string, object> PrintObjectValues
        {
            get { return _printObjectValues; }
            set { SetProperty(ref _printObjectValues, value); }
        }

        /// <summary>
        /// Width handed to AddClientUI when client UI is added to the page. SetStandardConfig
        /// resets it to 90, and ApplyConfig may replace it from the "HeaderWidth" setting.
        /// </summary>
        private double _headerWidth = 90.0;
        public double HeaderWidth
        {
            get { return _headerWidth; }
            set { SetProperty(ref _headerWidth, value); }
        }

        private bool _searchFocused;
        private string _searchBarPlaceholder = "";
        public string SearchBarPlaceholder
        {
            get { return _searchBarPlaceholder; }
            set { SetProperty(ref _searchBarPlaceholder, value); }
        }
        private string _searchText = "";
        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }
        /// <summary>
        /// Set to true after most actions when CurrentSession reports a hardware keyboard, so the
        /// search field takes focus again for the next entry.
        /// </summary>
        public bool SearchFocused
        {
            get { return _searchFocused; }
            set { SetProperty(ref _searchFocused, value); }
        }
        /// <summary>
        /// Taken from the routine's "ProductSearchMethod" setting in ApplyConfig and forwarded
        /// unchanged as SearchParameters.SearchMethod.
        /// </summary>
        private string _productSearchMethod;
        public string ProductSearchMethod
        {
            get { return _productSearchMethod; }
            set { SetProperty(ref _productSearchMethod, value); }
        }
        /// <summary>
        /// The column widths start at the same values SetStandardConfig restores. ApplyConfig
        /// replaces each one only when its setting parses as a number.
        /// </summary>
        private GridLength _productnoColumnWidth = Extensions.GetGridLength(25);
        public GridLength ProductnoColumnWidth
        {
            get { return _productnoColumnWidth; }
            set { SetProperty(ref _productnoColumnWidth, value); }
        }
        private string _productnoColumnHeader = "";
        public string ProductnoColumnHeader
        {
            get { return _productnoColumnHeader; }
            set { SetProperty(ref _productnoColumnHeader, value); }
        }
        private GridLength _productnameColumnWidth = Extensions.GetGridLength(75);
        public GridLength ProductnameColumnWidth
        {
            get { return _productnameColumnWidth; }
            set { SetProperty(ref _productnameColumnWidth, value); }
        }
        private string _productnameColumnHeader = "";
        public string ProductnameColumnHeader
        {
            get { return _productnameColumnHeader; }
            set { SetProperty(ref _productnameColumnHeader, value); }
        }
        private GridLength _priceColumnWidth = Extensions.GetGridLength(0, true);
        public GridLength PriceColumnWidth
        {
            get { return _priceColumnWidth; }
            set { SetProperty(ref _priceColumnWidth, value); }
        }
        private string _priceColumnHeader = "";
        public string PriceColumnHeader
        {
            get { return _priceColumnHeader; }
            set { SetProperty(ref _priceColumnHeader, value); }
        }
        /// <summary>
        /// The line that Delete line, More and the print shortcut act on, and the line that scans
        /// without a GTIN write their batch, date and extra data into.
        /// </summary>
        private ObservableDictionary<string, object> _selectedLine;
        public ObservableDictionary<string, object> SelectedLine
        {
            get
            {
                return _selectedLine;
            }
            // Selecting or clearing a line switches More, Print and Delete line together, and each
            // of those setters also picks the matching button colour. Delete all uses
            // CanDeleteLine as its CanExecute check too, so it is only available while a line is
            // selected.
            set
            {
                SetProperty(ref _selectedLine, value);
                CanPressMore = CanPrint = (value != null);
                CanDeleteLine = (value != null);
            }
        }
        /// <summary>
        /// Replaced wholesale when the queue is reloaded in OnNavigatingTo. Everywhere else it is
        /// changed in place, and the print service is given the collection after each change.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines
        {
            get { return _lines; }
            set { SetProperty(ref _lines, value); }
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }
        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set { SetProperty(ref _showBackButton, value); }
        }

        private string _deleteLineButtonText;
        public string DeleteLineButtonText
        {
            get { return _deleteLineButtonText; }
            set { SetProperty(ref _deleteLineButtonText, value); }
        }
        private bool _showDeleteLineButton = true;
        public bool ShowDeleteLineButton
        {
            get { return _showDeleteLineButton; }
            set { SetProperty(ref _showDeleteLineButton, value); }
        }
        private bool _canDeleteLine;
        public bool CanDeleteLine
        {
            get { return _canDeleteLine; }
            // The colour follows the flag on every assignment, so the button's look stays in step
            // with the command's CanExecute check.
            set
            {
                SetProperty(ref _canDeleteLine, value);
                DeleteLineButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }
        private Color _deleteLineButtonColor = Color.FromHex("1A237E");
        public Color DeleteLineButtonColor
        {
            get { return _deleteLineButtonColor; }
            set { SetProperty(ref _deleteLineButtonColor, value); }
        }

        private string _moreButtonText;
        public string MoreButtonText
        {
            get { return _moreButtonText; }
            set { SetProperty(ref _moreButtonText, value); }
        }
        private bool _showMoreButton = true;
        public bool ShowMoreButton
        {
            get { return _showMoreButton; }
            set { SetProperty(ref _showMoreButton, value); }
        }
        private bool _canPressMore;
        public bool CanPressMore
        {
            get { return _canPressMore; }
            set
            {
                SetProperty(ref _canPressMore, value);
                MoreButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }
        private Color _moreButtonColor = Color.FromHex("1A237E");
        public Color MoreButtonColor
        {
            get { return _moreButtonColor; }
            set { SetProperty(ref _moreButtonColor, value); }
        }

        private string _deleteAllButtonText;
        public string DeleteAllButtonText
        {
            get { return _deleteAllButtonText; }
            set { SetProperty(ref _deleteAllButtonText, value); }
        }
        private bool _showDeleteAllButton = true;
        public bool ShowDeleteAllButton
        {
            get { return _showDeleteAllButton; }
            set { SetProperty(ref _showDeleteAllButton, value); }
        }

        /// <summary>
        /// Backing field for PrintButtonText despite its name; _continueButtonColor likewise backs
        /// PrintButtonColor.
        /// </summary>
        private string _continueButtonText;
        public string PrintButtonText
        {
            get { return _continueButtonText; }
            set { SetProperty(ref _continueButtonText, value); }
        }
        private bool _showPrintButton = true;
        public bool ShowPrintButton
        {
            get { return _showPrintButton; }
            set { SetProperty(ref _showPrintButton, value); }
        }
        private bool _canPrint;
        public bool CanPrint
        {
            get { return _canPrint; }
            set
            {
                SetProperty(ref _canPrint, value);
                PrintButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }
        private Color _continueButtonColor = Color.FromHex("1A237E");
        public Color PrintButtonColor
        {
            get { return _continueButtonColor; }
            set { SetProperty(ref _continueButtonColor, value); }
        }
        /// <summary>
        /// ApplyConfig switches this icon according to the routine's "PrintInQueuePage" setting.
        /// That same setting decides what RunPrint does.
        /// </summary>
        private string _printButtonIcon = "fas-arrow-right";
        public string PrintButtonIcon
        {
            get { return _printButtonIcon; }
            set { SetProperty(ref _printButtonIcon, value); }
        }

        /// <summary>
        /// Only the services this class calls itself are stored; the rest go straight to the base
        /// constructor.
        /// </summary>
        public PrintQueuePageViewModel(INavigationService navigationService,
                                     IDialogService dialogService,
                                     IApiCallManager apiCallManager,
                                     IProductSearchService productSearchService,
                                     IDeviceService deviceService,
                                     ITimeService timeService,
                                     ITranslationService translationService,
                                     IConfigService configService,
                                     IPrintService printService,
                                     IBxRepository bxRepository,
                                     IDataService dataService,
                                     IFileService fileService,
                                     IToastService toastService,
                                     IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.productSearchService = productSearchService;
            this.deviceService = deviceService;
            this.timeService = timeService;
            this.configService = configService;
            this.printService = printService;

            // Routine is the configuration section for every GetSetting call in this class.
            // OnNavigatingTo replaces it with the session's current routine when that is set and
            // differs.
            Routine = "labels";
            Screen = "printqueue";
        }

        /// <summary>
        /// Each command property builds a new BxCommand every time it is read. The CanExecute
        /// delegates read the Can* flags at the moment they are checked rather than capturing their
        /// values.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        public BxCommand DeleteLineCommand => new BxCommand(timeService, async () => await RunDeleteLine(), () => CanDeleteLine);
        public BxCommand MoreCommand => new BxCommand(timeService, RunMore, () => CanPressMore);
        public BxCommand PrintCommand => new BxCommand(timeService, RunPrint, () => CanPrint);
        /// <summary>
        /// The typed search text is wrapped as a GTIN in ScannerData, so typed and scanned searches
        /// share Search. Passing scanned as false lets a failed search put focus back on the field.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(new ScannerData() { GTIN = SearchText }, false));
        public BxCommand DeleteAllCommand => new BxCommand(timeService, async () => await RunDeleteAll(), () => CanDeleteLine);
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

        /// <summary>
        /// Makes the tapped line the selection. The reference check skips the assignment when the
        /// same line is tapped again, so the setter and its button updates do not run twice.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (!ReferenceEquals(item, SelectedLine))
                {
                    SelectedLine = item;
                }
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Asks for confirmation before clearing the queue. ConfigureAwait(false) lets the
        /// continuation run off the UI thread, which is why DeleteAll and the error alert are both
        /// marshalled back with RunOnMainThread.
        /// </summary>
        private async System.Threading.Tasks.Task RunDeleteAll()
        {
            try
            {
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete all lines?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))
                {
                    deviceService.RunOnMainThread(() => { DeleteAll(); });
                }
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// The order matters. Clearing Lines and then nulling the selection disables the line
        /// buttons before the empty queue is handed to the print service. The head values are then
        /// cleared in place and saved, so the stored state matches the screen.
        /// </summary>
        public void DeleteAll()
        {
            try
            {
                Lines.Clear();
                SelectedLine = null;
                UpdatePrintQueueFile();
                PrintObjectValues.Clear();
                printService.SavePrintObjectValues(PrintObjectValues);
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// A true result from CheckRequiredClientUIFields means a required field is missing and its
        /// alert has already been shown. In that case nothing is printed and IsBusy is never
        /// raised. Otherwise IsBusy is raised here and cleared by the finally block of whichever
        /// background path runs.
        /// </summary>
        private void RunPrint()
        {
            try
            {
                if (CheckRequiredClientUIFields())
                {
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        deviceService.RunOnMainThread(() => { SearchFocused = true; });
                    }
                    return;
                }
                IsBusy = true;
                // With "PrintInQueuePage" set to "true" the queue is printed directly; any other
                // value opens PrintLabelPage with the queue instead.
                if (configService.GetSetting(Routine, "PrintInQueuePage") == "true")
                    _ = System.Threading.Tasks.Task.Run(async () => { await Print(); });
                else
                    _ = System.Threading.Tasks.Task.Run(() => { NavigateToPrintLabelPage(); });
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns true when printing must be blocked. It takes the client UI components for this
        /// screen that are flagged required and checks their source fields in order, stopping at
        /// the first empty one. The screen is "PrintQueue" for the "labels" routine and Routine +
        /// "_PrintQueue" otherwise, so a routine "stock" gives "stock_PrintQueue". With no
        /// components, or none required, it returns false.
        /// </summary>
        public bool CheckRequiredClientUIFields()
        {
            string screen = Routine.EqualsIgnoreCase("labels") ? "PrintQueue" : Routine + "_PrintQueue";
            List<string> fields = GlobalContext.Instance.ClientUIComponents?.Where(c => c.Get("screen").EqualsIgnoreCase(screen) && c.Get<bool>("required")).Select(x => x.Get("sourcefield")).ToList();
            if (fields?.Count > 0)
            {
                foreach (string field in fields)
                {
                    // A "lines." prefix means the field must be filled on every line:
                    // "lines.batchno" checks the "batchno" key of each line and fails on the first
                    // blank one. Fields without the prefix are looked up in the head values.
                    if (field.StartsWith("lines."))
                    {
                        foreach (ObservableDictionary<string, object> line in Lines)
                        {
                            string lineField = field.Replace("lines.", "");
                            if (string.IsNullOrWhiteSpace(line.Get(lineField)))
                            {
                                _ = dialogService.DisplayAlert(Text("Error"), Text(lineField) + " " + Text("is required") + " " + Text("on all lines"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(PrintObjectValues?.Get(field)))
                        {
                            _ = dialogService.DisplayAlert(Text("Error"), Text(field) + " " + Text("is required"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Prints the whole queue in one call, using the routine's default layout and printer. If
        /// "ClearQueueOnPrint" is "true", it then clears the queue on the UI thread. The cast hands
        /// the line objects themselves to the print service, not new dictionaries.
        /// </summary>
        public async System.Threading.Tasks.Task Print()
        {
            try
            {
                List<IDictionary<string, object>> products = Lines.Select(x => (IDictionary<string, object>)x).ToList();
                string layout = configService.GetSetting(Routine, "DefaultLayout", true);
                string printer = configService.GetSetting(Routine, "DefaultPrinter", true);
                await printService.FastPrint(products, 1, layout, printer, true, PrintObjectValues);
                if (configService.GetSetting(Routine, "ClearQueueOnPrint") == "true")
                {
                    deviceService.RunOnMainThread(() => { DeleteAll(); });
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // IsBusy is cleared whether printing succeeded or failed, releasing the busy state
                // raised in RunPrint.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Passes the queue, the default layout and printer, and the head values to PrintLabelPage.
        /// The "fromPrintQueuePage" entry carries an empty value, so only its presence carries
        /// information.
        /// </summary>
        public void NavigateToPrintLabelPage()
        {
            try
            {
                List<IDictionary<string, object>> lines = Lines.Select(x => (IDictionary<string, object>)x).ToList();
                string layout = configService.GetSetting(Routine, "DefaultLayout", true);
                string printer = configService.GetSetting(Routine, "DefaultPrinter", true);

                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("products", lines);
                parameters.Add("defaultLayout", layout);
                parameters.Add("defaultPrinter", printer);
                parameters.Add("fromPrintQueuePage", "");
                parameters.Add("printObjectValues", PrintObjectValues);

                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PrintLabelPage", parameters); });
            }
            catch (Exception e)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// IsBusy is raised on the calling thread before More runs on a background task. More's
        /// finally block clears it on the UI thread.
        /// </summary>
        private void RunMore()
        {
            IsBusy = true;
            _ = System.Threading.Tasks.Task.Run(() => { More(); });
        }

        /// <summary>
        /// Opens LabelsInfoPage with the selected line, the Lines collection and the head values.
        /// These are the same object instances this page holds, so changes made to them there are
        /// visible here afterwards.
        /// </summary>
        public void More()
        {
            try
            {
                NavigationParameters parameters = new NavigationParameters();
                parameters.Add("line", SelectedLine);
                parameters.Add("lines", Lines);
                parameters.Add("printObjectValues", PrintObjectValues);

                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("LabelsInfoPage", parameters); });
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Follows the same confirm-then-marshal pattern as RunDeleteAll: the awaited dialog may
        /// resume off the UI thread, so DeleteLine is posted back to it.
        /// </summary>
        private async System.Threading.Tasks.Task RunDeleteLine()
        {
            try
            {
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete line?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))
                {
                    deviceService.RunOnMainThread(() => { DeleteLine(); });
                }
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// After removal, the line above the removed one takes the selection, falling back to the
        /// new first line. For lines A, B, C with B selected, B is removed and A is selected. With
        /// A selected, index -1 becomes 0 and B is selected. Removing the only line leaves index 0
        /// equal to Count, so the selection is cleared.
        /// </summary>
        public void DeleteLine()
        {
            try
            {
                if (SelectedLine != null)
                {
                    int index = Lines.IndexOf(SelectedLine);
                    Lines.RemoveAt(index);
                    index--;
                    if (index < 0)
                    {
                        index = 0;
                    }
                    if (index < Lines.Count)
                    {
                        SelectedLine = Lines[index];
                    }
                    else
                    {
                        SelectedLine = null;
                    }
                    // The shortened queue is handed to the print service only after the selection
                    // has moved.
                    UpdatePrintQueueFile();
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
                else
                {
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                }
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// IsSearching is raised before the search runs on a background task. It is cleared by
        /// CheckSearchResults' finally block on success, or by Search's catch block on failure.
        /// </summary>
        private void RunSearch(ScannerData scannerData, bool scanned)
        {
            IsSearching = true;
            _ = System.Threading.Tasks.Task.Run(() => { return Search(scannerData, scanned); });
        }

        public async System.Threading.Tasks.Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // SearchFromBeginning is true only when the routine setting is exactly "true".
                SearchParameters parameters = new SearchParameters
                {
                    SearchMethod = ProductSearchMethod,
                    SearchText = scannerData.GTIN,
                    Scanned = scanned,
                    SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true",
                    Units = Units
                };
                SearchResult response = await productSearchService.SearchProducts(parameters);
                List<IDictionary<string, object>> searchItems = response.Items;
                // Results are inspected on the UI thread because CheckSearchResults may add a
                // line, change focus or navigate.
                deviceService.RunOnMainThread(() => { CheckSearchResults(searchItems, scannerData, scanned); });
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                deviceService.RunOnMainThread(() => { IsSearching = false; });
            }
        }

        /// <summary>
        /// Picks the outcome by result count. No results shows an alert naming the searched text.
        /// One result is added to the queue directly, together with the scanner data. Two or more
        /// open ProductListPage; OnNavigatingTo handles a returned "selectedProduct", which arrives
        /// without scanner data.
        /// </summary>
        public void CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
        {
            try
            {
                if (searchItems.Count == 0)
                {
                    _ = dialogService.DisplayAlert(Text("Error"), Text("Cannot find product, searching for") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    // Only a typed search gets focus back; after a scan the search field is left
                    // alone.
                    if (!scanned)
                    {
                        SearchFocused = true;
                    }
                }
                else if (searchItems.Count == 1)
                {
                    AddLine(searchItems[0], scannerData);
                }
                else
                {
                    NavigationParameters parameter = new NavigationParameters();
                    parameter.Add("products", searchItems);
                    deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("ProductListPage", parameter); });
                }
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsSearching = false; });
            }
        }

        /// <summary>
        /// Converts the product to a line, applies any scanned batch, date and extra fields, then
        /// appends it and selects it. It then hands the queue to the print service and empties the
        /// search box. scannerData is null when the product comes from OnNavigatingTo, and
        /// SetScannerData then leaves the line unchanged.
        /// </summary>
        public void AddLine(IDictionary<string, object> product, ScannerData scannerData = null)
        {
            ObservableDictionary<string, object> line = product.ToObservable();
            SetScannerData(line, scannerData);
            Lines.Add(line);
            SelectedLine = Lines.Last();
            UpdatePrintQueueFile();
            SearchText = "";
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
            }
        }

        /// <summary>
        /// Copies scanned values onto a new line. Batch and serial are both stored only when both
        /// are non-blank; otherwise the first non-null of Batchno and Serialno goes into "batchno",
        /// so a scan with only Serialno "S1" sets batchno to "S1". ExpiryDate wins over
        /// BestBeforeDate, and Extra entries overwrite any existing key of the same name.
        /// </summary>
        public void SetScannerData(ObservableDictionary<string, object> line, ScannerData scannerData)
        {
            if (scannerData == null)
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(scannerData.Batchno) && !string.IsNullOrWhiteSpace(scannerData.Serialno))
            {
                line["batchno"] = scannerData.Batchno;
                line["serialno"] = scannerData.Serialno;
            }
            else if ((scannerData.Batchno ?? scannerData.Serialno) != null)
            {
                line["batchno"] = scannerData.Batchno ?? scannerData.Serialno;
            }
            DateTime? expiryDate = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
            if (expiryDate != null)
            {
                line["expirydate"] = expiryDate;
            }
            if (scannerData.ProductionDate != null)
            {
                line["productiondate"] = scannerData.ProductionDate;
            }
            if (scannerData.Extra?.Any() == true)
            {
                foreach (KeyValuePair<string, object> field in scannerData.Extra)
                {
                    line[field.Key] = field.Value;
                }
            }
        }

        /// <summary>
        /// The single place where the current Lines collection is handed to the print service. It
        /// is called after every add, delete, clear and scanned change.
        /// </summary>
        public void UpdatePrintQueueFile()
        {
            printService.SetPrintQueue(Lines);
        }

        /// <summary>
        /// Shared by the back button, the Back key and the barcode GoBack command.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Marks lines that carry their own print settings. A positive "copies", or a non-blank
        /// "layout" or "printer", gives "colorcode" one value, and any other line gets the other.
        /// Only called when the queue is reloaded in OnNavigatingTo.
        /// </summary>
        public void SetLineColor(ObservableDictionary<string, object> line)
        {
            if (line == null)
            {
                return;
            }
            if (line.Get<int>("copies") > 0 || !string.IsNullOrWhiteSpace(line.Get("layout")) || !string.IsNullOrWhiteSpace(line.Get("printer")))
            {
                line["colorcode"] = "FF0000";
            }
            else
            {
                line["colorcode"] = "000000";
            }
        }

        /// <summary>
        /// Runs before the page shows. It adopts the session's routine, re-applies config and
        /// translations and adds client UI, then handles one of three mutually exclusive cases.
        /// "open" or "queueCleared" reloads the queue and head values from the print service;
        /// "selectedProduct" appends the chosen product; "selectedComboBoxItem" goes to
        /// ComboBox_ItemSelected. Being async void, it reports errors only through the alert.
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
                if (parameters.ContainsKey("open") || parameters.ContainsKey("queueCleared"))
                {
                    Lines = printService.GetPrintQueueCollection();
                    ObservableDictionary<string, object> headValues = printService.GetPrintObjectValues();
                    // Saved head values are merged key by key into the existing dictionary instead
                    // of replacing it, so the same instance is kept. Keys missing from the saved
                    // set keep their current values.
                    if (headValues?.Count > 0)
                    {
                        foreach (KeyValuePair<string, object> value in headValues)
                        {
                            PrintObjectValues[value.Key] = value.Value;
                        }
                    }
                    if (Lines?.Any() == true)
                    {
                        foreach (ObservableDictionary<string, object> line in Lines)
                        {
                            SetLineColor(line);
                        }
                    }
                }
                else if (parameters.ContainsKey("selectedProduct"))
                {
                    IDictionary<string, object> product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    AddLine(product);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
            catch (Exception exception)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Runs only on a new navigation, so returning from a child page does not add the client UI
        /// a second time. The head and line dictionaries are named by their property names, and the
        /// change callbacks are wired so each set is saved when edited. Failures are ignored and
        /// leave the page without client UI.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    string page = Routine.EqualsIgnoreCase("labels") ? "PrintQueue" : Routine + "_PrintQueue";
                    AddClientUI?.Invoke("PrintObjectValues", "SelectedLine", null, page, HeaderWidth);
                    HeadValuesChanged = ClientUIHeadValuesChanged;
                    LineValuesChanged = ClientUILineValuesChanged;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called when a client UI head field changes; it saves all head values, not just the
        /// changed one.
        /// </summary>
        public void ClientUIHeadValuesChanged()
        {
            try
            {
                printService.SavePrintObjectValues(PrintObjectValues);
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Line edits from client UI save the whole queue, the same way UpdatePrintQueueFile does.
        /// </summary>
        public void ClientUILineValuesChanged()
        {
            try
            {
                printService.SetPrintQueue(Lines);
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Starts from the SetStandardConfig defaults so that settings from a previous routine do
        /// not linger. It then overrides only settings that are present and non-blank. For the
        /// boolean settings, "true" gives true and any other non-blank value gives false.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();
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
            string showMoreButton = configService.GetSetting(Routine, "ShowMoreButton");
            if (!string.IsNullOrWhiteSpace(showMoreButton))
            {
                ShowMoreButton = showMoreButton == "true";
            }
            string showDeleteAllButton = configService.GetSetting(Routine, "ShowDeleteAllButton");
            if (!string.IsNullOrWhiteSpace(showDeleteAllButton))
            {
                ShowDeleteAllButton = showDeleteAllButton == "true";
            }
            string showPrintButton = configService.GetSetting(Routine, "ShowPrintButton");
            if (!string.IsNullOrWhiteSpace(showPrintButton))
            {
                ShowPrintButton = showPrintButton == "true";
            }
            if (configService.GetSetting(Routine, "PrintInQueuePage") == "true" && PrintButtonIcon != "fas-print")
            {
                PrintButtonIcon = "fas-print";
            }
            else if (PrintButtonIcon != "fas-arrow-right")
            {
                PrintButtonIcon = "fas-arrow-right";
            }
            // The widths parse with the invariant culture and only a decimal point allowed. So
            // "33.5" is accepted, while "33,5" or "-10" fail and leave the default width.
            if (double.TryParse(configService.GetSetting(Routine, "ProductnoColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out double productnoColumnWidth))
            {
                ProductnoColumnWidth = Extensions.GetGridLength(productnoColumnWidth);
            }
            if (double.TryParse(configService.GetSetting(Routine, "ProductnameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out double productnameColumnWidth))
            {
                ProductnameColumnWidth = Extensions.GetGridLength(productnameColumnWidth);
            }
            if (double.TryParse(configService.GetSetting(Routine, "PriceColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out double priceColumnWidth))
            {
                PriceColumnWidth = Extensions.GetGridLength(priceColumnWidth);
            }
            if (double.TryParse(configService.GetSetting(Routine, "HeaderWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out double headerWidth))
            {
                HeaderWidth = headerWidth;
            }
            // Read without a blank check, so this always replaces the previous method with
            // whatever GetSetting returns.
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
        }

        /// <summary>
        /// Also switches off Delete line and More until a line is selected. CanPrint is not reset
        /// here and keeps following SelectedLine.
        /// </summary>
        public void SetStandardConfig()
        {
            ShowBackButton = true;
            ShowDeleteLineButton = true;
            ShowMoreButton = true;
            ShowDeleteAllButton = true;
            ShowPrintButton = true;
            Units = true;
            CanDeleteLine = false;
            CanPressMore = false;
            ProductnoColumnWidth = Extensions.GetGridLength(25);
            ProductnameColumnWidth = Extensions.GetGridLength(75);
            PriceColumnWidth = Extensions.GetGridLength(0, true);
            HeaderWidth = 90;
        }

        /// <summary>
        /// Button and column captions pass through Text so they follow the current translation;
        /// both line buttons use the same "LINE" caption.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            PriceColumnHeader = Text("Price");
            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("LINE");
            MoreButtonText = Text("LINE");
            DeleteAllButtonText = Text("ALL");
            PrintButtonText = Text("PRINT");
        }

        /// <summary>
        /// Re-applies the selection after the page appears. A kept selection is assigned again
        /// through Lines so the setter refreshes the button states; otherwise the first line is
        /// selected or the selection cleared. If the kept line is no longer in Lines, IndexOf gives
        /// -1, the indexer throws, and the empty catch leaves the selection unchanged. IsNavigating
        /// is cleared and RunActivation runs even if that block failed.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (SelectedLine != null && Lines?.Count > 0)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        try
                        {
                            SelectedLine = Lines[Lines.IndexOf(SelectedLine)];
                        }
                        catch
                        {
                        }
                    });
                }
                else
                {
                    if (Lines?.Count > 0)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            SelectedLine = Lines[0];
                        });
                    }
                    else
                    {
                        SelectedLine = null;
                    }
                }
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch
            {
            }
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Prints only the selected line; nothing happens without a selection. Either quantity flag
        /// makes FastPrint take the copies from each line's "quantity". Being async void, it
        /// surfaces failures only as an alert.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedLine != null)
                {
                    List<IDictionary<string, object>> products = new List<IDictionary<string, object>>() { SelectedLine.ToObservable() };
                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// A blank layout or printer falls back to the routine defaults. With printLineQuantity,
        /// each product's "copies" is set from its "quantity", so a line with quantity 3 gets
        /// copies 3. The quantity argument is passed on to the print service alongside.
        /// </summary>
        public async System.Threading.Tasks.Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity)
        {
            if (string.IsNullOrWhiteSpace(layout)) layout = configService.GetSetting(Routine, "DefaultLayout", true);
            if (string.IsNullOrWhiteSpace(printer)) printer = configService.GetSetting(Routine, "DefaultPrinter", true);
            if (printLineQuantity)
            {
                foreach (IDictionary<string, object> product in products)
                {
                    product["copies"] = product.Get<int>("quantity");
                }
            }
            await printService.FastPrint(products, quantity, layout, printer, false, PrintObjectValues);
        }

        /// <summary>
        /// Works like RunFastPrint but for every line in the queue; an empty or null queue prints
        /// nothing.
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
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns true when the key was handled here, and false otherwise, including after an
        /// exception. The print shortcut, F9, F1 and Back share LastKeyDown, so any two presses
        /// within 300 ms count once: a press at 0 ms acts, and one at 200 ms is swallowed but still
        /// returns true. The arrow keys are not throttled. The shortcut is tested first, so if it
        /// equals one of the fixed keys the shortcut wins.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                int selectedIndex = 0;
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
                    // Without a selection IndexOf gives -1, so Up does nothing while Down computes
                    // index 0 and selects the first line. Both directions stop at the ends of the
                    // list.
                    selectedIndex = Lines.IndexOf(SelectedLine);
                    if (selectedIndex > 0)
                    {
                        deviceService.RunOnMainThread(() => { SelectedLine = Lines[selectedIndex - 1]; });
                    }
                    return true;
                }
                else if (keyCode == KeyCode.DpadDown)
                {
                    selectedIndex = Lines.IndexOf(SelectedLine);
                    if (selectedIndex + 1 < Lines.Count)
                    {
                        deviceService.RunOnMainThread(() => { SelectedLine = Lines[selectedIndex + 1]; });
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
                        // F1 follows the Print button's availability, which requires a selected
                        // line.
                        if (CanPrint)
                        {
                            RunPrint();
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
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Registers this view model's handlers on the shared key, scanner and barcode command
        /// singletons. Each assignment replaces the previous handler, so the page that activated
        /// last receives the events.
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
            catch
            {
            }
        }

        /// <summary>
        /// Clears every handler Activate set, so keys, scans and barcode commands no longer reach
        /// this view model.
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

        /// <summary>
        /// A scan without a GTIN adds its batch, date or extra data to the selected line. A scan
        /// with a GTIN searches for the product and adds a new line. ValidateScannerData rejects
        /// scans that carry an error or nothing usable before either path runs.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                ValidateScannerData(scannerData);
                if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    AddScannerData(scannerData);
                }
                else
                {
                    RunSearch(scannerData, true);
                }
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// Throws with the scanner's own error first. Otherwise, any GTIN, batch or serial number,
        /// date or extra field makes the scan acceptable. A scan holding only a serial range or
        /// only a serial list gets its own message, and one with nothing at all gets "No data in
        /// input".
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }
            if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
            {
                return;
            }
            if (!string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno))
            {
                return;
            }
            DateTime? expiryDate = scannerData.ExpiryDate ?? scannerData.BestBeforeDate ?? scannerData.ProductionDate;
            if (expiryDate != null)
            {
                return;
            }
            if (scannerData.Extra?.Any() == true)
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
        /// Writes scanned values onto the selected line using the same batch, serial and date rules
        /// as SetScannerData, except that ProductionDate is written under its own key. Without a
        /// selection the scan is dropped without a message.
        /// </summary>
        public void AddScannerData(ScannerData scannerData)
        {
            try
            {
                if (SelectedLine != null)
                {
                    bool changed = false;
                    if (!string.IsNullOrWhiteSpace(scannerData.Batchno) && !string.IsNullOrWhiteSpace(scannerData.Serialno))
                    {
                        SelectedLine["batchno"] = scannerData.Batchno;
                        SelectedLine["serialno"] = scannerData.Serialno;
                        changed = true;
                    }
                    else if ((scannerData.Batchno ?? scannerData.Serialno) != null)
                    {
                        SelectedLine["batchno"] = (scannerData.Batchno ?? scannerData.Serialno);
                        changed = true;
                    }
                    DateTime? expiryDate = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
                    if (expiryDate != null)
                    {
                        SelectedLine["expirydate"] = expiryDate;
                        changed = true;
                    }
                    expiryDate = scannerData.ProductionDate;
                    if (expiryDate != null)
                    {
                        SelectedLine["productiondate"] = scannerData.ProductionDate;
                        changed = true;
                    }
                    if (scannerData.Extra?.Any() == true)
                    {
                        foreach (KeyValuePair<string, object> field in scannerData.Extra)
                        {
                            SelectedLine[field.Key] = field.Value;
                            changed = true;
                        }
                    }
                    // The queue is saved only when a field was written.
                    if (changed)
                    {
                        UpdatePrintQueueFile();
                    }
                }
            }
            catch (Exception exception)
            {
                _ = dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
    }
}
