/*
 * Backs a page where the batch or serial numbers of one order line are scanned, typed, edited,
 * deleted and printed. Navigation hands in the order, its lines and a line index. InitializeLine
 * then picks the line, reads its settings and loads its stored batches into Items, which the list
 * binds to. Scans, search-bar input and hardware keys are wired in Activate and cleared in
 * Deactivate; they flow through OnScanned or AddBatch, which validate the number, check the
 * quantity limit and then add or merge a batch. Each change recomputes the line quantity from
 * Items and rewrites the whole order as JSON through UpdateOrderFile.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Routine and Screen are fixed in the constructor, but OnNavigatingTo may replace Routine with
    /// the session's current routine. Most configService lookups are keyed by Routine, so the
    /// section read depends on when they run.
    /// </summary>
    public class OrderBatchPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        /// <summary>
        /// timeService and printService are kept only here; the other services are also handed to
        /// the base constructor.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IFileService fileService;
        private readonly IPrintService printService;
        private readonly IErrorReportService errorReportService;

        public OrderBatchPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IFileService fileService,
            IPrintService printService,
            IBxRepository bxRepository,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService) : base(
                navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService,
                translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.fileService = fileService;
            this.printService = printService;
            this.errorReportService = errorReportService;

            // Routine selects the config section for every setting read below and the folder
            // UpdateOrderFile writes to.
            Routine = "salesorder";
            Screen = "orderbatch";
        }

        /// <summary>
        /// The whole order as received from navigation. UpdateOrderFile serializes it and adds a
        /// filename key on the first save.
        /// </summary>
        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order
        {
            get => _order;
            set => SetProperty(ref _order, value);
        }

        /// <summary>
        /// The order line being edited, taken from Lines by index. Its batches and quantity keys
        /// are overwritten from Items on every save.
        /// </summary>
        private ObservableDictionary<string, object> _line;
        public ObservableDictionary<string, object> Line
        {
            get => _line;
            set => SetProperty(ref _line, value);
        }

        /// <summary>
        /// The collection received under the lines parameter; UpdateOrderFile stores it back into
        /// Order before writing.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get; set; }
        /// <summary>
        /// Set in GetLineSettings: each string keeps the raw line value so 1 and AllowEmpty can be
        /// told apart, and each bool is true for either of those two values.
        /// </summary>
        public bool UseBatchno { get; set; }
        public string UseBatchnoString { get; set; }
        public bool UseSerialno { get; set; }
        public string UseSerialnoString { get; set; }
        /// <summary>
        /// Built from the line's SerialnoMask and set only when that value is non-blank;
        /// ValidateBatchno rejects any number the pattern does not match.
        /// </summary>
        public Regex Regex { get; set; }

        /// <summary>
        /// Width handed to AddClientUI for the overview header; SetDefaultConfig restores 40 and
        /// the BatchOverviewHeaderWidth setting can replace it.
        /// </summary>
        private double _batchOverviewHeaderWidth = 40;
        public double BatchOverviewHeaderWidth
        {
            get => _batchOverviewHeaderWidth;
            set => SetProperty(ref _batchOverviewHeaderWidth, value);
        }

        private string _productno = "";
        public string Productno
        {
            get => _productno;
            set
            {
                SetProperty(ref _productno, value);
                // Each of the two setters rebuilds ProductInfo from both parts, so after only
                // Productno is set to P100 the text reads P100 - until the name arrives.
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
        /// ApplyConfig turns this on only when both product number and name would be shown,
        /// replacing them with the combined text.
        /// </summary>
        private bool _showProductInfo = false;
        public bool ShowProductInfo
        {
            get => _showProductInfo;
            set => SetProperty(ref _showProductInfo, value);
        }

        private string _searchBarPlaceholder = "";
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

        private bool _searchFocused = false;
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }

        private string _quantityHeader = "";
        public string QuantityHeader
        {
            get => _quantityHeader;
            set => SetProperty(ref _quantityHeader, value);
        }

        /// <summary>
        /// Text of the selected batch's quantity. QuantityUnfocused parses it with the current
        /// culture, so the decimal separator must match the device culture.
        /// </summary>
        private string _quantity = "";
        public string Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
        }

        private string _quantityPlaceholder;
        public string QuantityPlaceholder
        {
            get => _quantityPlaceholder;
            set => SetProperty(ref _quantityPlaceholder, value);
        }

        private bool _showBatchQuantity = true;
        public bool ShowBatchQuantity
        {
            get => _showBatchQuantity;
            set => SetProperty(ref _showBatchQuantity, value);
        }

        private bool _quantityFocused = false;
        public bool QuantityFocused
        {
            get => _quantityFocused;
            set => SetProperty(ref _quantityFocused, value);
        }

        /// <summary>
        /// Follows ShowBatchQuantity whenever ShowBatch runs and is set to false by ClearOverview.
        /// </summary>
        private bool _quantityEnabled = false;
        public bool QuantityEnabled
        {
            get => _quantityEnabled;
            set => SetProperty(ref _quantityEnabled, value);
        }

        private string _totalQuantityHeader = "";
        public string TotalQuantityHeader
        {
            get => _totalQuantityHeader;
            set => SetProperty(ref _totalQuantityHeader, value);
        }

        private string _totalQuantity = "";
        public string TotalQuantity
        {
            get => _totalQuantity;
            set => SetProperty(ref _totalQuantity, value);
        }

        private bool _showTotalQuantity = true;
        public bool ShowTotalQuantity
        {
            get => _showTotalQuantity;
            set => SetProperty(ref _showTotalQuantity, value);
        }

        private string _batchExpiryDateHeader = "";
        public string BatchExpiryDateHeader
        {
            get => _batchExpiryDateHeader;
            set => SetProperty(ref _batchExpiryDateHeader, value);
        }

        private string _batchExpiryDate = "";
        public string BatchExpiryDate
        {
            get => _batchExpiryDate;
            set => SetProperty(ref _batchExpiryDate, value);
        }

        private bool _showBatchExpiryDate = false;
        public bool ShowBatchExpiryDate
        {
            get => _showBatchExpiryDate;
            set => SetProperty(ref _showBatchExpiryDate, value);
        }

        private string _batchLocationHeader = "";
        public string BatchLocationHeader
        {
            get => _batchLocationHeader;
            set => SetProperty(ref _batchLocationHeader, value);
        }

        private string _batchLocation = "";
        public string BatchLocation
        {
            get => _batchLocation;
            set => SetProperty(ref _batchLocation, value);
        }

        private bool _showBatchLocation = false;
        public bool ShowBatchLocation
        {
            get => _showBatchLocation;
            set => SetProperty(ref _showBatchLocation, value);
        }

        /// <summary>
        /// Backing field for CanDeleteLine, which also gates the print-line command.
        /// </summary>
        private bool _canDeleteLine;
        private ObservableDictionary<string, object> _selectedItem;

        /// <summary>
        /// Setting it also enables or disables delete and print through CanDeleteLine; null
        /// disables both.
        /// </summary>
        public ObservableDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set
            {
                SetProperty(ref _selectedItem, value);
                CanDeleteLine = value != null;
            }
        }

        /// <summary>
        /// Batches of the current line as dictionaries with productno, batchno, id and quantity
        /// keys, plus any scanned dates or extra values. InitializeLine assigns a fresh collection
        /// for each line.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// ApplyConfig can replace these column widths, and GetLineSettings sets the location
        /// column, and unless configured the quantity column, to zero for serial lines.
        /// </summary>
        private GridLength _batchnoColumnWidth = Extensions.GetGridLength(70, false);
        public GridLength BatchnoColumnWidth
        {
            get => _batchnoColumnWidth;
            set => SetProperty(ref _batchnoColumnWidth, value);
        }

        private string _batchnoColumnHeader = "";
        public string BatchnoColumnHeader
        {
            get => _batchnoColumnHeader;
            set => SetProperty(ref _batchnoColumnHeader, value);
        }

        private GridLength _locationColumnWidth = Extensions.GetGridLength(0, false);
        public GridLength LocationColumnWidth
        {
            get => _locationColumnWidth;
            set => SetProperty(ref _locationColumnWidth, value);
        }

        private string _locationColumnHeader = "";
        public string LocationColumnHeader
        {
            get => _locationColumnHeader;
            set => SetProperty(ref _locationColumnHeader, value);
        }

        private GridLength _quantityColumnWidth = Extensions.GetGridLength(10, false);
        public GridLength QuantityColumnWidth
        {
            get => _quantityColumnWidth;
            set => SetProperty(ref _quantityColumnWidth, value);
        }

        private string _quantityColumnHeader = "";
        public string QuantityColumnHeader
        {
            get => _quantityColumnHeader;
            set => SetProperty(ref _quantityColumnHeader, value);
        }

        private string _backButtonText = "";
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

        private string _deleteLineButtonText = "";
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

        /// <summary>
        /// Also switches the delete button colour between its active and inactive values.
        /// </summary>
        public bool CanDeleteLine
        {
            get => _canDeleteLine;
            set
            {
                SetProperty(ref _canDeleteLine, value);
                DeleteLineButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }

        /// <summary>
        /// Starts with the inactive value, matching CanDeleteLine's initial false.
        /// </summary>
        private Color _deleteLineButtonColor = Color.FromHex("d2d3d6");
        public Color DeleteLineButtonColor
        {
            get => _deleteLineButtonColor;
            set => SetProperty(ref _deleteLineButtonColor, value);
        }

        private string _printLineButtonText;
        public string PrintLineButtonText
        {
            get => _printLineButtonText;
            set => SetProperty(ref _printLineButtonText, value);
        }

        private bool _showPrintLineButton = true;
        public bool ShowPrintLineButton
        {
            get => _showPrintLineButton;
            set => SetProperty(ref _showPrintLineButton, value);
        }

        private string _confirmButtonText = "";
        public string ConfirmButtonText
        {
            get => _confirmButtonText;
            set => SetProperty(ref _confirmButtonText, value);
        }

        private bool _showConfirmkButton = true;
        public bool ShowConfirmButton
        {
            get => _showConfirmkButton;
            set => SetProperty(ref _showConfirmkButton, value);
        }

        /// <summary>
        /// Each command property builds a new command on every read; the CanExecute of delete and
        /// print reads CanDeleteLine at the moment it is asked.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        public BxCommand DeleteLineCommand => new BxCommand(timeService, async () => await RunDeleteLine(), () => CanDeleteLine);
        public BxCommand AddBatchCommand => new BxCommand(timeService, () => {
            // Typed search text is passed as a GTIN with no batch or serial number, so GetBatchno
            // falls back to it and the text becomes the batch or serial number.
            deviceService.RunOnMainThread(async () => await AddBatch(new ScannerData { GTIN = SearchText}));
        });
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        /// <summary>
        /// A completed value of true makes QuantityUnfocused return focus to the search bar on
        /// hardware-keyboard devices.
        /// </summary>
        public DelegateCommand<bool?> QuantityUnfocusedCommand => new DelegateCommand<bool?>(async completed => await QuantityUnfocused(completed));

        public BxCommand PrintLineCommand => new BxCommand(timeService, PrintLine, () => CanDeleteLine);

        /// <summary>
        /// Confirm does the same as Back: every change has already been written by UpdateOrderFile,
        /// so leaving only navigates.
        /// </summary>
        public BxCommand ConfirmCommand => new BxCommand(timeService, GoBack);

        /// <summary>
        /// Opens the label page for the selected batch with the default layout and printer.
        /// Navigation is posted to the main thread and not awaited, so the catch covers only
        /// building the parameters.
        /// </summary>
        private void PrintLine()
        {
            try
            {
                var printProduct = GetPrintProduct(SelectedItem);
                // Empty arguments make GetLayout and GetPrinter fall back to the batch-specific
                // setting, then the general one.
                var defaultLayout = GetLayout("");
                var defaultPrinter = GetPrinter("");

                var parameters = new NavigationParameters {
                    { "product", printProduct },
                    { "defaultLayout", defaultLayout },
                    { "defaultPrinter", defaultPrinter },
                };

                deviceService.RunOnMainThread(() => {
                    navigationService.NavigateAsync("PrintLabelPage", parameters);
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Builds a new dictionary from the line's entries and overlays the batch's values under
        /// both the batch-prefixed and the plain key, so a layout can read either. Only the new
        /// dictionary is changed, not the line.
        /// </summary>
        public IDictionary<string, object> GetPrintProduct(IDictionary<string, object> item)
        {
            var product = Line.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                
            product["batchno"] = item.Get("batchno", true, true);
            product["batchquantity"] = item.Get<double>("quantity", true, true);
            product["quantity"] = item.Get<double>("quantity", true, true);
            product["batchlocation"] = item.Get("location", true, true);
            product["location"] = item.Get("location", true, true);
            // Expiry keys are written only when the batch has a date, so otherwise any expiry
            // values the line carries stay in the result.
            if (item.Get<DateTime?>("expirydate", true, true).HasValue)
            {
                product["batchexpirydate"] = item.Get<DateTime>("expirydate", true, true);
                product["expirydate"] = item.Get<DateTime>("expirydate", true, true);
            }

            product["batchguid"] = item.Get("id", true, true);

            // The batches list is dropped so the printed product carries only this one batch.
            if (product.ContainsKey("batches")) {
                product.Remove("batches");
            }

            return product;
        }

        /// <summary>
        /// Handles the quantity entry losing focus or completing and does nothing while the entry
        /// still reports focus. Parse failures, such as an empty field, end in the error dialog.
        /// </summary>
        private async Task QuantityUnfocused(bool? completed = null)
        {
            try
            {
                if (QuantityFocused)
                {
                    return;
                }

                // Current culture is used here, unlike the invariant culture used for configured
                // column widths.
                var quantity = double.Parse(Quantity, CultureInfo.CurrentCulture);

                await SetQuantity(quantity);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // The focus change is posted to the main thread with its own catch, because it
                // runs after the outer catch has finished.
                deviceService.RunOnMainThread(() => {
                    try
                    {
                        if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                        {
                            SearchFocused = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        errorReportService.CaptureException(ex);
                    }
                });
            }
        }

        /// <summary>
        /// Applies a quantity typed for SelectedItem. Values are rounded to four decimals, so
        /// 2.00004 becomes 2; an unchanged value returns early. Otherwise HandleExceedQuantity may
        /// refuse it and reset the entry, and on acceptance the batch, the line total and the order
        /// file are updated in that order.
        /// </summary>
        public async Task SetQuantity(double quantity)
        {
            quantity = Math.Round(quantity, 4);
            var batchQuantity = Math.Round(SelectedItem.Get<double>("quantity", true, true), 4);

            if (quantity == SelectedItem.Get<double>("quantity", true, true))
            {
                return;
            }

            // The entry shows the rounded value before the limit check, so a refused value stays
            // visible until HandleExceedQuantity resets it.
            Quantity = quantity.ToString();

            if (await HandleExceedQuantity(quantity, batchQuantity))
            {
                return;
            }

            // The batch is updated first so GetLineQuantity already includes the new value.
            SelectedItem["quantity"] = quantity;
            Line["quantity"] = GetLineQuantity();
            UpdateOrderFile();
        }

        /// <summary>
        /// Returns true when the change must not be applied. increment is the change against the
        /// batch's current quantity, 0 for a new batch. Example: batches summing 8 with one batch
        /// raised from 3 to 5 give increment 2 and a new total 10; with a free quantity of 9 that
        /// is over the limit. Then the change is refused with an error when the first setting value
        /// is false, asked about when WarnExceedQuantity is true, and otherwise accepted.
        /// </summary>
        public async Task<bool> HandleExceedQuantity(double quantity, double batchQuantity)
        {
            var handled = false;

            var (setToFreeQuantity, freeQuantity) = GetExceedQuantitySetting(Line, "freeQuantity");
            var increment = (quantity - batchQuantity);

            if (GetLineQuantity() + increment > freeQuantity)
            {
                var warnExceedQuantity = GetLineSetting(Line, "WarnExceedQuantity").EqualsIgnoreCase("true");
                if (!setToFreeQuantity)
                {
                    var errorMessage = $"{Text("Cannot exceed quantity")} {freeQuantity}";
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), errorMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    handled = true;
                }
                else if (warnExceedQuantity)
                {
                    var question = Text("Quantity exceeded") + ". " + Text("Add anyway?");
                    if (!await dialogService.DisplayAlert(Text("Warning"), question, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false"))
                    {
                        handled = true;
                    }
                }
            }

            if (handled)
            {
                // On refusal the entry is reset to the selected batch's stored quantity, or
                // cleared when nothing is selected; when called from AddBatch this is the
                // previously selected batch.
                Quantity = SelectedItem != null ? Math.Round(SelectedItem.Get<double>("quantity", true, true), 4).ToString() : "";
            }

            return handled;
        }

        /// <summary>
        /// The line total is always recomputed from Items and rounded to four decimals, which
        /// removes floating-point residue such as 0.1 plus 0.2 giving 0.30000000000000004.
        /// </summary>
        public double GetLineQuantity()
        {
            return Math.Round(Items.Sum(x => x.Get<double>("quantity", true, true)), 4);
        }

        /// <summary>
        /// Persists the whole order after each change. The line's total and batches are refreshed
        /// first; the file name is taken from the order or created once as a GUID and stored in the
        /// order, so later saves overwrite the same file. salesOrder, in any case, goes to
        /// SalesOrders, while another routine goes to its name plus s, e.g. purchaseorder to
        /// purchaseorders.
        /// </summary>
        public void UpdateOrderFile()
        {
            if (Line != null)
            {
                DisplayTotalQuantity();
                // Items itself is stored in the line, so the serialized order carries the list as
                // edited on this page.
                Line["batches"] = Items;
                Line.SetEmployeeOnLine();
            }

            string filename;
            if (Order.ContainsKey("filename"))
            {
                filename = Order.Get("filename", true, true);
            }
            else
            {
                Order["filename"] = filename = $"{Guid.NewGuid()}.json";
            }

            // Lines is written back so the order serializes the same line objects that were edited
            // here.
            Order["lines"] = Lines; 

            var folderName = Routine.EqualsIgnoreCase("salesOrder") ? "SalesOrders" : $"{Routine}s";

            if (!fileService.DirectoryExists(folderName))
            {
                fileService.CreateDirectory(folderName);
            }

            string order = JsonConvert.SerializeObject(Order);
            fileService.WriteFile(folderName + "/" + filename, order);
        }

        /// <summary>
        /// Adds a fromBatchPage key to the back-navigation parameters. The navigation is posted to
        /// the main thread and not awaited, so the catch covers only the setup.
        /// </summary>
        public void GoBack()
        {
            try
            {
                var parameters = new NavigationParameters {
                    { "fromBatchPage", "" },
                };

                deviceService.RunOnMainThread(() => {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation first. ConfigureAwait(false) lets the code continue off the UI
        /// thread, so DeleteLine and the error dialog are posted back to the main thread.
        /// </summary>
        private async Task RunDeleteLine()
        {
            try
            {
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete line?"), Text("YES"), Text("NO")).ConfigureAwait(false))
                {
                    deviceService.RunOnMainThread(() => {
                        DeleteLine();
                    });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Removes the selected batch, updates the line total and the order file, then selects the
        /// row above, or the new first row when the first was removed. Example: deleting index 2 of
        /// 5 selects index 1, deleting index 0 of 3 selects the former index 1, and deleting the
        /// only batch leaves nothing selected.
        /// </summary>
        public void DeleteLine()
        {
            try
            {
                if (SelectedItem != null)
                {
                    var removeIndex = Items.IndexOf(SelectedItem);

                    Items.RemoveAt(removeIndex);
                    Line["quantity"] = GetLineQuantity();
                    // The entry fields are emptied before the next batch, if any, is shown.
                    ClearOverview();
                    UpdateOrderFile();

                    if (removeIndex > 0)
                    {
                        removeIndex--;
                    }

                    if (removeIndex < Items.Count)
                    {
                        SelectedItem = Items[removeIndex];
                        ShowBatch(SelectedItem);
                    }
                    else
                    {
                        SelectedItem = null;
                    }
                }
                else
                {
                    deviceService.RunOnMainThread(() => {
                        dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // Focus returns to the search bar on hardware-keyboard devices whether or not the
                // delete succeeded.
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Shared path for typed and scanned input. Order: derive the quantity and number, refuse a
        /// blank number unless serial or batch mode is AllowEmpty, run ValidateBatchno, run the
        /// limit check with the whole new quantity as increment, and only then add. Any exception,
        /// including the blank-number one, shows an error dialog.
        /// </summary>
        public async Task AddBatch(ScannerData scannerData)
        {
            try
            {
                // The quantity comes from GetBatchIncrement with the current line total; no unit
                // or ERP quantity is given.
                var quantity = GetBatchIncrement(scannerData, line: Line, unit: null, lineQuantity: GetLineQuantity(), erpQuantity: null);
                var batchno = GetBatchno(scannerData);

                var allowEmpty = string.Equals(UseSerialnoString, "AllowEmpty", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(UseBatchnoString, "AllowEmpty", StringComparison.OrdinalIgnoreCase);
                if (string.IsNullOrWhiteSpace(batchno) && !allowEmpty)
                {
                    throw new BxException("Empty input not allowed");
                }

                if (!await ValidateBatchno(batchno))
                {
                    return;
                }

                if (await HandleExceedQuantity(quantity, 0d))
                {
                    return;
                }

                AddBatchToItems(scannerData, batchno, quantity);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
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
        /// Takes the first non-null of serial number, batch number and GTIN, preferring serial in
        /// serial mode and batch otherwise. Only null is skipped, so an empty string is returned as
        /// it is; a scan with only a GTIN yields that GTIN, which ValidateBatchno may reject when
        /// it equals the line's gtin.
        /// </summary>
        private string GetBatchno(ScannerData scannerData)
        {
            string batchno;
            if (UseSerialno)
            {
                batchno = scannerData.Serialno ?? scannerData.Batchno ?? scannerData.GTIN;
            }
            else
            {
                batchno = scannerData.Batchno ?? scannerData.Serialno ?? scannerData.GTIN;
            }

            return batchno;
        }

        /// <summary>
        /// Merges into an existing batch with the same number only when SerialnoUnique is not false
        /// and the line is not in serial mode; the quantities are added, e.g. 3 plus 2 gives 5.
        /// Otherwise a new item with a fresh GUID id is appended. Either way the item becomes
        /// selected, is shown with quantity focus requested, and the line total and file are
        /// updated.
        /// </summary>
        public void AddBatchToItems(ScannerData scannerData, string batchno, double quantity)
        {
            var uniqueSerialnosEnabled = configService.GetSetting(Routine, "SerialnoUnique") != "false" && !string.Equals(UseSerialnoString, "AllowEmpty", StringComparison.OrdinalIgnoreCase);
            // Batch numbers are compared as strings with ==, so the match is exact and
            // case-sensitive.
            var existingItem = Items?.FirstOrDefault(i => i.Get("batchno", true, true) == batchno);

            if (uniqueSerialnosEnabled && !UseSerialno && existingItem != null)
            {
                existingItem["quantity"] = existingItem.Get<double>("quantity", true, true) + quantity;
                SelectedItem = existingItem;
            }
            else
            {
                var item = new ObservableDictionary<string, object>()
                {
                    { "productno", Line.Get("productno", true, true) },
                    { "batchno", batchno },
                    { "id", Guid.NewGuid().ToString() },
                    { "quantity", quantity }
                };

                // Scanned dates and extra values are copied onto the new item; an extra key with
                // the same name as a standard key overwrites it.
                item = AddScannerData(item, scannerData);

                Items.Add(item);
                SelectedItem = item;
            }

            Line["quantity"] = GetLineQuantity();
            ShowBatch(SelectedItem, true);
            UpdateOrderFile();
        }

        /// <summary>
        /// Writes only the non-null dates and each extra entry onto the item and returns that same
        /// item; when either argument is null the item is returned unchanged.
        /// </summary>
        public ObservableDictionary<string, object> AddScannerData(ObservableDictionary<string, object> item, ScannerData scannerData)
        {
            if (item != null && scannerData != null)
            {
                if (scannerData.ProductionDate != null)
                {
                    item["productiondate"] = scannerData.ProductionDate;
                }

                if (scannerData.BestBeforeDate != null)
                {
                    item["bestbeforedate"] = scannerData.BestBeforeDate;
                }

                if (scannerData.ExpiryDate != null)
                {
                    item["expirydate"] = scannerData.ExpiryDate;
                }

                if (scannerData.Extra?.Count > 0)
                {
                    foreach (var entry in scannerData.Extra)
                    {
                        item[entry.Key] = entry.Value;
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Returns false after showing a message when the number is unusable. Three checks run in
        /// order: the number must not equal, ignoring case, the line's gtin, any unit gtin, plu,
        /// productno or supplierproductno unless ValidateBatchnoAgainstSearchfields is false; on
        /// lines whose UseSerialno is exactly 1 it must not repeat an existing batch unless
        /// SerialnoUnique is false, with warning letting the user accept it; and it must match the
        /// mask when one is set.
        /// </summary>
        public async Task<bool> ValidateBatchno(string batchno)
        {
            // Duplicate barcode error
            if (!string.IsNullOrWhiteSpace(batchno) && Line != null && configService.GetSetting(Routine, "ValidateBatchnoAgainstSearchfields") != "false")
            {
                var units = Line.GetDictList("units");
                var type = "";
                // The first match decides which field the message names; a number equal to the
                // line's plu but no gtin reports plu.
                if (batchno.EqualsIgnoreCase(Line.Get("gtin", true, true)) || units.Any(u => batchno.EqualsIgnoreCase(u.Get("gtin", true, true))))
                {
                    type = "gtin";
                }
                else if (batchno.EqualsIgnoreCase(Line.Get("plu", true, true)))
                {
                    type = "plu";
                }
                else if (batchno.EqualsIgnoreCase(Line.Get("productno", true, true)))
                {
                    type = "productno";
                }
                else if (batchno.EqualsIgnoreCase(Line.Get("supplierproductno", true, true)))
                {
                    type = "supplierproductno";
                }

                if (!string.IsNullOrWhiteSpace(type))
                {
                    var numberOrSerialno = UseSerialno ? Text("Serialno") : Text("Batchno");
                    var errorMessage = numberOrSerialno + " " + batchno + " " + Text("matches") + " " + Text(type) + " " + Text("and is not valid");
                    await dialogService.DisplayAlert(Text("Error"), errorMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
                    return false;
                }
            }

            var uniqueSerialnos = configService.GetSetting(Routine, "SerialnoUnique");
            // Only the exact value 1 triggers this check, so lines with AllowEmpty serial mode can
            // hold repeated numbers.
            if (UseSerialnoString == "1" && uniqueSerialnos != "false" && Items.Any(b => b.Get("batchno", true, true) == batchno))
            {
                // Duplicate serialno error
                var allow = false;
                if (uniqueSerialnos == "warning")
                {
                    allow = await dialogService.DisplayAlert(Text("Warning"), Text("Serialno") + " " + batchno + " " + Text("is not unique") + ". " + Text("Add anyway?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
                }
                else
                {
                    // The error dialog is posted and not awaited, so false is returned before the
                    // user dismisses it.
                    deviceService.RunOnMainThread(() => {
                        dialogService.DisplayAlert(Text("Error"), Text("Serialno") + " " + batchno + " " + Text("is not unique"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    });
                }

                if (!allow)
                {
                    return false;
                }
            }

            // Custom serialno mask
            if (Regex != null && !Regex.IsMatch(batchno))
            {
                deviceService.RunOnMainThread(() => {
                    dialogService.DisplayAlert(Text("Error"), Text("Serialno") + " " + batchno + " " + Text("is not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Selects the tapped batch and shows its values, requesting quantity focus only on
        /// hardware-keyboard devices.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }

                if (SelectedItem != null)
                {
                    ShowBatch(SelectedItem, CurrentSession.Instance.HardwareKeyboard);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Resets the entry fields and disables the quantity entry; SelectedItem is left for the
        /// caller to change.
        /// </summary>
        public void ClearOverview()
        {
            Quantity = "";
            BatchExpiryDate = "";
            BatchLocation = "";
            QuantityEnabled = false;
        }

        /// <summary>
        /// Copies the batch's quantity, location and expiry into the entry fields and clears the
        /// search text, showing a blank quantity as 1. With focusQuantity, the quantity entry gets
        /// focus when it is visible and FocusQuantity is not false; otherwise a hardware keyboard
        /// moves focus to the search bar.
        /// </summary>
        public void ShowBatch(IDictionary<string, object> batch, bool focusQuantity = false)
        {
            var quantity = batch.Get("quantity", true, true);
            if (!string.IsNullOrWhiteSpace(quantity))
            {
                Quantity = quantity;
            }
            else
            {
                Quantity = "1";
            }

            BatchLocation = batch.Get("location", true, true);
            BatchExpiryDate = batch.Get("expirydate", true, true);
            SearchText = "";
            QuantityEnabled = ShowBatchQuantity;

            // The single & on two bools evaluates both sides and gives the same result as &&.
            if ((ShowBatchQuantity & focusQuantity) && configService.GetSetting(Routine, "FocusQuantity") != "false")
            {
                QuantityFocused = true;
            }
            else if (focusQuantity && CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
            }
        }

        #region OnNavigatingTo(...)

        /// <summary>
        /// Steps run in a fixed order: Routine is taken from the session first so ApplyConfig and
        /// TranslateText read that routine's section; parameters are read after the config so
        /// GetLineSettings inside InitializeLine narrows the defaults ApplyConfig has just set.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // A blank session routine keeps the current Routine.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine))
                {
                    if (!string.Equals(Routine, CurrentSession.Instance.CurrentRoutine, StringComparison.OrdinalIgnoreCase))
                    {
                        Routine = CurrentSession.Instance.CurrentRoutine;
                    }
                }

                ApplyConfig();
                TranslateText();
                CheckOnNavigatingParameters(parameters);
                AddClientUIToPage(parameters);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Only on a new navigation, not on a return, the AddClientUI callback, if set, receives
        /// the binding names Order, Line and SelectedItem and a screen name: OrderBatch for
        /// salesOrder, otherwise the routine plus _OrderBatch. Errors here are only reported,
        /// without a dialog.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var screen = Routine.EqualsIgnoreCase("salesOrder") ? "OrderBatch" : $"{Routine}_OrderBatch";
                    AddClientUI?.Invoke("Order", "Line", "SelectedItem", screen, BatchOverviewHeaderWidth);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Resets the defaults, then applies each non-blank setting. Any value other than the exact
        /// lowercase true, including TRUE, turns a flag off.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var showBatchProductno = configService.GetSetting(Routine, "ShowBatchProductno");
            if (!string.IsNullOrWhiteSpace(showBatchProductno))
            {
                ShowProductno = showBatchProductno == "true";
            }

            var showBatchProductname = configService.GetSetting(Routine, "ShowBatchProductname");
            if (!string.IsNullOrWhiteSpace(showBatchProductname))
            {
                ShowProductname = showBatchProductname == "true";
            }

            // When both name and number remain visible they collapse into the single ProductInfo
            // line and the two separate fields are hidden.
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

            var showBatchQuantity = configService.GetSetting(Routine, "ShowBatchQuantity");
            if (!string.IsNullOrWhiteSpace(showBatchQuantity))
            {
                ShowBatchQuantity = (showBatchQuantity == "true");
            }

            var showBatchTotalQuantity = configService.GetSetting(Routine, "ShowBatchTotalQuantity");
            if (!string.IsNullOrWhiteSpace(showBatchTotalQuantity))
            {
                ShowTotalQuantity = (showBatchTotalQuantity == "true");
            }

            var showBatchLocation = configService.GetSetting(Routine, "ShowBatchLocation");
            if (!string.IsNullOrWhiteSpace(showBatchLocation))
            {
                ShowBatchLocation = showBatchLocation == "true";
            }

            var showBatchExpiryDate = configService.GetSetting(Routine, "ShowBatchExpiryDate");
            if (!string.IsNullOrWhiteSpace(showBatchExpiryDate))
            {
                ShowBatchExpiryDate = showBatchExpiryDate == "true";
            }

            var showBackButton = configService.GetSetting(Routine, "ShowBatchBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showDeleteLineButton = configService.GetSetting(Routine, "ShowBatchDeleteLineButton");
            if (!string.IsNullOrWhiteSpace(showDeleteLineButton))
            {
                ShowDeleteLineButton = showDeleteLineButton == "true";
            }

            var showPrintLineButton = configService.GetSetting(Routine, "ShowBatchPrintLineButton");
            if (!string.IsNullOrWhiteSpace(showPrintLineButton))
            {
                ShowPrintLineButton = showPrintLineButton == "true";
            }

            var showConfirmkButton = configService.GetSetting(Routine, "ShowBatchConfirmButton");
            if (!string.IsNullOrWhiteSpace(showConfirmkButton))
            {
                ShowConfirmButton = showConfirmkButton == "true";
            }

            // Widths parse with the invariant culture and only a decimal point allowed, so 12.5 is
            // accepted while 12,5 or -1 fail and keep the current width.
            if (double.TryParse(configService.GetSetting(Routine, "BatchBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchnoColumnWidth))
            {
                BatchnoColumnWidth = batchnoColumnWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "BatchLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double locationColumnWidth))
            {
                LocationColumnWidth = locationColumnWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "BatchQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double quantityColumnWidth))
            {
                QuantityColumnWidth = quantityColumnWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "BatchOverviewHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchOverviewHeaderWidth))
            {
                BatchOverviewHeaderWidth = batchOverviewHeaderWidth;
            }

            // Line settings run last so serial-mode rules override the flags just read; with no
            // line yet this returns at once.
            GetLineSettings();
        }

        /// <summary>
        /// Restores each flag ApplyConfig can change and the header width; the column widths keep
        /// their last values.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowBatchLocation = false;
            ShowBatchExpiryDate = false;
            ShowBatchQuantity = true;
            ShowTotalQuantity = true;
            ShowBackButton = true;
            ShowDeleteLineButton = true;
            ShowPrintLineButton = true;
            ShowConfirmButton = true;
            BatchOverviewHeaderWidth = 40;
        }

        /// <summary>
        /// Column and search labels start as Serialno here; GetLineSettings switches them to
        /// Batchno when the line is not in serial mode.
        /// </summary>
        public override void TranslateText()
        {
            QuantityHeader = Text("Qty") + ":";
            TotalQuantityHeader = Text("Tot") + ":";
            QuantityPlaceholder = Text("Qty");
            BatchLocationHeader = Text("Loc") + ":";
            BatchExpiryDateHeader = Text("Exp") + ":";

            BatchnoColumnHeader = Text("Serialno");
            SearchBarPlaceholder = Text("Serialno");
            QuantityColumnHeader = Text("Qty");
            LocationColumnHeader = Text("Loc");

            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("DELETE");
            PrintLineButtonText = Text("LINE");
            ConfirmButtonText = Text("CONFIRM");
        }

        /// <summary>
        /// Each key is read only when present, so a navigation without order or lines keeps the
        /// previous values. lines is read before index, which InitializeLine needs.
        /// </summary>
        public void CheckOnNavigatingParameters(NavigationParameters parameters)
        {
            if (parameters != null)
            {
                if (parameters.ContainsKey("order"))
                {
                    var order = parameters.GetValue<ObservableDictionary<string, object>>("order");
                    Order = order;
                }

                if (parameters.ContainsKey("lines"))
                {
                    var lines = parameters.GetValue<ObservableCollection<ObservableDictionary<string, object>>>("lines");
                    Lines = lines;
                }

                if (parameters.ContainsKey("index"))
                {
                    var index = parameters.GetValue<int>("index");
                    InitializeLine(index);
                }

                if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
        }

        /// <summary>
        /// An index at or beyond the number of lines leaves Line and Items as they were; with 3
        /// lines, index 3 does nothing.
        /// </summary>
        public void InitializeLine(int index)
        {
            if (Lines != null && Lines.Count > index)
            {
                Line = Lines[index];
                Productno = Line.Get("productno", true, true);
                Productname = Line.Get("productname", true, true);

                GetLineSettings();

                // A new collection is assigned before loading, so batches of a previously shown
                // line are not mixed in.
                Items = new ObservableCollection<ObservableDictionary<string, object>>();
                GetBatches();

                // The total is computed after Items is rebuilt, so it reflects the loaded batches.
                DisplayTotalQuantity();
            }
        }

        public void DisplayTotalQuantity()
        {
            TotalQuantity = GetLineQuantity().ToString();
        }

        /// <summary>
        /// Each stored batch is added to Items as an observable dictionary; UpdateOrderFile later
        /// stores Items as the line's batches.
        /// </summary>
        public void GetBatches()
        {
            var batches = Line.GetDictList("batches");
            if (batches != null && batches.Any())
            {
                foreach (var batch in batches)
                {
                    Items.Add(batch.ToObservable());
                }
            }
        }

        /// <summary>
        /// Serial mode is on for UseSerialno values 1 or AllowEmpty, matched case-sensitively. It
        /// hides expiry and location, zeroes the location column and hides the batch quantity, and
        /// zeroes the quantity column unless ShowQuantityColumnForSerialnos is true. Flags are only
        /// narrowed here, so ApplyConfig must reset them for a batch line to show them again.
        /// </summary>
        public void GetLineSettings()
        {
            if (Line == null) return;

            UseSerialnoString = Line.Get("UseSerialno", true, true);

            UseSerialno = new[] { "1", "AllowEmpty" }.Contains(UseSerialnoString);

            UseBatchnoString = Line.Get("UseBatchno", true, true);

            UseBatchno = new[] { "1", "AllowEmpty" }.Contains(UseBatchnoString);

            BatchnoColumnHeader = UseSerialno ? Text("Serialno") : Text("Batchno");
            SearchBarPlaceholder = UseSerialno ? Text("Serialno") : Text("Batchno");
            ShowBatchExpiryDate = ShowBatchExpiryDate && !UseSerialno;
            ShowBatchLocation = ShowBatchLocation && !UseSerialno;

            if (UseSerialno)
            {
                LocationColumnWidth = Extensions.GetGridLength(0, true);
                ShowBatchQuantity = false;
                if (configService.GetSetting(Routine, "ShowQuantityColumnForSerialnos") != "true")
                {
                    QuantityColumnWidth = Extensions.GetGridLength(0, true);
                }
            }

            // The line's SerialnoMask becomes the pattern; an invalid pattern throws from the
            // Regex constructor.
            if (!string.IsNullOrWhiteSpace(Line.Get("SerialnoMask", true, true)))
            {
                Regex = new Regex(Line.Get("SerialnoMask", true, true));
            }
        }

        #endregion

        #region OnNavigatedTo(...)

        /// <summary>
        /// A scan handed over by navigation is processed only when it carries a batch or serial
        /// number, and focus setup is queued after it on the main thread. IsNavigating is cleared
        /// and activation runs even after an error.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (parameters?.ContainsKey("scannerData") == true)
                {
                    var scannerData = parameters.GetValue<ScannerData>("scannerData");
                    if (scannerData.Batchno != null || scannerData.Serialno != null)
                    {
                        deviceService.RunOnMainThread(() => OnScanned(scannerData));
                    }
                }

                deviceService.RunOnMainThread(() => InitializeFocus());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Selects the last batch when any exist; otherwise a hardware keyboard puts focus on the
        /// search bar.
        /// </summary>
        public void InitializeFocus()
        {
            try
            {
                if (Items?.Any() == true)
                {
                    SelectedItem = Items.LastOrDefault();
                    ShowBatch(SelectedItem, CurrentSession.Instance.HardwareKeyboard);
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Fallback chain: the given layout, then DefaultBatchLayout, then DefaultLayout; the
        /// result can still be blank.
        /// </summary>
        public string GetLayout(string layout = "")
        {
            if (string.IsNullOrWhiteSpace(layout))
            {
                layout = configService.GetSetting(Routine, "DefaultBatchLayout", true);
            }

            if (string.IsNullOrWhiteSpace(layout))
            {
                layout = configService.GetSetting(Routine, "DefaultLayout", true);
            }

            return layout;
        }

        /// <summary>
        /// Same fallback as GetLayout: the given printer, then DefaultBatchPrinter, then
        /// DefaultPrinter.
        /// </summary>
        public string GetPrinter(string printer = "")
        {
            if (string.IsNullOrWhiteSpace(printer))
            {
                printer = configService.GetSetting(Routine, "DefaultBatchPrinter", true);
            }

            if (string.IsNullOrWhiteSpace(printer))
            {
                printer = configService.GetSetting(Routine, "DefaultPrinter", true);
            }

            return printer;
        }

        /// <summary>
        /// An async void method that is also assigned to BarcodeCommandHandler, so every error is
        /// handled inside it. Nothing is printed when no batch is selected.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedItem != null)
                {
                    var printProduct = GetPrintProduct(SelectedItem);
                    var printProducts = new List<IDictionary<string, object>>() { printProduct };

                    // Either flag makes each label's copies equal to its batch quantity.
                    await FastPrint(printProducts, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Layout and printer are resolved again here, so a blank argument falls back to
        /// configuration. With printLineQuantity, copies is read from batchquantity as an int, e.g.
        /// a batch of 3 gives 3 copies.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity)
        {
            layout = GetLayout(layout);
            printer = GetPrinter(printer);

            if (printLineQuantity)
            {
                foreach (var product in products)
                {
                    product["copies"] = product.Get<int>("batchquantity", true, true);
                }
            }

            await printService.FastPrint(products, quantity, layout, printer);
        }

        /// <summary>
        /// Builds one print product per batch and sends them all in a single FastPrint call;
        /// nothing is printed when Items is empty.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Items?.Count > 0)
                {
                    var printProducts = new List<IDictionary<string, object>>();
                    foreach (var item in Items)
                    {
                        var printProduct = GetPrintProduct(item);
                        printProducts.Add(printProduct);
                    }

                    await FastPrint(printProducts, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Returns true when the key is handled here and false otherwise, including after an
        /// exception. Print, back and config keys are ignored within 300 ms of the last such key
        /// through LastKeyDown; up and down move the selection one row without wrapping.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                var index = 0;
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
                    // With no selection IndexOf gives -1, so up does nothing and down selects the
                    // first row.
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
                else if (keyCode == KeyCode.F1 || keyCode == KeyCode.Back)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack();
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
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }

            return false;
        }

        /// <summary>
        /// Each target is a single delegate slot, so the last activated page receives keys, scans
        /// and barcode commands; Deactivate sets them back to null.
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
        /// Rejects scans that carry only dates, extra values or serial ranges. When a batch or
        /// serial number comes with a GTIN, that GTIN must belong to the line; a scan with only a
        /// GTIN skips this check and is passed to AddBatch on the main thread.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                ValidateScannerData(scannerData);

                if (scannerData.Batchno != null || scannerData.Serialno != null)
                {
                    if (!string.IsNullOrWhiteSpace(scannerData.GTIN) && !ValidateGtin(scannerData))
                    {
                        throw new BxException(Text("Unknown GTIN") + ": " + scannerData.GTIN);
                    }
                }

                deviceService.RunOnMainThread(async () => await AddBatch(scannerData));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Throws unless the scan has no error and at least one of GTIN, batch number or serial
        /// number; the empty branches accept those cases. Checks run in order, so the first
        /// matching kind names the error, e.g. a scan holding both dates reports the best before
        /// date.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
            {
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
            {
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
            {
            }
            else if (scannerData.BestBeforeDate != null)
            {
                throw new BxException("Cannot scan only best before date here");
            }
            else if (scannerData.ProductionDate != null)
            {
                throw new BxException("Cannot scan only production date here");
            }
            else if (scannerData.Extra?.Any() == true)
            {
                throw new BxException("Cannot scan only custom values here");
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
            {
                throw new BxException("Cannot scan only serialno from/to here");
            }
            else if (scannerData.SerialnoList?.Count > 0)
            {
                throw new BxException("Cannot scan only serialno list here");
            }
            else
            {
                throw new BxException("No data in input");
            }
        }

        /// <summary>
        /// True when the scanned GTIN equals, ignoring case, the line's gtin, plu, productno or
        /// supplierproductno, trying them in that order; false when there is no line.
        /// </summary>
        public bool ValidateGtin(ScannerData scannerData)
        {
            var valid = false;
            if (Line != null)
            {
                valid = Line.Get("gtin", true, true).EqualsIgnoreCase(scannerData?.GTIN);
                if (!valid)
                {
                    valid = Line.Get("plu", true, true).EqualsIgnoreCase(scannerData?.GTIN);

                    if (!valid)
                    {
                        valid = Line.Get("productno", true, true).EqualsIgnoreCase(scannerData?.GTIN);

                        if (!valid)
                        {
                            valid = Line.Get("supplierproductno", true, true).EqualsIgnoreCase(scannerData?.GTIN);
                        }
                    }
                }
            }

            return valid;
        }

        #endregion
    }
}
