/*
 * Runs the goods-receipt batch screen for one order line: it turns the line's stored "batches"
 * into editable rows, lets the user add rows by scanning or typing, and edits the quantity,
 * location and expiry date of the selected row, or deletes or prints it. OnNavigatingTo reads the
 * order, its lines and a line index from the navigation parameters. Every change goes through the
 * same path: the line quantity is recomputed as the sum of the row quantities, Items is written
 * back into Line["batches"], and the whole Order is serialized to a JSON file. Activate and
 * Deactivate attach this instance to, and detach it from, the shared key, scanner and
 * barcode-command handlers. Going back reports a changed line quantity, or a scan that matched
 * another line, to the previous page through navigation parameters.
 */
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class GoodsreceiptBatchPageViewModel : BxViewModel, INavigationAware
    {
        /// <summary>
        /// Services kept from the constructor for use in this class; the same instances are also
        /// handed to the base constructor.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IFileService fileService;
        private readonly IPrintService printService;
        private readonly IPrintUnprintedService printUnprintedService;
        /// <summary>
        /// Read from the BatchOverviewHeaderWidth setting, with a default of 40 from
        /// SetDefaultConfig, and passed to AddClientUI when the page is first created.
        /// </summary>
        private double _batchOverviewHeaderWidth;
        public double BatchOverviewHeaderWidth
        {
            get => _batchOverviewHeaderWidth;
            set => SetProperty(ref _batchOverviewHeaderWidth, value);
        }

        /// <summary>
        /// Whole order received through navigation. UpdateOrderFile replaces its "lines" entry with
        /// Lines and serializes it, so any key on it ends up in the saved file.
        /// </summary>
        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order
        {
            get => _order;
            set => SetProperty(ref _order, value);
        }

        /// <summary>
        /// The line being edited, taken from Lines at the navigated index. Its "quantity" is kept
        /// equal to the rounded sum of Items, and its "batches" entry is replaced by Items on every
        /// save.
        /// </summary>
        private ObservableDictionary<string, object> _line;
        public ObservableDictionary<string, object> Line
        {
            get => _line;
            set => SetProperty(ref _line, value);
        }

        /// <summary>
        /// All lines of the order. Line is an element of this collection, so edits made through
        /// Line are already present in Lines when the order is saved.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get; set; }

        /// <summary>
        /// Line quantity captured in InitializeLine. GoBack compares it with the current sum to
        /// decide whether to send quantityChangedInBatchPage.
        /// </summary>
        public double LineQuantityOnEntry { get; set; }

        /// <summary>
        /// These flags are derived in GetLineSettings from the line's "UseBatchno" and
        /// "UseSerialno" text values. The string forms keep the mode names, such as "AllowEmpty",
        /// "ExpiryDate", "LocationOnly" or "Existing", which the booleans cannot hold.
        /// </summary>
        public bool UseBatchno { get; set; }
        public string UseBatchnoString { get; set; }
        public bool UseSerialno { get; set; }
        public string UseSerialnoString { get; set; }
        public bool UseExpiryDate { get; set; }
        public bool LocationOnly { get; set; }

        /// <summary>
        /// Built from the line's SerialnoMask. ValidateBatchno rejects any batchno it does not
        /// match, and Regex.IsMatch accepts a match anywhere in the text, so a mask that must cover
        /// the whole value needs anchors.
        /// </summary>
        public Regex Regex { get; set; }

        /// <summary>
        /// Expiry warnings fire only when this is above 0; the default is 0 and the
        /// WarnExpiryDateDays setting overrides it.
        /// </summary>
        public int WarnExpiryDateDays { get; set; }

        private string _productno = "";
        public string Productno
        {
            get => _productno;
            // Either setter rebuilds ProductInfo from both parts, so "A1" and "Widget" give "A1 -
            // Widget" whichever is set last.
            set 
            { 
                SetProperty(ref _productno, value);
                ProductInfo = $"{Productno} - {Productname}";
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
                ProductInfo = $"{Productno} - {Productname}";
            }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get => _showProductname;
            set => SetProperty(ref _showProductname, value);
        }

        /// <summary>
        /// Combined text that is shown in place of the two separate fields when ApplyConfig finds
        /// both enabled.
        /// </summary>
        private string _productInfo = "";
        public string ProductInfo
        {
            get => _productInfo;
            set => SetProperty(ref _productInfo, value);
        }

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
        /// Text of the selected row's quantity. QuantityUnfocused parses it in the current culture
        /// and applies it through SetQuantity.
        /// </summary>
        private string _quantity = "";
        public string Quantity
        {
            get => _quantity;
            set => SetProperty(ref _quantity, value);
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

        /// <summary>
        /// Shown as summed/receiving, for example "3/10" when the rows add up to 3 of a receiving
        /// quantity of 10.
        /// </summary>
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

        /// <summary>
        /// Expiry date of the selected row in the picker; BatchExpiryDateUnfocused copies it back
        /// into the row.
        /// </summary>
        private DateTime? _batchExpiryDate;
        public DateTime? BatchExpiryDate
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

        private string _datePickerFormat = "yyyy-MM-dd";
        public string DatePickerFormat
        {
            get => _datePickerFormat;
            set => SetProperty(ref _datePickerFormat, value);
        }

        private string _locationHeader = "";
        public string LocationHeader
        {
            get => _locationHeader;
            set => SetProperty(ref _locationHeader, value);
        }

        private string _location = "";
        public string Location
        {
            get => _location;
            set => SetProperty(ref _location, value);
        }

        private bool _locationFocused = false;
        public bool LocationFocused
        {
            get => _locationFocused;
            set => SetProperty(ref _locationFocused, value);
        }

        private bool _locationEnabled = false;
        public bool LocationEnabled
        {
            get => _locationEnabled;
            set => SetProperty(ref _locationEnabled, value);
        }

        private bool _showLocationHeader = false;
        public bool ShowLocationHeader
        {
            get => _showLocationHeader;
            set => SetProperty(ref _showLocationHeader, value);
        }

        private bool _showLocationEntry = false;
        public bool ShowLocationEntry
        {
            get => _showLocationEntry;
            set => SetProperty(ref _showLocationEntry, value);
        }

        private bool _showLocationSelection = false;
        public bool ShowLocationSelection
        {
            get => _showLocationSelection;
            set => SetProperty(ref _showLocationSelection, value);
        }

        /// <summary>
        /// Besides storing the flag, the setter switches the selection icon between its two colors,
        /// so the icon tracks whether the command can run.
        /// </summary>
        private bool _locationSelectionEnabled = false;
        public bool LocationSelectionEnabled
        {
            get => _locationSelectionEnabled;
            set
            {
                SetProperty(ref _locationSelectionEnabled, value);
                LocationSelectionIconColor = Color.FromHex(value ? "1A237E" : "D2D3D6");
            }
        }

        private Color _locationSelectionIconColor = Color.FromHex("D2D3D6");
        public Color LocationSelectionIconColor
        {
            get => _locationSelectionIconColor;
            set => SetProperty(ref _locationSelectionIconColor, value);
        }

        /// <summary>
        /// Setting the selected row also sets CanDeleteLine, which gates both DeleteLineCommand and
        /// PrintLineCommand. Any non-null row enables them, including a zero-quantity placeholder
        /// row.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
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
        /// Batch rows of the current line. Rows made here hold productno, batchno, id, quantity and
        /// location, plus expirydate or other scanned keys when present. On save the collection
        /// itself is stored as Line["batches"].
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// Starting widths: batchno 70, expiry date and location 0, quantity 10. ApplyConfig and
        /// GetLineSettings replace them from settings and from the line's mode.
        /// </summary>
        private GridLength _batchnoColumnWidth = 70.GetGridLength();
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

        private GridLength _expiryDateColumnWidth = 0.GetGridLength();
        public GridLength ExpiryDateColumnWidth
        {
            get => _expiryDateColumnWidth;
            set => SetProperty(ref _expiryDateColumnWidth, value);
        }

        private string _expiryDateColumnHeader = "";
        public string ExpiryDateColumnHeader
        {
            get => _expiryDateColumnHeader;
            set => SetProperty(ref _expiryDateColumnHeader, value);
        }

        private GridLength _locationColumnWidth = 0.GetGridLength();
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

        private GridLength _quantityColumnWidth = 10.GetGridLength();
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
        /// Drives the delete button color as well as the can-execute checks of the delete and print
        /// commands.
        /// </summary>
        private bool _canDeleteLine = false;
        public bool CanDeleteLine
        {
            get => _canDeleteLine;
            set
            {
                SetProperty(ref _canDeleteLine, value);
                DeleteLineButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }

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
        /// Routine starts as "receivelist", but OnNavigatingTo replaces it with the session's
        /// current routine when that one is set and differs. Every setting lookup and the save path
        /// depend on it.
        /// </summary>
        public GoodsreceiptBatchPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IFileService fileService,
            IBxRepository bxRepository,
            IPrintService printService,
            IPrintUnprintedService printUnprintedService,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.fileService = fileService;
            this.printService = printService;
            this.printUnprintedService = printUnprintedService;

            Routine = "receivelist";
            Screen = "goodsreceiptbatch";
        }

        /// <summary>
        /// Each read of a command property builds a new command. The can-execute lambdas read
        /// CanDeleteLine or LocationSelectionEnabled at the moment they are evaluated.
        /// </summary>
        public BxCommand GoBackCommand =>
            new BxCommand(
                timeService,
                () => GoBack());

        public BxCommand DeleteLineCommand =>
            new BxCommand(
                timeService,
                async () => await RunDeleteLine(),
                () => CanDeleteLine);

        /// <summary>
        /// Typed search text is sent as the GTIN of a new ScannerData. With no batchno or serialno
        /// in it, GetBatchno falls back to the GTIN, so the typed text becomes the batchno, or the
        /// location in LocationOnly mode.
        /// </summary>
        public BxCommand AddBatchCommand =>
            new BxCommand(
                timeService,
                () =>
                {
                    deviceService.RunOnMainThread(async () => await AddBatch(new ScannerData { GTIN = SearchText }));
                });

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

        /// <summary>
        /// The flag tells whether editing was completed. Only completed == true lets focus move on
        /// to the next field.
        /// </summary>
        public DelegateCommand<bool?> QuantityUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => await QuantityUnfocused(completed));

        public BxCommand PrintLineCommand =>
                new BxCommand(
                    timeService,
                    () => PrintLine(),
                    () => CanDeleteLine);

        public DelegateCommand BatchExpiryDateUnfocusedCommand => new DelegateCommand(BatchExpiryDateUnfocused);

        /// <summary>
        /// Validates whatever is in the location entry, and allows focus to return to the entry
        /// when validation fails.
        /// </summary>
        public DelegateCommand<bool?> LocationUnfocusedCommand => new DelegateCommand<bool?>((completed) => LocationUnfocused(Location, true, completed));

        /// <summary>
        /// Opens location selection for the line's warehouse. The chosen value comes back under the
        /// same "selectedLocation" key, which CheckOnNavigatingParameters passes to UpdateLocation.
        /// </summary>
        public BxCommand SelectLocationCommand =>
            new BxCommand(
                timeService,
                () => RunSelectLocation("selectedLocation", Line.Get("warehouse", string.Empty), null),
                () => LocationSelectionEnabled);

        public BxCommand ConfirmCommand =>
            new BxCommand(
                timeService,
                () => GoBack());

        /// <summary>
        /// Validates and stores a location for the selected row. A rejected value is replaced by
        /// the row's stored location and nothing is saved. An accepted value goes through
        /// UpdateLocation, which also saves the order file. Being async void, it catches its own
        /// exceptions and shows them as alerts.
        /// </summary>
        public async void LocationUnfocused(string location, bool focusOnError, bool? completed = null)
        {
            try
            {
                // A blank location is rejected only when the routine's ValidateLocation setting is
                // "true"; otherwise a blank value is stored like any other.
                if (string.IsNullOrWhiteSpace(location) && configService.GetSetting(Routine, "ValidateLocation") == "true")
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Location cannot be empty"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    Location = SelectedItem.Get("location", string.Empty);
                    // Focus returns to the entry only when the user completed the edit and the
                    // entry is visible and enabled. AddScannerData passes focusOnError false, so a
                    // scanned location never takes focus.
                    if (focusOnError && ShowLocationEntry && LocationEnabled && completed == true)
                    {
                        LocationFocused = true;
                    }
                    return;
                }

                // An unchanged location skips both validation and saving, and only the focus step
                // below runs.
                if (location != SelectedItem.Get("location", string.Empty))
                {
                    string locationId = null;
                    if (configService.GetSetting(Routine, "ValidateLocation") == "true")
                    {
                        // The lookup uses the line's warehouse and productno. An empty result, or
                        // one with a blank "location", counts as invalid.
                        var locationDict = ValidateLocation(Line.Get("warehouse", string.Empty), location, Line.Get("productno", string.Empty));
                        if (locationDict == null || !locationDict.Any() || string.IsNullOrWhiteSpace(locationDict.Get("location", string.Empty)))
                        {
                            await dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + location + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                            Location = SelectedItem.Get("location", string.Empty);
                            if (focusOnError && ShowLocationEntry && LocationEnabled && completed == true)
                            {
                                LocationFocused = true;
                            }
                            return;
                        }

                        // The value stored is the one returned by the lookup, not the raw text
                        // that was entered.
                        location = locationDict.Get("location", string.Empty);

                        var validateLocationTypeSetting = configService.GetSetting(Routine, "ValidateLocationType");
                        var locationType = locationDict.Get("locationtype", string.Empty);
                        // The type check runs only when ValidateLocationType is "warning" or
                        // "true". Despite its name, runValidateLocationType is true when that
                        // check ran and returned false, which rejects the location.
                        var runValidateLocationType = (validateLocationTypeSetting == "warning" || validateLocationTypeSetting == "true")
                            && !await ValidateLocationType(Line, location, locationType, validateLocationTypeSetting);

                        if (runValidateLocationType)
                        {
                            Location = SelectedItem.Get("location", string.Empty);
                            if (focusOnError && ShowLocationEntry && LocationEnabled && completed == true)
                            {
                                LocationFocused = true;
                            }
                            return;
                        }

                        // A locationId is known only on the validated path. Without validation it
                        // stays null, and UpdateLocation then leaves the row's existing locationid
                        // in place.
                        locationId = locationDict.Get("locationid", string.Empty);
                    }

                    UpdateLocation(location, locationId);
                }

                // On a hardware keyboard a completed edit moves focus on, to the quantity field
                // when it is shown and enabled and to the search bar otherwise.
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                        {
                            if (ShowBatchQuantity && QuantityEnabled)
                            {
                                QuantityFocused = true;
                            }
                            else
                            {
                                SearchFocused = true;
                            }
                        }
                    }
                    catch { }
                });
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Writes the location to the selected row and to the on-screen entry, then saves. Only the
        /// first row (index 0) is mirrored onto the line itself, so with three rows, changing row 1
        /// leaves Line["location"] as it was.
        /// </summary>
        public void UpdateLocation(string location, string locationId = null)
        {
            var index = Items?.IndexOf(SelectedItem);
            SelectedItem["location"] =
            Location = location;
            if (index == 0 && Line != null)
            {
                Line["location"] = location;
            }
            // A blank locationId keeps whatever locationid the row and line already hold.
            if (!string.IsNullOrWhiteSpace(locationId))
            {
                SelectedItem["locationid"] = locationId;
                if (index == 0 && Line != null)
                {
                    Line["locationid"] = locationId;
                }
            }
            UpdateOrderFile();
        }

        private void BatchExpiryDateUnfocused()
        {
            try
            {
                // Nothing happens while navigating, with no row selected, or when the picker holds
                // the date the row already has. In those cases no warning is shown and no save is
                // made.
                if (IsNavigating || SelectedItem == null || SelectedItem.Get<DateTime?>("expiryDate") == BatchExpiryDate)
                    return;

                SelectedItem["expirydate"] = BatchExpiryDate;

                WarnExpiryDate(BatchExpiryDate);

                UpdateOrderFile();
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Builds label data for the selected row, adds the default layout and printer, and opens
        /// PrintLabelPage on the main thread.
        /// </summary>
        private void PrintLine()
        {
            try
            {
                var product = GetPrintProduct(SelectedItem);
                var defaultLayout = GetLayout();
                var defaultPrinter = GetPrinter();

                var parameters = new NavigationParameters
                {
                    { "product", product },
                    { "defaultLayout", defaultLayout },
                    { "defaultPrinter", defaultPrinter }
                };

                deviceService.RunOnMainThread(() =>
                    navigationService.NavigateAsync("PrintLabelPage", parameters));
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies the line's entries into a new dictionary and overlays the row's values, under
        /// both the batch-specific keys and the plain keys. For a line quantity of 10 and a row
        /// quantity of 3, both "quantity" and "batchquantity" are 3. The "batches" list is removed,
        /// so the label data holds only this one row.
        /// </summary>
        public IDictionary<string, object> GetPrintProduct(IDictionary<string, object> item)
        {
            var product = Line.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            product["batchno"] = item.Get("batchno", string.Empty);
            product["batchquantity"] = item.Get<double>("quantity");
            product["quantity"] = item.Get<double>("quantity");
            product["batchlocation"] = item.Get("location", string.Empty);
            product["location"] = item.Get("location", string.Empty);
            product["batchguid"] = item.Get("id", string.Empty);
            // Expiry keys are added only when the row has a date. Otherwise any expiry entries
            // copied from the line stay as they were.
            if (item.Get<DateTime?>("expiryDate") != null)
            {
                product["batchexpirydate"] = item.Get<DateTime>("expiryDate");
                product["expirydate"] = item.Get<DateTime>("expiryDate");
            }
            if (product.ContainsKey("batches"))
            {
                product.Remove("batches");
            }
            return product;
        }

        private async Task QuantityUnfocused(bool? completed = null)
        {
            try
            {
                // Nothing is applied while QuantityFocused is still set; the finally block still
                // queues the focus move.
                if (QuantityFocused)
                    return;

                // Parsing follows the current culture, so "1,5" means 1.5 under a comma-decimal
                // culture. Text that will not parse raises an error that ends up in the alert.
                var quantity = double.Parse(Quantity, CultureInfo.CurrentCulture);
                await SetQuantity(quantity);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => SetFocusAfterQuantityUnfocused(completed));
            }
        }

        /// <summary>
        /// After a completed quantity edit on a hardware keyboard, focus goes to the location entry
        /// when it is shown, enabled and FocusLocation is not "false", and to the search bar
        /// otherwise.
        /// </summary>
        public void SetFocusAfterQuantityUnfocused(bool? completed)
        {
            try
            {
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                {
                    if (ShowLocationEntry && LocationEnabled && (configService.GetSetting(Routine, "FocusLocation") != "false"))
                    {
                        LocationFocused = true;
                    }
                    else
                    {
                        SearchFocused = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Applies a new quantity to the selected row. Values are compared after rounding to 4
        /// decimals, so 2.00004 against a stored 2 is treated as no change. When a check fails, the
        /// entry text goes back to the stored quantity.
        /// </summary>
        public async Task SetQuantity(double quantity)
        {
            quantity = Math.Round(quantity, 4);
            var batchQuantity = Math.Round(SelectedItem.Get<double>("quantity"), 4);
            if (quantity == batchQuantity)
                return;

            // Serial rows may hold at most 1, so entering 2 on a serial line is refused and the
            // old value shown again.
            if (quantity > 1 && UseSerialno)
            {
                var alertMessage = Text("Cannot set quantity on serialnos to more than 1");
                await dialogService.DisplayAlert(Text("Quantity exceeded"), alertMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                Quantity = batchQuantity.ToString();
                return;
            }

            // The text is normalized before the exceed check; HandleExceedQuantity overwrites it
            // again if it rejects the change.
            Quantity = quantity.ToString();
            if (await HandleExceedQuantity(quantity, batchQuantity))
                return;

            // The row is updated first, so the line sum below already includes the new value; then
            // a placeholder row is added if the line can still take more, and the order is saved.
            SelectedItem["quantity"] = quantity;
            Line["quantity"] = GetLineQuantity();

            AddEmptyBatch();

            UpdateOrderFile();

            // The validation page opens only when the row goes from 0 to a quantity, that is, the
            // first time a placeholder row is filled, and only when ShouldRunValidation finds
            // something to check.
            if (ShouldRunValidation(SelectedItem, null) && batchQuantity == 0)
            {
                NavigateToValidationPage(Line, null, "", SelectedItem);
            }
        }

        /// <summary>
        /// Returns true when the proposed change must be dropped. batchQuantity is the row's
        /// current value, so the increment is the difference. For example, rows summing to 8 with a
        /// row going from 2 to 5 give 8 + 3 = 11, which is checked against MaxQuantity.
        /// </summary>
        public async Task<bool> HandleExceedQuantity(double quantity, double batchQuantity)
        {
            // Lines marked "new" in bxstatus are never limited.
            if (Line.Get("bxstatus", string.Empty) == "new")
                return false;

            bool handled = false;
            (bool Restricted, double MaxQuantity) quantityIsRestricted = GetExceedQuantitySetting(Line, "receivingQuantity");
            var lineQuantity = GetLineQuantity();
            var sumIncrement = quantity - batchQuantity;
            if (lineQuantity + sumIncrement > quantityIsRestricted.MaxQuantity)
            {
                var warn = GetLineSetting(Line, "WarnExceedQuantity", true).EqualsIgnoreCase("true");
                // When Restricted is false, exceeding the limit is refused outright with an alert.
                // When it is true, the change goes through, after a YES/NO prompt if
                // WarnExceedQuantity is "true" and silently otherwise.
                if (!quantityIsRestricted.Restricted)
                {
                    var alertMessage = $"{Text("Cannot exceed quantity")} {quantityIsRestricted.MaxQuantity}";
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), alertMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    handled = true;
                }
                else if (warn)
                {
                    var alertMessage = Text("Quantity exceeded") + ". " + Text("Add anyway?");
                    if (!await dialogService.DisplayAlert(Text("Warning"), alertMessage, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false"))
                    {
                        handled = true;
                    }
                }
            }
            if (handled)
            {
                // On rejection the entry shows the row's stored quantity again, or nothing when no
                // row is selected.
                Quantity = SelectedItem != null ? Math.Round(SelectedItem.Get<double>("quantity"), 4).ToString() : "";
            }
            return handled;
        }

        /// <summary>
        /// Sums every row and rounds to 4 decimals, so small floating-point errors such as 0.1 +
        /// 0.2 come out as 0.3.
        /// </summary>
        public double GetLineQuantity()
        {
            return Math.Round(Items.Sum(x => x.Get<double>("quantity")), 4);
        }

        /// <summary>
        /// Keeps one zero-quantity row available for the next entry. This applies only in
        /// AllowEmpty, ExpiryDate and LocationOnly modes, and only while the line is below
        /// MaxQuantity or Restricted is true. With a maximum of 10, a sum of 10 and Restricted
        /// false, no placeholder is added. An existing zero-quantity row prevents a second one.
        /// </summary>
        public void AddEmptyBatch()
        {
            (bool Restricted, double MaxQuantity) quantityIsRestricted = GetExceedQuantitySetting(Line, "receivingQuantity");
            var addEmptyBatch = GetLineQuantity() < quantityIsRestricted.MaxQuantity || quantityIsRestricted.Restricted;
            var useBatchnoSetting = new[] { "AllowEmpty", "ExpiryDate", "LocationOnly" }.ContainsIgnoreCase(UseBatchnoString);

            if (addEmptyBatch && useBatchnoSetting)
            {
                if (!Items.Any(x => x.Get<double>("quantity") == 0))
                {
                    var emptyBatch = CreateBatch("", 0);
                    Items.Add(emptyBatch);
                }
            }
        }

        /// <summary>
        /// Saves the whole order after any change. The line's total and its batches are refreshed
        /// first, then the complete Order, with every line, is written as one JSON file.
        /// </summary>
        public void UpdateOrderFile()
        {
            if (Line != null)
            {
                DisplayTotalQuantity();
                Line["batches"] = Items;
                Line.SetEmployeeOnLine();
            }

            Order["lines"] = Lines;
            var jsonString = JsonConvert.SerializeObject(Order);
            // The receivelist routine saves under "Goodsreceipts". Any other routine uses its name
            // plus "s", so a routine "inventory" with receivelist 123 writes
            // "inventorys/Goodsreceipt_123.json".
            var directoryName = Routine.EqualsIgnoreCase("receivelist") ? "Goodsreceipts" : Routine + "s";
            if (!fileService.DirectoryExists(directoryName)) { fileService.CreateDirectory(directoryName); }
            var fileName = $"{directoryName}/Goodsreceipt_{Order.Get("receivelist", string.Empty)}.json";
            fileService.WriteFile(fileName, jsonString);
        }

        public void GoBack()
        {
            GoBack(null);
        }

        /// <summary>
        /// Leaves the page, but only after the expiry-date check passes. Parameters are sent only
        /// when the quantity changed or a scan has to be handed on; otherwise it is a plain back
        /// navigation.
        /// </summary>
        public void GoBack(ScannerData scannerData)
        {
            try
            {
                if (!ValidateExpiryDates())
                    return;

                // The line color is set from its state before returning, so the previous page
                // shows it updated.
                SetLineColor(Line, "receivingQuantity");

                var quantity = GetLineQuantity();
                if (LineQuantityOnEntry != quantity || scannerData != null)
                {
                    NavigationParameters parameters = new NavigationParameters();
                    if (scannerData != null)
                    {
                        parameters.Add("scannerData", scannerData);
                    }
                    if (LineQuantityOnEntry != quantity)
                    {
                        parameters.Add("quantityChangedInBatchPage", quantity);
                    }
                    deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
                }
                else
                {
                    deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Runs only when expiry dates are required. It stops at the first row without one, names
        /// that row's batchno in an alert and returns false, which keeps GoBack from leaving.
        /// </summary>
        public bool ValidateExpiryDates()
        {
            if (!GetRequireExpiryDateSetting())
                return true;

            foreach (var item in Items)
            {
                if (item.Get<DateTime?>("expiryDate") == null)
                {
                    var alertMessage = Text("Expiry date must be entered on batch") + ": " + item.Get("batchno", string.Empty);
                    dialogService.DisplayAlert(Text("Error"), alertMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A non-blank cfg_RequireExpiryDate on the line overrides the routine setting. Either
        /// value must equal "true", ignoring case.
        /// </summary>
        public bool GetRequireExpiryDateSetting()
        {
            var requireExpiryDateSetting = !string.IsNullOrWhiteSpace(Line.Get("cfg_RequireExpiryDate", string.Empty))
                ? Line.Get("cfg_RequireExpiryDate", string.Empty)
                : configService.GetSetting(Routine, "RequireExpiryDate");
            return requireExpiryDateSetting.EqualsIgnoreCase("true");
        }

        /// <summary>
        /// The confirmation plays no sound. After ConfigureAwait(false) the code may continue off
        /// the UI thread, which is why DeleteLine is sent back through RunOnMainThread.
        /// </summary>
        private async Task RunDeleteLine()
        {
            try
            {
                bool deleteConfirmed = await dialogService.DisplayAlert(Text("Delete?"), Text("Delete line?"), Text("YES"), Text("NO"), false).ConfigureAwait(false);
                if (deleteConfirmed)
                {
                    deviceService.RunOnMainThread(() => DeleteLine());
                    return;
                }
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Removes the selected row, then recomputes, clears the entry fields and saves. The row
        /// above is selected next: deleting index 2 of 4 selects index 1, deleting index 0 of 3
        /// selects the new index 0, and deleting the only row leaves nothing selected.
        /// </summary>
        public void DeleteLine()
        {
            try
            {
                if (SelectedItem != null)
                {
                    var index = Items.IndexOf(SelectedItem);
                    Items.RemoveAt(index);
                    Line["quantity"] = GetLineQuantity();
                    // The fields are cleared before ShowBatch refills them for the new selection,
                    // so they stay empty and disabled when no row is left.
                    ClearOverview();
                    UpdateOrderFile();
                    if (index > 0)
                    {
                        index--;
                    }
                    if (index < Items.Count)
                    {
                        SelectedItem = Items[index];
                        ShowBatch(SelectedItem);
                    }
                    else
                    {
                        SelectedItem = null;
                    }
                }
                else
                {
                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                }
                return;
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                return;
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
        /// Entry point for adding from a scan or typed text. The increment is worked out first;
        /// LocationOnly mode then goes its own way. Otherwise the batchno is resolved and
        /// validated, the increment is checked as a pure addition (a current quantity of 0), and
        /// the row is placed. On a hardware keyboard, focus returns to search afterwards whatever
        /// the result.
        /// </summary>
        public async Task AddBatch(ScannerData scannerData, IDictionary<string, object> unit = null)
        {
            try
            {
                var quantity = GetIncrement(scannerData, unit);

                if (UseBatchnoString.EqualsIgnoreCase("LocationOnly"))
                {
                    await AddLocationOnlyBatch(scannerData, quantity);
                    return;
                }

                var batchno = GetBatchno(scannerData);
                if (!ValidateBatchno(batchno))
                    return;

                if (await HandleExceedQuantity(quantity, 0))
                    return;

                AddBatchToItems(scannerData, batchno, quantity);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
        /// The increment is based on the line's current sum and receivingQuantity, along with any
        /// unit matched from the scanned GTIN.
        /// </summary>
        public double GetIncrement(ScannerData scannerData, IDictionary<string, object> unit)
        {
            return GetBatchIncrement(scannerData, Line, unit, GetLineQuantity(), Line.Get<double>("receivingQuantity"));
        }

        /// <summary>
        /// Decides which row receives the increment, in this order. First, on "Existing" serial
        /// lines, a zero-quantity row with the same batchno. Second, when SerialnoUnique is not
        /// "false", any row with that batchno, so scanning "B1" twice with an increment of 1 gives
        /// one row of 2. Third, the blank placeholder. Last, a new row.
        /// </summary>
        public void AddBatchToItems(ScannerData scannerData, string batchno, double quantity)
        {
            var serialnoUnique = configService.GetSetting(Routine, "SerialnoUnique") != "false";
            var batchWithQuantityZeroAndSameBatchno = Items?.FirstOrDefault(i => i.Get("batchno", string.Empty) == batchno && i.Get<double>("quantity") == 0);
            var emptyBatch = Items.FirstOrDefault(i => i.Get<double>("quantity") == 0 && string.IsNullOrWhiteSpace(i.Get("batchno", string.Empty)));
            var existingBatch = Items?.FirstOrDefault(i => i.Get("batchno", string.Empty) == batchno);

            // For serial lines, ValidateBatchno has already refused a batchno that is on a row
            // with a non-zero quantity, so a serial batchno reaching this point matches only
            // zero-quantity rows.
            if (UseSerialnoString.EqualsIgnoreCase("Existing") && batchWithQuantityZeroAndSameBatchno != null)
            {
                batchWithQuantityZeroAndSameBatchno["quantity"] = batchWithQuantityZeroAndSameBatchno.Get<double>("quantity") + quantity;
                SelectedItem = batchWithQuantityZeroAndSameBatchno;
            }
            else if (!string.IsNullOrWhiteSpace(batchno) && serialnoUnique && existingBatch != null)
            {
                existingBatch["quantity"] = existingBatch.Get<double>("quantity") + quantity;
                SelectedItem = existingBatch;
            }
            else if (!string.IsNullOrWhiteSpace(batchno) && emptyBatch != null)
            {
                IncrementEmptyBatch(emptyBatch, quantity, batchno);
            }
            else
            {
                var batch = CreateBatch(batchno, quantity);
                Items.Add(batch);
                SelectedItem = batch;
            }
            // Scanned dates and extra fields go onto whichever row was chosen. UpdateLine then
            // recomputes, shows and saves.
            SetScannerData(SelectedItem, scannerData);
            UpdateLine(scannerData);
        }

        /// <summary>
        /// Fills a placeholder row. The quantity is assigned rather than added, because a
        /// placeholder holds 0. Blank batchno or location arguments leave those fields untouched.
        /// Since the row is no longer zero, AddEmptyBatch may add a fresh placeholder.
        /// </summary>
        public void IncrementEmptyBatch(ObservableDictionary<string, object> emptyBatch, double quantity, string batchno = "", string location = "")
        {
            var index = Items.IndexOf(emptyBatch);
            if (!string.IsNullOrWhiteSpace(batchno))
            {
                emptyBatch["batchno"] = batchno;
            }
            if (!string.IsNullOrWhiteSpace(location))
            {
                emptyBatch["location"] = location;
            }
            emptyBatch["quantity"] = quantity;
            SelectedItem = Items[index];
            AddEmptyBatch();
        }

        public void SetScannerData(IDictionary<string, object> item, ScannerData scannerData)
        {
            // ExpiryDate wins over BestBeforeDate. Either is stored only when the line uses expiry
            // dates, while the production date and extra fields are copied whatever the mode.
            var expiryDate = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
            if (expiryDate != null && UseExpiryDate)
            {
                item["expirydate"] = expiryDate;
                WarnExpiryDate(expiryDate);
            }
            if (scannerData.ProductionDate != null)
            {
                item["productiondate"] = scannerData.ProductionDate;
            }
            if (scannerData.Extra?.Any() == true)
            {
                foreach (var kvp in scannerData.Extra)
                {
                    // Extra entries overwrite any row key of the same name.
                    item[kvp.Key] = kvp.Value;
                }
            }
        }

        public void UpdateLine(ScannerData scannerData)
        {
            Line["quantity"] = GetLineQuantity();
            ShowBatch(SelectedItem, true);
            UpdateOrderFile();

            // After saving, the validation page may open for the affected row, passing along the
            // scan that added it.
            if (ShouldRunValidation(SelectedItem, scannerData))
            {
                NavigateToValidationPage(Line, scannerData, "", SelectedItem);
            }
        }

        /// <summary>
        /// True when the line and row have values to validate and, when scanner data is given,
        /// ValidateFields returns false for it. Without scanner data, the first test alone decides.
        /// </summary>
        public bool ShouldRunValidation(ObservableDictionary<string, object> batch, ScannerData scannerData)
        {
            var hasValuesToValidate = HasValuesToValidate(Line, batch);
            if (scannerData != null && hasValuesToValidate)
            {
                hasValuesToValidate = !ValidateFields(Line, scannerData, batch);
            }
            return hasValuesToValidate;
        }

        /// <summary>
        /// In LocationOnly mode the scanned or typed text, carried in GTIN, is the location, and
        /// rows are matched by location instead of batchno. Scanned dates and extra fields are not
        /// copied onto the row on this path.
        /// </summary>
        public async Task AddLocationOnlyBatch(ScannerData scannerData, double quantity)
        {
            var location = scannerData.GTIN;
            if (await HandleExceedQuantity(quantity, 0))
                return;

            var emptyBatch = Items.FirstOrDefault(i => i.Get<double>("quantity") == 0 && string.IsNullOrWhiteSpace(i.Get("location", string.Empty)));
            var existingBatch = Items?.FirstOrDefault(i => i.Get("location", string.Empty) == location);

            if (!string.IsNullOrWhiteSpace(location) && existingBatch != null)
            {
                existingBatch["quantity"] = existingBatch.Get<double>("quantity") + quantity;
                SelectedItem = existingBatch;
            }
            else if (!string.IsNullOrWhiteSpace(location) && emptyBatch != null)
            {
                IncrementEmptyBatch(emptyBatch, quantity, "", location);
            }
            else
            {
                var batch = CreateBatch("", quantity, location);
                Items.Add(batch);
                SelectedItem = batch;
            }
            UpdateLine(scannerData);
        }

        /// <summary>
        /// A null location defaults to the line's location, but an empty string is kept as it is.
        /// When the line uses expiry dates, its own expiry date is copied into the new row.
        /// </summary>
        public ObservableDictionary<string, object> CreateBatch(string batchno, double quantity = 1, string location = null)
        {
            if (location == null)
            {
                location = Line.Get("location", string.Empty);
            }
            var newItem = new ObservableDictionary<string, object>
            {
                { "productno", Line.Get("productno", string.Empty) },
                { "batchno", batchno },
                { "id", CreateBatchId() },
                { "quantity", quantity },
                { "location", location }
            };
            if (UseExpiryDate)
            {
                if (Line.Get<DateTime?>("expiryDate") != null)
                {
                    newItem["expirydate"] = Line.Get<DateTime>("expiryDate");
                }
            }
            return newItem;
        }

        /// <summary>
        /// With useTimestampAsBatchId set to "true", the id is the current UTC time formatted to
        /// milliseconds as 17 digits; otherwise it is a new GUID string.
        /// </summary>
        private string CreateBatchId()
        {
            if (configService.GetSetting(Routine, "useTimestampAsBatchId") == "true")
            {
                return timeService.GetCurrentUtcTime().ToString("yyyyMMddHHmmssfff");
            }
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Runs four checks in order and alerts on the first failure. A blank value is refused
        /// unless the mode is AllowEmpty or ExpiryDate. A value equal to one of the line's product
        /// identifiers is refused. A serial already on a non-zero row is refused when
        /// SerialnoUnique is not "false". Finally the value must match the line's mask.
        /// </summary>
        public bool ValidateBatchno(string batchno)
        {
            var allowEmptyBatchno = new[] { "AllowEmpty", "ExpiryDate" }.ContainsIgnoreCase(UseBatchnoString);
            if (string.IsNullOrWhiteSpace(batchno) && !allowEmptyBatchno)
            {
                dialogService.DisplayAlert(Text("Error"), Text("Empty input not allowed"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return false;
            }

            // Checked against the line's gtin, every unit gtin, plu, productno and
            // supplierproductno, ignoring case. This check is skipped when
            // ValidateBatchnoAgainstSearchfields is "false".
            if (!string.IsNullOrWhiteSpace(batchno) && Line != null && configService.GetSetting(Routine, "ValidateBatchnoAgainstSearchfields") != "false")
            {
                var units = Line.GetDictList("units");
                var identifciation = "";
                if (batchno.EqualsIgnoreCase(Line.Get("gtin", string.Empty)) || units.Any(u => batchno.EqualsIgnoreCase(u.Get("gtin", string.Empty))))
                {
                    identifciation = "gtin";
                }
                else if (batchno.EqualsIgnoreCase(Line.Get("plu", string.Empty)))
                {
                    identifciation = "plu";
                }
                else if (batchno.EqualsIgnoreCase(Line.Get("productno", string.Empty)))
                {
                    identifciation = "productno";
                }
                else if (batchno.EqualsIgnoreCase(Line.Get("supplierproductno", string.Empty)))
                {
                    identifciation = "supplierproductno";
                }
                if (!string.IsNullOrWhiteSpace(identifciation))
                {
                    var serialOrBatchlableText = UseSerialno ? Text("Serialno") : Text("Batchno");
                    var errorText = serialOrBatchlableText + " " + batchno + " " + Text("matches") + " " + Text(identifciation) + " " + Text("and is not valid");
                    dialogService.DisplayAlert(Text("Error"), errorText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return false;
                }
            }

            var serialnoUnique = configService.GetSetting(Routine, "SerialnoUnique") != "false";
            if (UseSerialno && serialnoUnique && Items.Any(b => b.Get("batchno", string.Empty) == batchno && b.Get<double>("quantity") != 0))
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Serialno") + " " + batchno + " " + Text("is not unique"), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                return false;
            }

            if (Regex != null && !Regex.IsMatch(batchno))
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Serialno") + " " + batchno + " " + Text("is not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Selects the tapped row and loads it into the entry fields. Focus moves only on a
        /// hardware keyboard.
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
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Empties and disables the entry fields. Turning off LocationSelectionEnabled also greys
        /// the selection icon.
        /// </summary>
        public void ClearOverview()
        {
            Quantity = "";
            Location = "";
            BatchExpiryDate = null;
            QuantityEnabled = false;
            LocationEnabled = false;
            LocationSelectionEnabled = false;
        }

        /// <summary>
        /// Loads a row into the entry fields and enables them according to what is visible.
        /// Quantity is read as text, and blank text shows as "1". With setFocus, focus prefers
        /// quantity, then location, then search; the last two apply only on a hardware keyboard and
        /// when the Focus settings are not "false".
        /// </summary>
        public void ShowBatch(IDictionary<string, object> batch, bool setFocus = false)
        {
            Quantity = string.IsNullOrWhiteSpace(batch.Get("quantity", string.Empty)) ? "1" : batch.Get("quantity", string.Empty);
            Location = batch.Get("location", string.Empty);
            BatchExpiryDate = batch.Get<DateTime?>("expiryDate");
            SearchText = "";
            QuantityEnabled = ShowBatchQuantity;
            LocationEnabled = ShowLocationEntry;
            LocationSelectionEnabled = ShowLocationSelection;

            if (setFocus)
            {
                if (ShowBatchQuantity && configService.GetSetting(Routine, "FocusQuantity") != "false")
                {
                    QuantityFocused = true;
                }
                else if (ShowLocationEntry && CurrentSession.Instance.HardwareKeyboard && configService.GetSetting(Routine, "FocusLocation") != "false")
                {
                    LocationFocused = true;
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// The order of these calls matters on first arrival. Line is still null, so
        /// GetLineSettings inside ApplyConfig returns at once. It runs again from InitializeLine
        /// once the index parameter sets Line, and its headers then replace the ones TranslateText
        /// has just set.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                CheckOnNavigatingParameters(parameters);
                AddClientUIToPage(parameters);
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                // Client UI is added only on a new navigation, not on a return from another page.
                // The data name is "GoodsreceiptBatch" for receivelist, and for example
                // "inventory_GoodsreceiptBatch" for a routine named "inventory".
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var dataName = Routine.EqualsIgnoreCase("receivelist") ? "GoodsreceiptBatch" : Routine + "_GoodsreceiptBatch";
                    AddClientUI?.Invoke("Order", "Line", "SelectedItem", dataName, BatchOverviewHeaderWidth);
                }
            }
            catch { }
        }

        /// <summary>
        /// Resets the defaults, then lets each setting that is present override them. A blank
        /// setting keeps the default, and any non-blank value other than "true" turns the option
        /// off. Width settings are parsed in the invariant culture with only a decimal point
        /// allowed, so "20.5" is accepted while "-5" or "1,000" leave the width unchanged.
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

            // When both the number and the name are on, the two separate fields are hidden and the
            // combined ProductInfo is shown instead.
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
                ShowBatchQuantity = showBatchQuantity == "true";
            }

            var showTotalQuantity = configService.GetSetting(Routine, "ShowBatchTotalQuantity");
            if (!string.IsNullOrWhiteSpace(showTotalQuantity))
            {
                ShowTotalQuantity = showTotalQuantity == "true";
            }

            // Location controls are mutually exclusive. ShowBatchLocation and
            // ShowLocationSelection both "true" gives the selection control; ShowBatchLocation
            // alone gives the free-text entry; without ShowBatchLocation neither is shown.
            var showLocation = configService.GetSetting(Routine, "ShowBatchLocation") == "true";
            var showLocationSelection = configService.GetSetting(Routine, "ShowLocationSelection") == "true";
            ShowLocationSelection = showLocation && showLocationSelection;
            ShowLocationEntry = showLocation && !showLocationSelection;
            ShowLocationHeader = ShowLocationSelection || ShowLocationEntry;
            // A visible location column starts at 20, and BatchLocationColumnWidth below can still
            // replace that.
            if (ShowLocationHeader)
            {
                LocationColumnWidth = 20.GetGridLength();
            }

            var showBatchExpiryDate = configService.GetSetting(Routine, "ShowBatchExpiryDate");
            if (!string.IsNullOrWhiteSpace(showBatchExpiryDate))
            {
                ShowBatchExpiryDate = showBatchExpiryDate == "true";
            }

            var showBatchBackButton = configService.GetSetting(Routine, "ShowBatchBackButton");
            if (!string.IsNullOrWhiteSpace(showBatchBackButton))
            {
                ShowBackButton = showBatchBackButton == "true";
            }

            var showBatchDeleteLineButton = configService.GetSetting(Routine, "ShowBatchDeleteLineButton");
            if (!string.IsNullOrWhiteSpace(showBatchDeleteLineButton))
            {
                ShowDeleteLineButton = showBatchDeleteLineButton == "true";
            }

            var showBatchPrintLineButton = configService.GetSetting(Routine, "ShowBatchPrintLineButton");
            if (!string.IsNullOrWhiteSpace(showBatchPrintLineButton))
            {
                ShowPrintLineButton = showBatchPrintLineButton == "true";
            }

            var showBatchConfirmButton = configService.GetSetting(Routine, "ShowBatchConfirmButton");
            if (!string.IsNullOrWhiteSpace(showBatchConfirmButton))
            {
                ShowConfirmButton = showBatchConfirmButton == "true";
            }

            var datePickerFormat = configService.GetSetting("system", "DatePickerFormat", true);
            if (!string.IsNullOrWhiteSpace(datePickerFormat))
            {
                DatePickerFormat = datePickerFormat;
            }

            if (double.TryParse(configService.GetSetting(Routine, "BatchBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchnoColumnWidth))
            {
                BatchnoColumnWidth = batchnoColumnWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "BatchExpiryDateColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double expiryDateColumnWidth))
            {
                ExpiryDateColumnWidth = expiryDateColumnWidth.GetGridLength();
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

            if (int.TryParse(configService.GetSetting(Routine, "WarnExpiryDateDays"), out int warnExpiryDateDays))
            {
                WarnExpiryDateDays = warnExpiryDateDays;
            }

            GetLineSettings();
        }

        /// <summary>
        /// Only the values listed here are reset. Location visibility is recomputed in ApplyConfig,
        /// and column widths keep whatever was set before unless a setting replaces them.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowBatchExpiryDate = false;
            ShowBatchQuantity = true;
            ShowTotalQuantity = true;
            ShowBackButton = true;
            ShowDeleteLineButton = true;
            ShowPrintLineButton = true;
            ShowConfirmButton = true;
            BatchOverviewHeaderWidth = 40;
            DatePickerFormat = "yyyy-MM-dd";
            WarnExpiryDateDays = 0;
        }

        /// <summary>
        /// The column header and placeholder set to "Serialno" here are replaced by GetLineSettings
        /// whenever it runs afterwards with a line.
        /// </summary>
        public override void TranslateText()
        {
            QuantityHeader = Text("Qty") + ":";
            TotalQuantityHeader = Text("Tot") + ":";
            LocationHeader = Text("Loc") + ":";
            BatchExpiryDateHeader = Text("Exp") + ":";
            BatchnoColumnHeader = Text("Serialno");
            ExpiryDateColumnHeader = Text("Exp");
            SearchBarPlaceholder = Text("Serialno");
            QuantityColumnHeader = Text("Qty");
            LocationColumnHeader = Text("Loc");
            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("DELETE");
            PrintLineButtonText = Text("LINE");
            ConfirmButtonText = Text("CONFIRM");
        }

        /// <summary>
        /// Keys are handled in this order: order and lines come before index, because
        /// InitializeLine reads Lines. A "selectedLocation" result coming back from location
        /// selection is applied to the selected row, reading its id from the "locationId" key.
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
                if (parameters.ContainsKey("selectedLocation"))
                {
                    var result = parameters.GetValue<IDictionary<string, object>>("selectedLocation");
                    UpdateLocation(result.Get("location", string.Empty), result.Get("locationId", string.Empty));
                }
                if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
        }

        /// <summary>
        /// An index at or past the end of Lines leaves everything unchanged. Otherwise the line,
        /// its settings and a freshly filled Items collection replace the previous state.
        /// </summary>
        public void InitializeLine(int index)
        {
            if (Lines != null && Lines.Count > index)
            {
                Line = Lines[index];
                LineQuantityOnEntry = Line.Get<double>("quantity");
                Productno = Line.Get("productno", string.Empty);
                Productname = Line.Get("productname", string.Empty);
                GetLineSettings();
                Items = new ObservableCollection<ObservableDictionary<string, object>>();
                GetBatches();
                DisplayTotalQuantity();
            }
        }

        /// <summary>
        /// Shown as summed/receiving, for example "3/10".
        /// </summary>
        public void DisplayTotalQuantity()
        {
            var quantity = GetLineQuantity();
            var receivingQuantity = Line.Get<double>("receivingQuantity");
            TotalQuantity = $"{quantity}/{receivingQuantity}";
        }

        /// <summary>
        /// Turns each stored batch into an observable row, then adds a placeholder if the mode and
        /// quantity allow one. The placeholder is appended after the stored rows.
        /// </summary>
        public void GetBatches()
        {
            var batches = Line.GetDictList("batches");
            if (batches?.Count > 0)
            {
                foreach (var item in batches)
                {
                    Items.Add(item.ToObservable());
                }
            }
            AddEmptyBatch();
        }

        /// <summary>
        /// Derives the mode flags from the line. UseSerialno covers "1" and "Existing"; UseBatchno
        /// covers "1", "AllowEmpty", "ExpiryDate" and "LocationOnly". Column widths, headers and
        /// field visibility are then adjusted to suit.
        /// </summary>
        public void GetLineSettings()
        {
            if (Line == null)
                return;

            UseSerialnoString = Line.Get("UseSerialno", string.Empty);
            UseSerialno = new[] { "1", "Existing" }.ContainsIgnoreCase(UseSerialnoString);

            UseBatchnoString = Line.Get("UseBatchno", string.Empty);
            UseBatchno = new[] { "1", "AllowEmpty", "ExpiryDate", "LocationOnly" }.ContainsIgnoreCase(UseBatchnoString);
            LocationOnly = UseBatchnoString.EqualsIgnoreCase("LocationOnly");

            // Since && binds tighter than ||, expiry dates apply in ExpiryDate mode, in batch mode
            // "1" unless the line's UseExpiryDate is "0", or on serial lines whose UseExpiryDate
            // is "1".
            UseExpiryDate = UseBatchnoString.EqualsIgnoreCase("ExpiryDate")
                || UseBatchnoString == "1" && Line.Get("UseExpiryDate", string.Empty) != "0"
                || UseSerialno && Line.Get("UseExpiryDate", string.Empty) == "1";

            BatchnoColumnHeader = UseBatchno ? Text("Batchno") : Text("Serialno");
            SearchBarPlaceholder = UseBatchno ? (LocationOnly ? Text("Loc") : Text("Batchno")) : Text("Serialno");
            // ExpiryDate mode always shows the expiry field. Other modes show it only when the
            // setting enabled it and the line uses expiry dates.
            ShowBatchExpiryDate = UseBatchnoString.EqualsIgnoreCase("ExpiryDate") || (ShowBatchExpiryDate && UseExpiryDate);

            // Lines using neither batches nor "Existing" serials lose the quantity column and
            // quantity field. LocationOnly lines lose the batchno column and are given a location
            // entry and column when none was configured.
            if (!UseBatchno && !UseSerialnoString.EqualsIgnoreCase("Existing"))
            {
                QuantityColumnWidth = 0.GetGridLength(true);
                ShowBatchQuantity = false;
            }
            else if (LocationOnly)
            {
                BatchnoColumnWidth = 0.GetGridLength(true);
                if (!ShowLocationEntry && !ShowLocationSelection)
                {
                    ShowLocationEntry = ShowLocationHeader = true;
                }
                if (LocationColumnWidth.Value == 0)
                {
                    LocationColumnWidth = 20.GetGridLength();
                }
            }
            if (!ShowBatchExpiryDate && ExpiryDateColumnWidth.Value != 0)
            {
                ExpiryDateColumnWidth = 0.GetGridLength(true);
            }
            if (Line.ContainsKeyIgnoreCase("SerialnoMask") && !string.IsNullOrWhiteSpace(Line.Get("SerialnoMask", string.Empty)))
            {
                Regex = new Regex(Line.Get("SerialnoMask", string.Empty));
            }
        }

        /// <summary>
        /// Handles a scan handed over by the previous page. It is processed as a scan with
        /// scannedHere false, so the duplicate-barcode check is skipped. IsNavigating is cleared
        /// outside the try block, so it happens even when handling the scan fails.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (parameters?.ContainsKey("scannerData") == true)
                {
                    var scannerData = parameters.GetValue<ScannerData>("scannerData");
                    var hasBatchNo = !string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) && !string.IsNullOrWhiteSpace(scannerData.SerialnoTo);
                    // The expression reduces to: Batchno or Serialno is non-null, or SerialnoList
                    // has entries. A scan holding only a GTIN is not replayed.
                    var serialnoProvidet = (scannerData.Batchno == null && scannerData.Serialno == null && scannerData.SerialnoList?.Count > 0) || (scannerData.Batchno != null || scannerData.Serialno != null);
                    if (serialnoProvidet || hasBatchNo)
                    {
                        deviceService.RunOnMainThread(() => OnScanned(scannerData, false));
                    }
                }
                deviceService.RunOnMainThread(() => InitializeFocus());
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Selects the last row, which is the placeholder whenever GetBatches appended one. With no
        /// rows and a hardware keyboard, focus goes to the search bar.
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
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// An explicit layout wins; a blank one falls back to DefaultBatchLayout and then to
        /// DefaultLayout. The printer lookup below follows the same fallback chain.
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
        /// Prints only the selected row. It is used by the print shortcut key and the barcode
        /// PrintLine command, and the line-quantity and ERP-quantity options are merged into one
        /// flag.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedItem != null)
                {
                    var items = new List<IDictionary<string, object>> { SelectedItem };
                    await FastPrint(items, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Builds label data for each row. With printLineQuantity, "copies" is set from the row
        /// quantity. Each source row's "bxprinted" count grows by its copies when above 0, and by
        /// quantity otherwise: a row of 3 printed with line quantity adds 3, a default print adds
        /// 1. The count is not saved here, only by the next UpdateOrderFile.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity)
        {
            layout = GetLayout(layout);

            printer = GetPrinter(printer);

            var printBatches = new List<IDictionary<string, object>>();
            foreach (var product in products)
            {
                var item = GetPrintProduct(product);
                if (printLineQuantity)
                {
                    item["copies"] = item.Get<int>("batchquantity");
                }
                printBatches.Add(item);
                var itemQuantity = item.Get<int>("copies") > 0 ? item.Get<int>("copies") : quantity;
                product["bxprinted"] = product.Get<int>("bxprinted") + itemQuantity;
            }

            await printService.FastPrint(printBatches, quantity, layout, printer);
        }

        /// <summary>
        /// Prints every row in Items, including a zero-quantity placeholder if one is present.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Items?.Count > 0)
                {
                    var items = Items.Select(i => (IDictionary<string, object>)i).ToList();
                    await FastPrint(items, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Hands every line of the order to the unprinted-label service. Blank layout and printer
        /// fall back only to the generic DefaultLayout and DefaultPrinter, not the batch-specific
        /// ones.
        /// </summary>
        public async void RunPrintUnprinted(int quantity = 1, string layout = "", string printer = "")
        {
            try
            {
                if (Lines == null || !Lines.Any())
                    return;

                if (string.IsNullOrWhiteSpace(layout))
                {
                    layout = configService.GetSetting(Routine, "DefaultLayout", true);
                }
                if (string.IsNullOrWhiteSpace(printer))
                {
                    printer = configService.GetSetting(Routine, "DefaultPrinter", true);
                }

                var lines = Lines.Select(l => (IDictionary<string, object>)l).ToList();
                await printUnprintedService.PrintUnprinted(lines, quantity, layout, printer);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns true when the key was consumed and false otherwise, including after an
        /// exception. Print, back and config keys ignore repeats within 300 ms of the last accepted
        /// key; a second press after 150 ms is dropped but still reported as handled.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index;
            try
            {
                index = 0;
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
                    // Up and down move the selection through ItemTapped, which loads the row and
                    // may move focus. At either end of the list nothing changes, but the key is
                    // still consumed.
                    index = Items.IndexOf(SelectedItem);
                    if (index > 0)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            ItemTapped(Items[index - 1]);
                        });
                    }
                    return true;
                }
                else if (keyCode == KeyCode.DpadDown)
                {
                    index = Items.IndexOf(SelectedItem);
                    if (Items.Count > index + 1)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            ItemTapped(Items[index + 1]);
                        });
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
            catch { }
            return false;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode-command handlers at this instance. Deactivate
        /// sets them to null, after which scans and keys no longer reach this page.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.PrintLine = RunFastPrint;
                BarcodeCommandHandler.Instance.PrintAll = RunFastPrintAll;
                BarcodeCommandHandler.Instance.PrintUnprinted = RunPrintUnprinted;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }

        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.PrintLine = null;
                BarcodeCommandHandler.Instance.PrintAll = null;
                BarcodeCommandHandler.Instance.PrintUnprinted = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        /// <summary>
        /// Scans arriving from the scanner service count as made on this page, so the
        /// duplicate-barcode check can apply.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            OnScanned(scannerData, true);
        }

        /// <summary>
        /// Processes a scan in stages. Invalid or empty data raises an exception that ends up in
        /// the alert. A GTIN carrying batch data must belong to this line. Optional scan validation
        /// runs next. Then, in order, a serial range, a serial list, data for the selected row
        /// alone, or a new batch. IsBusy is reset by the finally blocks of the range and list
        /// methods.
        /// </summary>
        public async void OnScanned(ScannerData scannerData, bool scannedHere)
        {
            try
            {
                scannerData = MatchTryFields(scannerData);

                ValidateScannerData(scannerData, scannedHere);

                IDictionary<string, object> unit = null;
                if (!string.IsNullOrWhiteSpace(scannerData.GTIN) && HasBatchData(scannerData))
                {
                    var (success, u) = ValidateGTIN(scannerData);
                    unit = u;
                    // A GTIN that fails here has already been handled by ValidateGTIN, which goes
                    // back with the scan when another line matches and alerts otherwise.
                    if (!success)
                        return;
                }

                if (GetLineSetting(Line, "ValidateScan", true).EqualsIgnoreCase("true"))
                {
                    IsBusy = true;
                    if (!await ValidateScan(scannerData, Line))
                        return;
                }

                if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) && !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
                {
                    IsBusy = true;
                    await AddSerialnoRange(scannerData.SerialnoFrom, scannerData.SerialnoTo, scannerData.SerialnoPrefix);
                    return;
                }

                if (scannerData.SerialnoList?.Count > 0)
                {
                    IsBusy = true;
                    await AddSerialnoList(scannerData.SerialnoList);
                    return;
                }

                // GetBatchno falls back to the GTIN, so this branch is taken only when the first
                // non-null of those fields is blank or all are null. An example is a scan holding
                // only dates or extra fields, which then go onto the selected row.
                if (string.IsNullOrWhiteSpace(GetBatchno(scannerData)))
                {
                    deviceService.RunOnMainThread(() => AddScannerData(scannerData));
                    return;
                }

                deviceService.RunOnMainThread(async () => await AddBatch(scannerData, unit));

            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Serial lines prefer Serialno and batch lines prefer Batchno, each falling back to the
        /// other and then to the GTIN. A scan with Batchno "L7" and Serialno "S9" gives "S9" on a
        /// serial line and "L7" on a batch line.
        /// </summary>
        private string GetBatchno(ScannerData scannerData)
        {
            return UseSerialno
                ? scannerData.Serialno ?? scannerData.Batchno ?? scannerData.GTIN
                : scannerData.Batchno ?? scannerData.Serialno ?? scannerData.GTIN;
        }

        /// <summary>
        /// Throws on a scanner error, and on a duplicate barcode when the check applies. Otherwise
        /// it accepts the scan as soon as any one of the listed fields carries data, and throws "No
        /// data in input" only when all are empty.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData, bool scannedHere)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new PelleRix.Exceptions.BxException(scannerData.Error);
            }

            if (scannedHere && configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                ValidateBarcodeId(scannerData.BarcodeId);
            }

            if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
                return;

            if (!string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno))
                return;

            if ((scannerData.ExpiryDate ?? scannerData.BestBeforeDate ?? scannerData.ProductionDate) != null)
                return;

            if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) && !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
                return;

            if (scannerData.SerialnoList?.Count > 0)
                return;

            if (scannerData.Extra?.Count > 0)
                return;

            throw new PelleRix.Exceptions.BxException("No data in input");
        }

        /// <summary>
        /// Matches the scanned GTIN against this line, trying unit gtins, then gtin, plu, productno
        /// and supplierproductno, ignoring case. The unit is returned only for a unit match. Any
        /// failure returns false, after going back with the scan when another order line matches,
        /// or after an alert otherwise.
        /// </summary>
        public (bool success, IDictionary<string, object> unit) ValidateGTIN(ScannerData scannerData)
        {
            var success = false;
            IDictionary<string, object> unit = null;
            if (Line != null)
            {
                unit = Line.GetDictList("units").FirstOrDefault(u => u.Get("gtin", string.Empty).EqualsIgnoreCase(scannerData.GTIN));
                success = unit != null;
                if (!success)
                {
                    success = Line.Get("gtin", string.Empty).EqualsIgnoreCase(scannerData?.GTIN);
                    if (!success)
                    {
                        success = Line.Get("plu", string.Empty).EqualsIgnoreCase(scannerData?.GTIN);
                        if (!success)
                        {
                            success = Line.Get("productno", string.Empty).EqualsIgnoreCase(scannerData?.GTIN);
                            if (!success)
                            {
                                success = Line.Get("supplierproductno", string.Empty).EqualsIgnoreCase(scannerData?.GTIN);
                            }
                        }
                    }
                }
            }
            if (success)
            {
                return (true, unit);
            }
            else if (SearchLines(scannerData)?.Count > 0)
            {
                GoBack(scannerData);
            }
            else
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("Unknown GTIN") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            return (false, unit);
        }

        /// <summary>
        /// Tries the same fields in the same order across every line, and the first field that
        /// yields any match decides the result. When one line matches by unit gtin and another by
        /// plu, only the first is returned.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchLines(ScannerData scannerData)
        {
            var lines = new List<ObservableDictionary<string, object>>();
            if (Lines != null)
            {
                lines = Lines.Where(l => l.GetDictList("units").Any(u => u.Get("gtin", string.Empty).EqualsIgnoreCase(scannerData?.GTIN))).ToList();
                if (lines.Count == 0)
                {
                    lines = Lines.Where(l => l.Get("gtin", string.Empty).EqualsIgnoreCase(scannerData?.GTIN)).ToList();
                    if (lines.Count == 0)
                    {
                        lines = Lines.Where(l => l.Get("plu", string.Empty).EqualsIgnoreCase(scannerData?.GTIN)).ToList();
                        if (lines.Count == 0)
                        {
                            lines = Lines.Where(l => l.Get("productno", string.Empty).EqualsIgnoreCase(scannerData?.GTIN)).ToList();
                            if (lines.Count == 0)
                            {
                                lines = Lines.Where(l => l.Get("supplierproductno", string.Empty).EqualsIgnoreCase(scannerData?.GTIN)).ToList();
                            }
                        }
                    }
                }
            }
            return lines;
        }

        /// <summary>
        /// Applies a scan with no batchno to the selected row. Extra entries keyed "location", in
        /// any case, go through LocationUnfocused so they are validated and saved, without taking
        /// focus. Other extra entries are copied onto the row as they are.
        /// </summary>
        public void AddScannerData(ScannerData scannerData)
        {
            try
            {
                if (SelectedItem == null)
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No batch selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                var expiryDate = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
                if (expiryDate != null && UseExpiryDate)
                {
                    SelectedItem["expirydate"] = expiryDate;
                    WarnExpiryDate(expiryDate);
                }
                if (scannerData.ProductionDate != null)
                {
                    SelectedItem["productiondate"] = scannerData.ProductionDate;
                }

                foreach (var kvp in scannerData.Extra)
                {
                    if (kvp.Key.EqualsIgnoreCase("location"))
                    {
                        LocationUnfocused(kvp.Value.ToString(), false);
                    }
                    else
                    {
                        SelectedItem[kvp.Key] = kvp.Value;
                    }
                }

                ShowBatch(SelectedItem);
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }


        /// <summary>
        /// Builds one serial row per number in the inclusive range, each prefixed as given: from
        /// "5" to "7" with prefix "SN" gives SN5, SN6 and SN7. Leading zeros are lost in parsing,
        /// so "007" becomes "SN7". If "to" is below "from", the loop never runs and nothing is
        /// added.
        /// </summary>
        public async Task AddSerialnoRange(string serialnoFrom, string serialnoTo, string serialnoPrefix)
        {
            try
            {
                var from = int.Parse(serialnoFrom);
                var to = int.Parse(serialnoTo);
                var number = to - from;

                var items = new List<ObservableDictionary<string, object>>();
                bool success = true;
                for (int i = 0; i <= number; i++)
                {
                    var serialnoNumber = serialnoPrefix + (from + i);
                    var item = CreateSerialnoItem(serialnoNumber);
                    // The first serial that fails validation stops the loop, and none of the range
                    // is added.
                    if (item == null)
                    {
                        success = false;
                        break;
                    }
                    items.Add(item);
                }

                if (success)
                {
                    await AddItems(items);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Same all-or-nothing rule as the range: one invalid serial in the list means none of them
        /// is added.
        /// </summary>
        public async Task AddSerialnoList(List<string> serialnoList)
        {
            try
            {
                var items = new List<ObservableDictionary<string, object>>();
                bool success = true;
                for (int i = 0; i < serialnoList.Count; i++)
                {
                    var item = CreateSerialnoItem(serialnoList[i]);
                    if (item == null)
                    {
                        success = false;
                        break;
                    }
                    items.Add(item);
                }

                if (success)
                {
                    await AddItems(items);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Returns null after the validation alert when the serial is refused. Otherwise the row
        /// gets quantity 1 and no location or expiry date.
        /// </summary>
        public ObservableDictionary<string, object> CreateSerialnoItem(string serialno)
        {
            if (!ValidateBatchno(serialno))
                return null;

            return new ObservableDictionary<string, object>
            {
                {"productno", Line.Get("productno", string.Empty)},
                {"batchno", serialno},
                {"id", CreateBatchId()},
                {"quantity", 1}
            };
        }

        /// <summary>
        /// The exceed check uses the row count as the increment, so three serials add 3 to the line
        /// sum. The rows are then added on the main thread, and selection moves to the first row of
        /// Items, which need not be one of the rows just added.
        /// </summary>
        public async Task AddItems(List<ObservableDictionary<string, object>> items)
        {
            try
            {
                if (items?.Any() != true)
                    return;

                if (await HandleExceedQuantity(items.Count, 0))
                    return;

                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        foreach (var item in items)
                        {
                            Items.Add(item);
                        }
                        Line["quantity"] = GetLineQuantity();
                        ItemTapped(Items[0]);
                        UpdateOrderFile();
                    }
                    catch (Exception e)
                    {
                        dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    }
                });
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Days are truncated toward zero, so an expiry 2.7 days ahead counts as 2 and warns when
        /// WarnExpiryDateDays is 5. A date already past gives a negative count and always warns
        /// while the setting is above 0.
        /// </summary>
        public void WarnExpiryDate(DateTime? date)
        {
            if (date != null && WarnExpiryDateDays > 0)
            {
                var daysToExpiration = (int)(date.Value - timeService.GetCurrentTime()).TotalDays;
                if (daysToExpiration < WarnExpiryDateDays)
                {
                    dialogService.DisplayAlert(Text("Warning"), $"{Text("Days to expiration")}: {daysToExpiration}", Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
        }
    }
}
