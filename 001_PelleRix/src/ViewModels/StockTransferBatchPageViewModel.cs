/*
 * Drives a page that records the batches or serial numbers of one order line during a stock
 * transfer, each with a quantity, a from-location and a new location. Navigation passes in the
 * order, its lines and an index. The chosen line's "batches" list is copied into Items, and every
 * later add, edit or delete writes the whole order back to a JSON file through UpdateOrderFile.
 * Input comes from scans (OnScanned), the search bar, list taps and hardware keys, and each path
 * ends in AddBatch, AddItems, AddScannerData or the location and quantity handlers. Settings read
 * under Routine decide which fields show, how entries are validated and where focus moves next.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Activate puts this view model's handlers into the shared key, scanner and barcode-command
    /// singletons, and Deactivate clears them, so the page only receives hardware input while it is
    /// active. SelectedItem is the batch shown in the edit fields, and Line is the order line that
    /// owns Items.
    /// </summary>
    public class StockTransferBatchPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// These services are kept here as well as passed to the base constructor, because the
        /// methods below call them directly.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IFileService fileService;
        private readonly IPrintService printService;

        /// <summary>
        /// These defaults match what SetDefaultConfig restores, apart from _showTotalQuantity,
        /// which SetDefaultConfig turns on.
        /// </summary>
        private double _batchOverviewHeaderWidth = 50;
        private string _productno = "";
        private bool _showProductno = true;
        private string _productname = "";
        private bool _showProductname = true;
        private string _productInfo = "";
        /// <summary>
        /// _order is the whole order that is loaded from navigation and saved to disk. _line is the
        /// entry of Lines being edited, and its "batches" key is pointed at Items on each save.
        /// </summary>
        private ObservableDictionary<string, object> _order;
        private ObservableDictionary<string, object> _line;
        private bool _showProductInfo;
        private string _searchBarPlaceholder = "";
        private string _searchText = "";
        private bool _searchFocused;
        private string _totalQuantityHeader = "";
        private string _totalQuantity = "";
        private bool _showTotalQuantity;
        private string _quantityHeader = "";
        private string _quantity = "";
        private bool _showBatchQuantity = true;
        private bool _quantityFocused;
        private bool _quantityEnabled;
        private string _fromLocationHeader = "";
        private bool _showFromLocationHeader = true;
        private string _fromLocation = "";
        private bool _showFromLocation = true;
        private bool _fromLocationFocused;
        private bool _fromLocationEnabled;
        private bool _showFromLocationSelection;
        private bool _fromLocationSelectionEnabled;
        private Color _fromLocationSelectionIconColor = Color.FromHex("D2D3D6");
        private string _newLocationHeader = "";
        private bool _showNewLocationHeader = true;
        private string _newLocation = "";
        private bool _showNewLocation = true;
        private bool _newLocationFocused;
        private bool _newLocationEnabled;
        private bool _showNewLocationSelection;
        private bool _newLocationSelectionEnabled;
        private Color _newLocationSelectionIconColor = Color.FromHex("D2D3D6");
        private ObservableDictionary<string, object> _selectedItem;
        private bool _canDeleteLine;
        /// <summary>
        /// This initial collection is replaced when a line is opened in
        /// CheckOnNavigatingParameters, so bindings follow the Items property rather than this
        /// instance.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        private GridLength _locationColumnWidth = Extensions.GetGridLength(0, false);
        private string _locationColumnHeader = "";
        private GridLength _newLocationColumnWidth = Extensions.GetGridLength(0, false);
        private string _newLocationColumnHeader = "";
        private GridLength _batchnoColumnWidth = Extensions.GetGridLength(45, false);
        private string _batchnoColumnHeader = "";
        private GridLength _quantityColumnWidth = Extensions.GetGridLength(15, false);
        private string _quantityColumnHeader = "";
        private string _backButtonText = "";
        private bool _showBackButton = true;
        private string _deleteLineButtonText = "";
        private bool _showDeleteLineButton = true;
        private Color _deleteLineButtonColor = Color.FromHex("D2D3D6");
        private string _printLineButtonText = "";
        private bool _showPrintLineButton = true;
        private string _confirmButtonText = "";
        private bool _showConfirmButton = true;

        public StockTransferBatchPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IFileService fileService,
            IPrintService printService,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService
        ) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.fileService = fileService;
            this.printService = printService;
            // Routine selects which settings section configService reads and which folder
            // UpdateOrderFile writes to. OnNavigatingTo may replace it with the session's current
            // routine.
            Routine = "stocktransfer";
            Screen = "stocktransferbatch";
        }

        /// <summary>
        /// Each read of these expression-bodied properties builds a new command object. Back and
        /// Confirm both only navigate back, because every change has already been written to the
        /// order file when it was made.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () => { GoBack(); });
        public BxCommand AddBatchCommand => new BxCommand(timeService, () => 
                { 
                    deviceService.RunOnMainThread(async () => 
                    {
                        // Search bar text is passed in the GTIN field. When no batch or serial
                        // number is set, GetBatchno falls back to it, so the typed text becomes
                        // the new batch number.
                        var scannerData = new ScannerData { GTIN = SearchText };
                        await AddBatch(scannerData);
                    }); 
                });
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        /// <summary>
        /// Delete and print can only run while a batch is selected, through CanDeleteLine, which
        /// the SelectedItem setter keeps in step.
        /// </summary>
        public BxCommand DeleteLineCommand => new BxCommand(timeService, async () => { await RunDeleteLine(); }, () => CanDeleteLine);
        public BxCommand PrintLineCommand => new BxCommand(timeService, PrintLine, () => CanDeleteLine);
        public BxCommand ConfirmCommand => new BxCommand(timeService, () => { GoBack(); });
        public DelegateCommand<bool?> QuantityUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => { await QuantityUnfocused(completed); });
        /// <summary>
        /// The location commands pass the bound entry text and allow the field to be refocused on
        /// error. The completed flag is forwarded, and focus only moves on when it is true.
        /// </summary>
        public DelegateCommand<bool?> FromLocationUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => { await FromLocationUnfocused(FromLocation, true, completed); });
        public DelegateCommand<bool?> NewLocationUnfocusedCommand => new DelegateCommand<bool?>(async (completed) => { await NewLocationUnfocused(NewLocation, true, completed); });
        /// <summary>
        /// Each selection command passes the parameter key under which the chosen location comes
        /// back, plus the order's "warehouse" for the from side or "warehouseto" for the new side.
        /// CheckOnNavigatingParameters reads that key when this page is shown again.
        /// </summary>
        public BxCommand SelectFromLocationCommand => new BxCommand(timeService, () => { RunSelectLocation("selectedFromLocation", Order.Get("warehouse")); }, () => FromLocationSelectionEnabled);
        public BxCommand SelectNewLocationCommand => new BxCommand(timeService, () => { RunSelectLocation("selectedNewLocation", Order.Get("warehouseto")); }, () => NewLocationSelectionEnabled);

        /// <summary>
        /// Validates a from-location that was typed or scanned and stores it on the selected batch.
        /// On error the field reverts to the value already stored, and it is refocused only if
        /// focusOnError is set, the field is shown and enabled, and the entry was completed. On
        /// success a changed value is saved through UpdateFromLocation. With a hardware keyboard,
        /// focus then moves to the new-location field if it is usable and FocusLocation is "true",
        /// otherwise to the search bar.
        /// </summary>
        public async Task FromLocationUnfocused(string location, bool focusOnError, bool? completed = null)
        {
            try
            {
                const string locationProperty = "location";
                // The batch key is "location". LocationUnfocused compares the input with the value
                // stored under it to decide whether anything changed.
                var (locationName, locationId, locationChanged, error) = await LocationUnfocused(location, Order.Get("warehouse"), locationProperty);
                if (error)
                {
                    // Reverting to the stored value keeps the field and the batch in agreement
                    // after a rejected entry.
                    FromLocation = SelectedItem.Get(locationProperty);
                    if (focusOnError && ShowFromLocation && FromLocationEnabled && completed != null && (bool)completed)
                    {
                        FromLocationFocused = true;
                    }
                }
                else
                {
                    if (locationChanged)
                    {
                        UpdateFromLocation(locationName, locationId);
                    }
                    // The focus change is queued on the main thread, and any exception inside it
                    // is discarded instead of reaching the outer alert.
                    deviceService.RunOnMainThread(() => 
					{
                        try
                        {
                            if (completed != null && (bool)completed && CurrentSession.Instance.HardwareKeyboard)
                            {
                                if (ShowNewLocation && NewLocationEnabled && configService.GetSetting(Routine, "FocusLocation") == "true")
                                {
                                    NewLocationFocused = true;
                                }
                                else
                                {
                                    SearchFocused = true;
                                }
                            }
                        }
                        catch{}
					}); 
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Same flow as FromLocationUnfocused for the target side, keyed on "newlocation" and
        /// "warehouseto". After a valid entry, focus always goes to the search bar.
        /// </summary>
        public async Task NewLocationUnfocused(string location, bool focusOnError, bool? completed = null)
        {
            try
            {
                const string locationProperty = "newlocation";
                var (locationName, locationId, locationChanged, error) = await LocationUnfocused(location, Order.Get("warehouseto"), locationProperty);
                if (error)
                {
                    NewLocation = SelectedItem.Get(locationProperty);
                    if (focusOnError && ShowNewLocation && NewLocationEnabled && completed != null && (bool)completed)
                    {
                        NewLocationFocused = true;
                    }
                }
                else
                {
                    if (locationChanged)
                    {
                        UpdateNewLocation(locationName, locationId);
                    }
                    deviceService.RunOnMainThread(() => 
					{
                        try
                        {
                            if (completed != null && (bool)completed && CurrentSession.Instance.HardwareKeyboard)
                            {
                                SearchFocused = true;
                            }
                        }
                        catch{}
					}); 
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Compares a location with the value stored on the selected batch and, when
        /// ValidateLocation is "true", checks it against the warehouse. It returns the name to
        /// store, its id, whether it differs from the stored value, and whether an error message
        /// was shown. With validation on, the returned name is the lookup's "location" value, not
        /// the typed text.
        /// </summary>
        public async Task<(string locationName, string locationId, bool locationChanged, bool error)> LocationUnfocused(string location, string warehouse, string locationProperty)
        {
            var locationId = "";
            var error = false;
            var changed = false;
            // With validation off, a blank entry falls through to the comparison like any other
            // value. Clearing the field therefore clears the stored location, and the old id is
            // kept.
            if (string.IsNullOrWhiteSpace(location) && configService.GetSetting(Routine, "ValidateLocation") == "true")
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Location cannot be empty"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                error = true;
            }
            else if (location != SelectedItem.Get(locationProperty))
            {
                changed = true;
                // Without validation, the typed text is returned unchanged and locationId stays
                // empty.
                if (configService.GetSetting(Routine, "ValidateLocation") == "true")
                {
                    var locationDict = ValidateLocation(warehouse, location, SelectedItem.Get("productno"));
                    // The location is invalid for this warehouse and product when there is no
                    // lookup result at all, or when the result has no "location" value.
                    if (string.IsNullOrWhiteSpace(locationDict?.Get("location")))
                    {
                        await dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + location + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                        error = true;
                    }
                    else
                    {
                        location = locationDict.Get("location");
                        var locationType = configService.GetSetting(Routine, "ValidateLocationType");
                        var locationTypeOfDict = locationDict.Get("locationtype");
                        // The location type is only checked when ValidateLocationType is "warning"
                        // or "true". Any other value accepts whatever type the lookup returned.
                        // The id is returned only when the type check passes.
                        var typeIsWarning = locationType == "warning" || locationType == "true";
                        error = typeIsWarning && !await ValidateLocationType(SelectedItem, location, locationTypeOfDict, locationType, false);
                        if (!error)
                        {
                            locationId = locationDict.Get("locationid");
                        }
                    }
                }
            }
            // On error the changed flag may still be true. Callers look at error first and ignore
            // the other values in that case.
            return (location, locationId, changed, error);
        }

        /// <summary>
        /// Writes the location to both the edit field and the selected batch, then saves the order.
        /// A blank id leaves any earlier "newlocationid" on the batch in place, so an entry made
        /// without validation keeps the previous id.
        /// </summary>
        public void UpdateNewLocation(string location, string locationId = null)
        {
            SelectedItem["newlocation"] = NewLocation = location;
            if (!string.IsNullOrWhiteSpace(locationId))
            {
                SelectedItem["newlocationid"] = locationId;
            }
            UpdateOrderFile();
        }

        /// <summary>
        /// From-side counterpart of UpdateNewLocation, writing the "location" and "locationid"
        /// keys.
        /// </summary>
        public void UpdateFromLocation(string location, string locationId = null)
        {
            SelectedItem["location"] = FromLocation = location;
            if (!string.IsNullOrWhiteSpace(locationId))
            {
                SelectedItem["locationid"] = locationId;
            }
            UpdateOrderFile();
        }

        /// <summary>
        /// Runs when the quantity entry loses focus. While QuantityFocused is still true nothing is
        /// parsed, but the finally block still runs the focus logic. The text is parsed with the
        /// current culture, so "1,5" reads as 1.5 under a culture that uses decimal commas. Empty
        /// or non-numeric text raises an exception, and its message is shown as an alert.
        /// </summary>
        private async Task QuantityUnfocused(bool? completed = null)
        {
            try
            {
                if (QuantityFocused)
                {
                    return;
                }
                var quantity = double.Parse(Quantity, CultureInfo.CurrentCulture);
                await SetQuantity(quantity);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                SetFocusAfterQuantityUnfocused(completed);
            }
        }

        /// <summary>
        /// Both values are rounded to four decimals before they are compared. For example, 2.00004
        /// typed over a stored 2 counts as no change and returns without saving. Otherwise the
        /// field text is normalised, the exceed check may veto the change and restore the stored
        /// value, and only then are the batch, the line total and the file updated.
        /// </summary>
        public async Task SetQuantity(double quantity)
        {
            quantity = Math.Round(quantity, 4);
            var batchQuantity = Math.Round(SelectedItem.Get<double>("quantity"), 4);
            if (quantity == batchQuantity)
            {
                return;
            }
            // ToString uses the current culture, matching the culture QuantityUnfocused parses
            // with.
            Quantity = quantity.ToString();
            if (await HandleExceedQuantity(quantity, batchQuantity))
            {
                return;
            }
            SelectedItem["quantity"] = quantity;
            // The line total is recomputed from all items rather than adjusted by the difference.
            Line["quantity"] = GetLineQuantity();
            UpdateOrderFile();
        }

        /// <summary>
        /// Focus moves only when the entry was completed on a hardware keyboard, in this order: to
        /// an empty, usable from-location when FocusLocation is "true"; then to a usable
        /// new-location under the same setting; otherwise to the search bar. A from-location that
        /// already has a value is skipped.
        /// </summary>
        public void SetFocusAfterQuantityUnfocused(bool? completed)
        {
            deviceService.RunOnMainThread(() => 
			{
                try
                {
                    if (completed != null && (bool)completed && CurrentSession.Instance.HardwareKeyboard)
                    {
                        if (ShowFromLocation && FromLocationEnabled && string.IsNullOrWhiteSpace(FromLocation)
                            && configService.GetSetting(Routine, "FocusLocation") == "true")
                        {
                            FromLocationFocused = true;
                            return;
                        }
                        if (ShowNewLocation && NewLocationEnabled && configService.GetSetting(Routine, "FocusLocation") == "true")
                        {
                            NewLocationFocused = true;
                        }
                        else
                        {
                            SearchFocused = true;
                        }
                    }
                }
                catch{}
			}); 
        }

        /// <summary>
        /// Returns true when the change must not be applied. The line total after the change is the
        /// current sum plus quantity minus batchQuantity. For example, items summing to 8 with a
        /// batch going from 3 to 5 give 8 + 2 = 10, which exceeds a limit of 9. If exceeding is not
        /// allowed, an error is shown and the change is blocked. If it is allowed and
        /// WarnExceedQuantity is "true", the user may decline. If it is allowed without the
        /// warning, the change passes.
        /// </summary>
        public async Task<bool> HandleExceedQuantity(double quantity, double batchQuantity)
        {
            var handled = false;
            var (exceedAllowed, exceedQty) = GetExceedQuantitySetting(Line, "stockQuantity");
            
            var difference = quantity - batchQuantity;
            // A total exactly equal to the limit is accepted; only a larger one triggers the
            // checks.
            if (GetLineQuantity() + difference > exceedQty)
            {
                var warnOnExceed = GetLineSetting(Line, "WarnExceedQuantity", true).EqualsIgnoreCase("true");
                if (!exceedAllowed)
                {
                    var text = string.Format("{0} {1}", Text("Cannot exceed stock quantity"), exceedQty);
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), text, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    handled = true;
                }
                else if (warnOnExceed)
                {
                    var text = Text("Quantity exceeded") + ". " + Text("Add anyway?");
                    if (!await dialogService.DisplayAlert(Text("Warning"), text, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false"))
                    {
                        handled = true;
                    }
                }
            }

            if (handled)
            {
                // A blocked change restores the field text from the stored batch quantity, or
                // clears it when no batch is selected.
                Quantity = SelectedItem != null ? Math.Round(SelectedItem.Get<double>("quantity"), 4).ToString() : "";
            }
            return handled;
        }

        /// <summary>
        /// Rounding the sum to four decimals removes floating-point noise: 0.1 + 0.2 gives 0.3
        /// instead of 0.30000000000000004. An empty list gives 0.
        /// </summary>
        public double GetLineQuantity()
        {
            return Math.Round(Items.Sum(x => x.Get<double>("quantity")), 4);
        }

        /// <summary>
        /// Opens the label page for the selected batch, passing the merged product and the layout
        /// and printer defaults from GetLayout and GetPrinter. Navigation is queued on the main
        /// thread.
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
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PrintLabelPage", parameters); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Builds a flat copy of the line with the batch values laid over it, so both the
        /// batch-prefixed and the plain keys carry the batch number, quantity, location and expiry.
        /// Only top-level entries are copied, so removing "batches" from the copy leaves the line's
        /// own list in place. When the batch has no expiry date, any "expirydate" already on the
        /// line stays in the copy.
        /// </summary>
        private IDictionary<string, object> GetPrintProduct(IDictionary<string, object> item)
        {
            var product = Line.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            product["batchno"] = item.Get("batchno");
            product["batchquantity"] = item.Get<double>("quantity");
            product["quantity"] = item.Get<double>("quantity");
            product["batchlocation"] = item.Get("location");
            product["location"] = item.Get("location");
            if (item.Get<DateTime?>("expirydate") != null)
            {
                product["batchexpirydate"] = item.Get<DateTime>("expirydate");
                product["expirydate"] = item.Get<DateTime>("expirydate");
            }
            // The batch's own id becomes "batchguid", linking the label to this entry.
            product["batchguid"] = item.Get("id");
            if (product.ContainsKey("batches"))
            {
                product.Remove("batches");
            }
            return product;
        }

        /// <summary>
        /// Asks before deleting. Because of ConfigureAwait(false), the code after the await may run
        /// on a pool thread, so DeleteLine, which changes bound collections, is queued on the main
        /// thread.
        /// </summary>
        private async Task RunDeleteLine()
        {
            try
            {
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete line?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))  //  no DefaultValue - no double sound
                {
                    deviceService.RunOnMainThread(() => { DeleteLine(); });
                }
                else
                {
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// Removes the selected batch, recomputes the line total, clears and disables the edit
        /// fields, saves, and then selects a neighbour. Deleting index 2 of three items selects
        /// index 1, deleting index 0 selects the item that moved into index 0, and deleting the
        /// only item leaves nothing selected. In the last case the fields stay disabled, and with a
        /// hardware keyboard the search bar always gets focus at the end.
        /// </summary>
        public void DeleteLine()
        {
            try
            {
                if (SelectedItem != null)
                {
                    var selectedIndex = Items.IndexOf(SelectedItem);

                    Items.RemoveAt(selectedIndex);
                    Line["quantity"] = GetLineQuantity();

                    // ClearOverview runs before the new selection. When a batch remains, ShowBatch
                    // re-enables the fields; otherwise they stay empty and disabled.
                    ClearOverview();

                    UpdateOrderFile();

                    if (selectedIndex > 0)
                    {
                        selectedIndex--;
                    }

                    if (selectedIndex < Items.Count)
                    {
                        SelectedItem = Items[selectedIndex];
                        ShowBatch(SelectedItem);
                    }
                    else
                    {
                        SelectedItem = null;
                    }
                }
                else
                {
                    deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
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
        /// Empties the edit fields and disables every editor and selection button. No value can be
        /// entered until ShowBatch shows another batch.
        /// </summary>
        public void ClearOverview()
        {
            Quantity = "";
            FromLocation = "";
            NewLocation = "";
            QuantityEnabled = false;
            FromLocationEnabled = false;
            NewLocationEnabled = false;
            FromLocationSelectionEnabled = false;
            NewLocationSelectionEnabled = false;
        }

        /// <summary>
        /// Saves the whole order as JSON, not just this line. Before writing, the total is
        /// refreshed, and the line's "batches" entry is pointed at the live Items collection and
        /// stamped with the employee. A missing file name is created once as a new GUID and stored
        /// in the order, so later saves overwrite the same file. Order must already be set from the
        /// navigation parameters.
        /// </summary>
        public void UpdateOrderFile()
        {
            if (Line != null)
            {
                DisplayTotalQuantity();
                Line["batches"] = Items;
                Line.SetEmployeeOnLine();
            }
            string filename;
            if (Order.ContainsKey("filename"))
            {
                filename = Order.Get("filename");
            }
            else
            {
                Order["filename"] = filename = $"{Guid.NewGuid()}.json";
            }

            // The folder is "StockTransfers" for the stocktransfer routine in any letter case;
            // otherwise it is the routine name plus "s", so "pick" gives "picks".
            var directory = Routine.EqualsIgnoreCase("stocktransfer") ? "StockTransfers" : Routine + "s";
            if (!fileService.DirectoryExists(directory))
            {
                fileService.CreateDirectory(directory);
            }

            // Lines is the collection passed in at navigation, so the edited line is saved
            // together with all the others.
            Order["lines"] = Lines;
            var text = JsonConvert.SerializeObject(Order);
            fileService.WriteFile($"{directory}/{filename}", text);
        }

        public void DisplayTotalQuantity()
        {
            TotalQuantity = GetLineQuantity().ToString();
        }

        /// <summary>
        /// Navigation is queued on the main thread and not awaited, so the try block only covers
        /// queuing it.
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
            }
        }

        /// <summary>
        /// Adds one new batch from scanned or typed data. The quantity comes from
        /// GetBatchIncrement, given the current line total. The batch number comes from GetBatchno
        /// and may be empty only when UseSerialnoString is "AllowEmpty". The exceed check passes a
        /// previous quantity of 0, so the whole new quantity counts toward the limit. On success
        /// the batch is selected, shown with focus and saved, and the finally block sets
        /// SearchFocused with a hardware keyboard whether the add succeeded or not.
        /// </summary>
        public async Task AddBatch(ScannerData scannerData)
        {
            try
            {
                var quantity = GetBatchIncrement(scannerData, Line, null, GetLineQuantity(), null);
                string batchno = GetBatchno(scannerData);
                if (string.IsNullOrWhiteSpace(batchno) && !UseSerialnoString.EqualsIgnoreCase("AllowEmpty"))
                {
                    throw new BxException("Empty input not allowed");
                }

                if (!await ValidateBatchno(batchno))
                {
                    return;
                }

                if (await HandleExceedQuantity(quantity, 0))
                {
                    return;
                }

                var item = CreateBatch(batchno, quantity);
                SetScannerData(item, scannerData);
                Items.Add(item);
                SelectedItem = item;
                Line["quantity"] = GetLineQuantity();
                ShowBatch(SelectedItem, true);
                UpdateOrderFile();
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
		/// In serial-number mode Serialno is preferred; otherwise Batchno is. The other field and
		/// then GTIN are fallbacks, so with Batchno null and Serialno "S1", both modes return "S1".
		/// </summary>
		private string GetBatchno(ScannerData scannerData)
		{
			if (UseSerialno)
			{
				return scannerData.Serialno ?? scannerData.Batchno ?? scannerData.GTIN;
			}
			return scannerData.Batchno ?? scannerData.Serialno ?? scannerData.GTIN;
		}

		/// <summary>
		/// A new entry carries the line's product number and a fresh GUID id, which GetPrintProduct
		/// later passes on as "batchguid".
		/// </summary>
		public ObservableDictionary<string, object> CreateBatch(string batchno, double quantity)
		{
			return new ObservableDictionary<string, object>
			{
				{ "productno", Line.Get("productno") },
				{ "batchno", batchno },
				{ "id", Guid.NewGuid().ToString() },
				{ "quantity", quantity }
			};
		}

        /// <summary>
        /// Copies a batch into the edit fields, enables each editor that the configuration shows,
        /// and clears the search text. A blank stored quantity shows as "1". With setFocus, the
        /// first match wins: the quantity field unless FocusQuantity is "false", even without a
        /// hardware keyboard; then an empty from-location; then the new location. The two location
        /// steps need FocusLocation "true" and a hardware keyboard, and the search bar is the last
        /// choice.
        /// </summary>
        public void ShowBatch(IDictionary<string, object> batch, bool setFocus = false)
        {
            Quantity = string.IsNullOrWhiteSpace(batch.Get("quantity")) ? "1" : batch.Get("quantity");
            FromLocation = batch.Get("location");
            NewLocation = batch.Get("newlocation");
            SearchText = "";
            QuantityEnabled = ShowBatchQuantity;
            NewLocationEnabled = ShowNewLocation;
            FromLocationEnabled = ShowFromLocation;
            NewLocationSelectionEnabled = ShowNewLocationSelection;
            FromLocationSelectionEnabled = ShowFromLocationSelection;
            if (setFocus)
            {
                var focusLocation = configService.GetSetting(Routine, "FocusLocation") == "true";
                if (QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                {
                    QuantityFocused = true;
                }
                else if (FromLocationEnabled && string.IsNullOrWhiteSpace(FromLocation) && focusLocation && CurrentSession.Instance.HardwareKeyboard)
                {
                    FromLocationFocused = true;
                }
                else if (NewLocationEnabled && focusLocation && CurrentSession.Instance.HardwareKeyboard)
                {
                    NewLocationFocused = true;
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
        }

        /// <summary>
        /// Copies the dates and extra values from a scan onto a batch. The best-before date is used
        /// only when the expiry date is null. Extra entries are written last, so a key such as
        /// "quantity" in Extra replaces the value CreateBatch set.
        /// </summary>
        public ObservableDictionary<string, object> SetScannerData(ObservableDictionary<string,object> item, ScannerData scannerData)
        {
            if (scannerData.ProductionDate != null)
            {
                item["productiondate"] = scannerData.ProductionDate;
            }
            DateTime? date = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
            if (date != null)
            {
                item["expirydate"] = date;
            }
            if (scannerData.Extra != null && scannerData.Extra.Any())
            {
                foreach (var kvp in scannerData.Extra)
                {
                    item[kvp.Key] = kvp.Value;
                }
            }
            return item;
        }

        /// <summary>
        /// Runs three checks in order and returns false at the first failure, after showing a
        /// message. First, unless ValidateBatchnoAgainstSearchfields is "false", the value must not
        /// equal, ignoring case, the line's GTIN, any unit GTIN, the PLU, the product number or the
        /// supplier product number. The second check is uniqueness within this line, and the third
        /// is the optional serial-number mask.
        /// </summary>
        public async Task<bool> ValidateBatchno(string batchno)
		{
			if (!string.IsNullOrWhiteSpace(batchno) && Line != null && configService.GetSetting(Routine, "ValidateBatchnoAgainstSearchfields") != "false")
			{
				var units = Line.GetDictList("units");
				var field = "";
				if (batchno.EqualsIgnoreCase(Line.Get("gtin"))
					|| units.Any(u => batchno.EqualsIgnoreCase(u?.Get("gtin"))))
				{
					field = "gtin";
				}
				else if (batchno.EqualsIgnoreCase(Line.Get("plu")))
				{
					field = "plu";
				}
				else if (batchno.EqualsIgnoreCase(Line.Get("productno")))
				{
					field = "productno";
				}
				else if (batchno.EqualsIgnoreCase(Line.Get("supplierproductno")))
				{
					field = "supplierproductno";
				}

				if (!string.IsNullOrWhiteSpace(field))
				{
					var serno = UseSerialno ? Text("Serno") : Text("Batchno");
					var text = serno + " " + batchno + " " + Text("matches") + " " + Text(field) + " " + Text("and is not valid");
                    await dialogService.DisplayAlert(Text("Error"), text, Text("OK"), configService.GetSetting("system", "sounds") != "false");
					return false;
				}
			}

			// Uniqueness is checked only when UseSerialnoString is exactly "1", not "AllowEmpty",
			// and SerialnoUnique is not "false". It compares with == against the batch numbers
			// already in Items, so only this line counts and letter case matters. A setting of
			// "warning" lets the user accept a duplicate; any other value rejects it.
			var serialnoUnique = configService.GetSetting(Routine, "SerialnoUnique");
			if (UseSerialnoString == "1" &&
				serialnoUnique != "false" &&
				Items.Any(b => b.Get("batchno") == batchno))
			{
				var ok = false;
				if (serialnoUnique == "warning")
				{
					ok = await dialogService.DisplayAlert(Text("Warning"),
								Text("Serno") + " " + batchno + " " + Text("is not unique") + ". " + Text("Add anyway?"),
								Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
				}
				else
				{
					deviceService.RunOnMainThread(() => 
					{ 
                        dialogService.DisplayAlert(Text("Error"), 
                            Text("Serno") + " " + batchno + " " + Text("is not unique"), 
                            Text("OK"), configService.GetSetting("system", "sounds") != "false"); 
					});
				}
				if (!ok)
				{
					return false;
				}
			}
			// Regex comes from the line's SerialnoMask in GetLineSettings. IsMatch succeeds if the
			// pattern occurs anywhere in the text, unless the mask is anchored with ^ and $.
			if (Regex != null && !Regex.IsMatch(batchno))
			{
				deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), 
                        Text("Serno") + " " + batchno + " " + Text("is not valid"), 
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
				return false;
			}
			return true;
		}

		/// <summary>
		/// Selects the tapped batch and shows it, moving focus only with a hardware keyboard. A
		/// null item clears the selection and leaves the fields as they were.
		/// </summary>
		public void ItemTapped(ObservableDictionary<string, object> item)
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
            }
        }
        #region INavigation
        /// <summary>
        /// The order of calls matters. Routine is taken from the session first, so ApplyConfig and
        /// later lookups read that routine's settings. TranslateText then sets the default texts.
        /// Finally CheckOnNavigatingParameters loads the line, which runs GetLineSettings again and
        /// replaces the placeholder and batch column header with serial or batch wording.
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
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Client-defined UI is added only on a new navigation, not when this page is shown again
        /// after another page. The screen name is "StockTransferBatch" for the stockTransfer
        /// routine; otherwise it is the routine, an underscore and that name. Any exception is
        /// ignored.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var screen = Routine.EqualsIgnoreCase("stockTransfer") ? "StockTransferBatch" : Routine + "_StockTransferBatch";
                    AddClientUI?.Invoke("Order", "Line", "SelectedItem", screen, BatchOverviewHeaderWidth);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resets to defaults, then lets each setting override one flag: a blank setting keeps the
        /// default, "true" turns the flag on, and any other text turns it off. When both product
        /// number and name would show, they are replaced by the single combined ProductInfo line.
        /// For locations, the Batch-prefixed key wins over the general key. Widths accept only
        /// invariant decimal text such as "12.5"; "12,5" or a negative value fails to parse and
        /// keeps the default.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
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
            var showQuantity = configService.GetSetting(Routine, "ShowBatchQuantity");
            if (!string.IsNullOrWhiteSpace(showQuantity))
            {
                ShowBatchQuantity = showQuantity == "true";
            }
            var showTotalQuantity = configService.GetSetting(Routine, "ShowBatchTotalQuantity");
            if (!string.IsNullOrWhiteSpace(showTotalQuantity))
            {
                ShowTotalQuantity = showTotalQuantity == "true";
            }
            var showFromLocation = configService.GetSetting(Routine, "ShowBatchFromLocation");
            var showLocation = configService.GetSetting(Routine, "ShowFromLocation");
            if (!string.IsNullOrWhiteSpace(showFromLocation))
            {
                ShowFromLocation = showFromLocation == "true";
            }
            else if (!string.IsNullOrWhiteSpace(showLocation))
            {
                ShowFromLocation = showLocation == "true";
            }

            var showFromLocationSelection = configService.GetSetting(Routine, "ShowBatchFromLocationSelection");
            var showLocationSelection = configService.GetSetting(Routine, "ShowFromLocationSelection");
            // Turning selection on also hides the typed field, through the
            // ShowFromLocationSelection setter. Selection mode therefore wins even when
            // ShowFromLocation was set to true above.
            if (!string.IsNullOrWhiteSpace(showFromLocationSelection))
            {
                ShowFromLocationSelection = showFromLocationSelection == "true";
            }
            else if (!string.IsNullOrWhiteSpace(showLocationSelection))
            {
                ShowFromLocationSelection = showLocationSelection == "true";
            }
            // The header is shown when either the typed field or the selection button is shown.
            ShowFromLocationHeader = ShowFromLocation || ShowFromLocationSelection;

            var showNewLocation = configService.GetSetting(Routine, "ShowBatchNewLocation");
            var showNewLoc = configService.GetSetting(Routine, "ShowNewLocation");
            if (!string.IsNullOrWhiteSpace(showNewLocation))
            {
                ShowNewLocation = showNewLocation == "true";
            }
            else if (!string.IsNullOrWhiteSpace(showNewLoc))
            {
                ShowNewLocation = showNewLoc == "true";
            }

            var showNewLocationSelection = configService.GetSetting(Routine, "ShowBatchNewLocationSelection");
            var showNewLocationSel = configService.GetSetting(Routine, "ShowNewLocationSelection");
            if (!string.IsNullOrWhiteSpace(showNewLocationSelection))
            {
                ShowNewLocationSelection = showNewLocationSelection == "true";
            }
            else if (!string.IsNullOrWhiteSpace(showNewLocationSel))
            {
                ShowNewLocationSelection = showNewLocationSel == "true";
            }
            ShowNewLocationHeader = ShowNewLocation || ShowNewLocationSelection;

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

            var showConfirmButton = configService.GetSetting(Routine, "ShowBatchConfirmButton");
            if (!string.IsNullOrWhiteSpace(showConfirmButton))
            {
                ShowConfirmButton = showConfirmButton == "true";
            }
            if (double.TryParse(configService.GetSetting(Routine, "BatchLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var width))
            {
                LocationColumnWidth = Extensions.GetGridLength(width, false);
            }
            if (double.TryParse(configService.GetSetting(Routine, "BatchNewLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                NewLocationColumnWidth = Extensions.GetGridLength(width, false);
            }
            if (double.TryParse(configService.GetSetting(Routine, "BatchBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                BatchnoColumnWidth = Extensions.GetGridLength(width, false);
            }
            if (double.TryParse(configService.GetSetting(Routine, "BatchQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                QuantityColumnWidth = Extensions.GetGridLength(width, false);
            }
            if (double.TryParse(configService.GetSetting(Routine, "BatchOverviewHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                BatchOverviewHeaderWidth = width;
            }

            // On a first navigation Line is still null here, so this call does nothing until
            // CheckOnNavigatingParameters loads the line and calls it again.
            GetLineSettings();
        }
        /// <summary>
        /// Puts the display flags and column widths back to their base values before ApplyConfig
        /// reads the settings. The delete, print and confirm button flags are not reset here.
        /// Setting ShowFromLocationSelection to false has no side effect on ShowFromLocation.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowTotalQuantity = true;
            ShowBatchQuantity = true;
            ShowFromLocation = true;
            ShowFromLocationSelection = false;
            ShowNewLocation = true;
            ShowNewLocationSelection = false;
            ShowBackButton = true;
            LocationColumnWidth = Extensions.GetGridLength(0, false);
            NewLocationColumnWidth = Extensions.GetGridLength(0, false);
            BatchnoColumnWidth = Extensions.GetGridLength(45, false);
            QuantityColumnWidth = Extensions.GetGridLength(15, false);
            BatchOverviewHeaderWidth = 50;
        }
        /// <summary>
        /// The search placeholder and batch column header set here are replaced by GetLineSettings
        /// whenever a line is loaded afterwards.
        /// </summary>
        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Serno");
            TotalQuantityHeader = Text("Tot") + ":";
            QuantityHeader = Text("Qty") + ":";
            FromLocationHeader = Text("From") + ":";
            NewLocationHeader = Text("To") + ":";
            LocationColumnHeader = Text("From");
            NewLocationColumnHeader = Text("To");
            BatchnoColumnHeader = Text("Batchno");
            QuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            DeleteLineButtonText = Text("DELETE");
            PrintLineButtonText = Text("LINE");
            ConfirmButtonText = Text("CONFIRM");
        }

        /// <summary>
        /// Reads the navigation parameters in a fixed order: order, lines, then the line index. The
        /// index loads the line, its header values, its settings and a fresh Items list filled from
        /// its batches, and an index at or beyond Lines.Count is ignored. After that, at most one
        /// of the location selection results or a combo box choice is applied, and a from-location
        /// result takes precedence.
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
                    if (Lines != null && Lines.Count > index)
                    {
                        Line = Lines[index];
                        Productno = Line.Get("productno");
                        Productname = Line.Get("productname");
                        DisplayTotalQuantity();
                        GetLineSettings();

                        // A new collection is built rather than the old one cleared, and
                        // UpdateOrderFile later stores this collection as the line's "batches".
                        Items = new ObservableCollection<ObservableDictionary<string, object>>();
                        GetBatches();
                    }
                }
                if (parameters.ContainsKey("selectedFromLocation"))
                {
                    var location = parameters.GetValue<IDictionary<string, object>>("selectedFromLocation");
                    UpdateFromLocation(location.Get("location"), location.Get("locationid"));
                }
                else if (parameters.ContainsKey("selectedNewLocation"))
                {
                    var location = parameters.GetValue<IDictionary<string, object>>("selectedNewLocation");
                    UpdateNewLocation(location.Get("location"), location.Get("locationid"));
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
        }

        /// <summary>
        /// Each stored batch is converted with ToObservable before it is added. A missing or empty
        /// list leaves Items empty.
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
        /// Derives behaviour from the loaded line. UseSerialno is true for "1" or "AllowEmpty" in
        /// any letter case, which switches the wording to serial numbers and hides the quantity
        /// column and editor. Location columns collapse when neither the typed field nor the
        /// selection is shown. A SerialnoMask on the line becomes the Regex used by
        /// ValidateBatchno.
        /// </summary>
        public void GetLineSettings()
        {
            if (Line != null)
            {
                UseSerialnoString = GetUseSerialnoString(Line, true);  // hack to figure out if UseSerialno is "1" or "AllowEmpty"
                UseSerialno = (new string[] { "1", "AllowEmpty" }).ContainsIgnoreCase(UseSerialnoString);
                BatchnoColumnHeader = UseSerialno ? Text("Serno") : Text("Batchno");
                SearchBarPlaceholder = UseSerialno ? Text("Serno") : Text("Batchno");
                if (!ShowFromLocation && !ShowFromLocationSelection)
                {
                    LocationColumnWidth = Extensions.GetGridLength(0, true);
                }
                if (!ShowNewLocation && !ShowNewLocationSelection)
                {
                    NewLocationColumnWidth = Extensions.GetGridLength(0, true);
                }
                if (UseSerialno)
				{
					QuantityColumnWidth = Extensions.GetGridLength(0, true);
					// ShowBatchQuantity is reset by ApplyConfig, so this call must follow
					// ApplyConfig for the quantity editor to stay hidden.
					ShowBatchQuantity = false;
				}
                if (!string.IsNullOrWhiteSpace(Line.Get("SerialnoMask")))
                {
                    Regex = new Regex(Line.Get("SerialnoMask"));
                }
            }
        }
        /// <summary>
        /// A scan passed in from the previous page is replayed only if it carries a batch number, a
        /// serial number or a serial list. After that, the initial selection and focus are queued.
        /// IsNavigating is cleared and RunActivation(true) runs even after an error alert.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (parameters?.ContainsKey("scannerData") == true)
                {
                    var scannerData = parameters.GetValue<ScannerData>("scannerData");
                    if (scannerData.Batchno != null || scannerData.Serialno != null || scannerData.SerialnoList?.Any() == true)
                    {
                        deviceService.RunOnMainThread(() => { OnScanned(scannerData); });
                    }
                }
                deviceService.RunOnMainThread(() => 
				{ 
                    InitializeFocus();
				});
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            IsNavigating = false;
            RunActivation(true);
        }
        /// <summary>
        /// Selects the last batch, so the newest entry is shown. With no batches, only the search
        /// bar gets focus, and only with a hardware keyboard.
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
                else
                {
                    if (CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Falls back from the argument to DefaultBatchLayout and then to DefaultLayout; if all are
        /// blank, the blank result is returned.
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
        /// Same fallback chain as GetLayout, using DefaultBatchPrinter and then DefaultPrinter.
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
        /// Prints the selected batch directly without opening the label page. Either flag makes
        /// FastPrint take the copies from the batch quantity. Nothing happens when no batch is
        /// selected.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedItem != null)
                {
                    var product = GetPrintProduct(SelectedItem);
                    var products = new List<IDictionary<string, object>>() { product };
                    await FastPrint(products, quantity, layout, printer, printLineQuantity | printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// With printLineQuantity, a product whose "batchquantity" is 3 gets "copies" = 3. Without
        /// it, copies stay as they are on the product and only quantity is passed.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity)
        {
            layout = GetLayout(layout);
            printer = GetPrinter(printer);
            if (printLineQuantity)
            {
                foreach (var product in products)
                {
                    product["copies"] = product.Get<int>("batchquantity");
                }
            }
            await printService.FastPrint(products, quantity, layout, printer);
        }

        /// <summary>
        /// Builds one merged product per batch in Items and prints them in a single call. An empty
        /// list prints nothing.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Items?.Count > 0)
                {
                    var products = new List<IDictionary<string, object>>();
                    foreach (var item in Items)
                    {
                        var product = GetPrintProduct(item);
                        products.Add(product);
                    }
                    await FastPrint(products, quantity, layout, printer, printLineQuantity | printErpQuantity);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns true when the key was handled. The print, configuration and back keys share
        /// LastKeyDown and ignore repeats within 300 ms, but still report the key as handled. Up
        /// and down move the selection by one row without wrapping and are not throttled. With
        /// nothing selected, IndexOf gives -1, so down selects the first row and up does nothing.
        /// Any other key, or an exception, returns false.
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
                if (keyCode == KeyCode.DpadUp)
                {
                    index = Items.IndexOf(SelectedItem);
                    if (index > 0)
                    {
                        // index is read before the dispatch, so the queued tap uses the row that
                        // was found when the key was pressed.
                        deviceService.RunOnMainThread(() => { ItemTapped(Items[index - 1]); });
                    }
                    return true;
                }
                if (keyCode == KeyCode.DpadDown)
                {
                    index = Items.IndexOf(SelectedItem);
                    if (Items.Count > index + 1)
                    {
                        deviceService.RunOnMainThread(() => { ItemTapped(Items[index + 1]); });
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
                if (keyCode == KeyCode.Back || keyCode == KeyCode.F1)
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
        /// Each singleton holds one handler, so these assignments replace whatever was set before.
        /// Deactivate clears them again.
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
        #endregion
        #region scanning
        /// <summary>
        /// Routes a scan. ValidateScannerData throws for scans that report an error or carry no
        /// data, and a GTIN that comes with batch data must belong to this line. A serial range or
        /// list is built on a background task while IsBusy is set. Otherwise the preferred batch
        /// number, picked as in GetBatchno, decides the path: when it is blank, AddScannerData adds
        /// dates or extra values to the selected batch; when it is present, AddBatch creates a new
        /// batch.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                ValidateScannerData(scannerData);
                if (!string.IsNullOrWhiteSpace(scannerData.GTIN) && HasBatchData(scannerData))
                {
                    if (!ValidateGTIN(scannerData))
                    {
                        return;
                    }
                }

                if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) && !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
                {
                    IsBusy = true;
                    Task.Run(async () =>
                    {
                        await AddSerialnoRange(scannerData.SerialnoFrom, scannerData.SerialnoTo, scannerData.SerialnoPrefix);
                    });
                }
				else if (scannerData.SerialnoList?.Any() == true)
				{
					IsBusy = true;
					Task.Run(async () =>
					{
						await AddSerialnoList(scannerData.SerialnoList);
					});
				}
                else if (string.IsNullOrWhiteSpace(!UseSerialno ? scannerData.Batchno ?? scannerData.Serialno ?? scannerData.GTIN : scannerData.Serialno ?? scannerData.Batchno ?? scannerData.GTIN))
                {
                    deviceService.RunOnMainThread(async () => { await AddScannerData(scannerData); });
                }
                else
                {
                    deviceService.RunOnMainThread(async () => { await AddBatch(scannerData); });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            }
        }

        /// <summary>
        /// The scanner's own error text is thrown first. Otherwise a scan is empty when it has no
        /// GTIN, batch or serial number, dates, complete range, serial list or extra values; a
        /// range counts only when both ends are present.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }
            if (string.IsNullOrWhiteSpace(scannerData.GTIN) &&
                string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno) &&
                scannerData.ExpiryDate == null && scannerData.BestBeforeDate == null && scannerData.ProductionDate == null &&
                (string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || string.IsNullOrWhiteSpace(scannerData.SerialnoTo)) &&
                scannerData.SerialnoList?.Any() != true &&
                scannerData.Extra?.Any() != true)
            {
                throw new BxException("No data in input");
            }
        }

        /// <summary>
        /// Accepts the GTIN when it equals, ignoring case, any unit GTIN or the line's GTIN, PLU,
        /// product number or supplier product number. With no line loaded, every GTIN is rejected.
        /// </summary>
        public bool ValidateGTIN(ScannerData scannerData)
        {
            var validGTIN = false;
            if (Line != null)
            {
                validGTIN =
                    Line.GetDictList("units").Any(u => u.Get("gtin").EqualsIgnoreCase(scannerData?.GTIN))
                    || Line.Get("gtin").EqualsIgnoreCase(scannerData?.GTIN)
                    || Line.Get("plu").EqualsIgnoreCase(scannerData?.GTIN)
                    || Line.Get("productno").EqualsIgnoreCase(scannerData?.GTIN)
                    || Line.Get("supplierproductno").EqualsIgnoreCase(scannerData?.GTIN);
            }
            if (validGTIN)
            {
                return true;
            }

            deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text("Unknown GTIN") + ": " + scannerData.GTIN, Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            return false;
        }
        /// <summary>
        /// Updates the selected batch from a scan that has no batch number. Dates are stored
        /// directly. An Extra "location" fills the from-location when that side is usable and still
        /// empty; otherwise it fills the new location when that side is usable, and it is dropped
        /// when neither is. Both location paths go through the unfocus handlers with focusOnError
        /// false, and those handlers validate and save on their own. The file is written here only
        /// when a value was stored directly.
        /// </summary>
        public async Task AddScannerData(ScannerData scannerData)
        {
            try
            {
                if (SelectedItem == null)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No batch selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                var updateOrderFile = false;

                DateTime? date = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
                if (date != null)
                {
                    SelectedItem["expirydate"] = date;
                    updateOrderFile = true;
                }
                if (scannerData.ProductionDate != null)
                {
                    SelectedItem["productiondate"] = scannerData.ProductionDate;
                    updateOrderFile = true;
                }
                foreach (var kvp in scannerData.Extra)
                {
                    if (kvp.Key.EqualsIgnoreCase("location"))
                    {
                        if ((FromLocationEnabled || FromLocationSelectionEnabled) && string.IsNullOrWhiteSpace(FromLocation))
                        {
                            await FromLocationUnfocused(kvp.Value.ToString(), false);
                        }
                        else if (NewLocationEnabled || NewLocationSelectionEnabled)
                        {
                            await NewLocationUnfocused(kvp.Value.ToString(), false);
                        }
                    }
                    else
                    {
                        SelectedItem[kvp.Key] = kvp.Value;
                        updateOrderFile = true;
                    }
                }
                ShowBatch(SelectedItem);
                if (updateOrderFile)
                {
                    UpdateOrderFile();
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Builds consecutive serial numbers from the range, inclusive at both ends, and adds them
        /// together: from "7" to "9" with prefix "SN" gives SN7, SN8 and SN9. The ends are parsed
        /// as integers, so a start of "007" also yields SN7, and non-numeric text raises an alert.
        /// If the end is below the start, the loop does not run and nothing is added. The first
        /// invalid number stops the loop, and none of the range is added.
        /// </summary>
        public async Task AddSerialnoRange(string serialnoFrom, string serialnoTo, string serialnoPrefix)
        {
            try
            {
                var from = int.Parse(serialnoFrom);
                var to = int.Parse(serialnoTo);
                var diff = to - from;
                var items = new List<ObservableDictionary<string, object>>();
                var addItems = true;
                for (int i = 0; i <= diff; i++)
                {
                    var newSerialno = $"{serialnoPrefix}{from + i}";
                    var item = await CreateSerialnoItem(newSerialno);
                    if (item == null)
                    {
                        addItems = false;
                        break;
                    }
                    items.Add(item);
                }
                if (addItems)
                {
                    await AddItems(items);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // IsBusy was set before the background task started and is cleared on the main
                // thread whatever the outcome.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }
		/// <summary>
		/// Follows the same all-or-nothing rule as the range: every serial number must pass
		/// ValidateBatchno before any is added.
		/// </summary>
		public async Task AddSerialnoList(List<string> serialnoList)
		{
			try
			{
				var items = new List<ObservableDictionary<string, object>>();
				var addItems = true;
                for (int i = 0; i < serialnoList.Count; i++)
                {
                    var item = await CreateSerialnoItem(serialnoList[i]);
					if (item == null)
					{
						addItems = false;
						break;
					}
					items.Add(item);
				}
				if (addItems)
				{
					await AddItems(items);
				}
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
			finally
			{
				deviceService.RunOnMainThread(() => { IsBusy = false; });
			}
		}

		/// <summary>
		/// Returns null when validation fails, which callers treat as a signal to stop. Each entry
		/// gets quantity 1 and a fresh GUID id.
		/// </summary>
		public async Task<ObservableDictionary<string, object>> CreateSerialnoItem(string serialno)
		{
			var validBatchno = await ValidateBatchno(serialno);
			if (!validBatchno)
			{
				return null;
			}

			var batchguid = Guid.NewGuid().ToString();

			return new ObservableDictionary<string, object>
			{
				{ "productno", Line.Get("productno") },
				{ "batchno", serialno },
				{ "id", batchguid },
				{ "quantity", 1 }
			};
		}

		/// <summary>
		/// Checks all new entries against the limit at once before adding any. The list changes run
		/// on the main thread. ItemTapped(Items[0]) selects the first row of the whole list, which
		/// is the first new entry only when the list was empty before.
		/// </summary>
		public async Task AddItems(List<ObservableDictionary<string, object>> items)
		{
			try
			{
				if (items == null || !items.Any())
				{
					return;
				}
				// Each entry counts as 1, with a previous quantity of 0: five serial numbers on a
				// line totalling 8 give 13, which is compared with the limit.
				if (await HandleExceedQuantity(items.Count, 0))
				{
					return;
				}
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
					catch (Exception ex)
					{
						dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					}
				});
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}
        #endregion
        #region Properties

        public ObservableDictionary<string, object> Order
        {
            get
            {
                return _order;
            }
            set
            {
                SetProperty(ref _order, value);
            }
        }
        public ObservableDictionary<string, object> Line
        {
            get
            {
                return _line;
            }
            set
            {
                SetProperty(ref _line, value);
            }
        }
        /// <summary>
        /// These are plain properties without change notification. Lines is set from the navigation
        /// parameters, and the other three are set by GetLineSettings.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get; set; }
        public bool UseSerialno { get; set; }
        public string UseSerialnoString { get; set; }
        public Regex Regex { get; set; }
        public double BatchOverviewHeaderWidth
        {
            get
            {
                return _batchOverviewHeaderWidth;
            }
            set
            {
                SetProperty(ref _batchOverviewHeaderWidth, value);
            }
        }

        /// <summary>
        /// Both this setter and Productname's rebuild ProductInfo from the two values, so "P1" and
        /// "Bolt" give "P1 - Bolt". Until both are set, one side of the text is empty.
        /// </summary>
        public string Productno
        {
            get
            {
                return _productno;
            }
            set
            {
                SetProperty(ref _productno, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        public bool ShowProductno
        {
            get
            {
                return _showProductno;
            }
            set
            {
                SetProperty(ref _showProductno, value);
            }
        }

        public string Productname
        {
            get
            {
                return _productname;
            }
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }

        public bool ShowProductname
        {
            get
            {
                return _showProductname;
            }
            set
            {
                SetProperty(ref _showProductname, value);
            }
        }

        public string ProductInfo
        {
            get { return _productInfo; }
            set { SetProperty(ref _productInfo, value); }
        }

        public bool ShowProductInfo
        {
            get { return _showProductInfo; }
            set { SetProperty(ref _showProductInfo, value); }
        }

        public string SearchBarPlaceholder
        {
            get { return _searchBarPlaceholder; }
            set { SetProperty(ref _searchBarPlaceholder, value); }
        }

        public string SearchText
        {
            get { return _searchText; }
            set { SetProperty(ref _searchText, value); }
        }

        public bool SearchFocused
        {
            get { return _searchFocused; }
            set { SetProperty(ref _searchFocused, value); }
        }
        public string TotalQuantityHeader
        {
            get { return _totalQuantityHeader; }
            set { SetProperty(ref _totalQuantityHeader, value); }
        }

        public string TotalQuantity
        {
            get { return _totalQuantity; }
            set { SetProperty(ref _totalQuantity, value); }
        }

        public bool ShowTotalQuantity
        {
            get { return _showTotalQuantity; }
            set { SetProperty(ref _showTotalQuantity, value); }
        }

        public string QuantityHeader
        {
            get { return _quantityHeader; }
            set { SetProperty(ref _quantityHeader, value); }
        }

        public string Quantity
        {
            get { return _quantity; }
            set { SetProperty(ref _quantity, value); }
        }

        public bool ShowBatchQuantity
        {
            get { return _showBatchQuantity; }
            set { SetProperty(ref _showBatchQuantity, value); }
        }

        public bool QuantityFocused
        {
            get { return _quantityFocused; }
            set { SetProperty(ref _quantityFocused, value); }
        }

        public bool QuantityEnabled
        {
            get { return _quantityEnabled; }
            set { SetProperty(ref _quantityEnabled, value); }
        }

        public string FromLocationHeader
        {
            get { return _fromLocationHeader; }
            set { SetProperty(ref _fromLocationHeader, value); }
        }

        public bool ShowFromLocationHeader
        {
            get { return _showFromLocationHeader; }
            set { SetProperty(ref _showFromLocationHeader, value); }
        }

        public string FromLocation
        {
            get { return _fromLocation; }
            set { SetProperty(ref _fromLocation, value); }
        }

        public bool ShowFromLocation
        {
            get { return _showFromLocation; }
            set { SetProperty(ref _showFromLocation, value); }
        }

        public bool FromLocationFocused
        {
            get { return _fromLocationFocused; }
            set { SetProperty(ref _fromLocationFocused, value); }
        }

        public bool FromLocationEnabled
        {
            get { return _fromLocationEnabled; }
            set { SetProperty(ref _fromLocationEnabled, value); }
        }

        /// <summary>
        /// Turning selection on hides the typed entry; turning it off leaves ShowFromLocation as it
        /// is.
        /// </summary>
        public bool ShowFromLocationSelection
        {
            get { return _showFromLocationSelection; }
            set
            { 
                SetProperty(ref _showFromLocationSelection, value);
                if (value)
                {
                    ShowFromLocation = false;
                }
            }
        }

        /// <summary>
        /// The icon color follows the enabled state, switching between two fixed color values.
        /// </summary>
        public bool FromLocationSelectionEnabled
        {
            get { return _fromLocationSelectionEnabled; }
            set 
            {
                SetProperty(ref _fromLocationSelectionEnabled, value);
                FromLocationSelectionIconColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6"); 
            }
        }

        public Color FromLocationSelectionIconColor
        {
            get { return _fromLocationSelectionIconColor; }
            set { SetProperty(ref _fromLocationSelectionIconColor, value); }
        }

        public string NewLocationHeader
        {
            get { return _newLocationHeader; }
            set { SetProperty(ref _newLocationHeader, value); }
        }

        public bool ShowNewLocationHeader
        {
            get { return _showNewLocationHeader; }
            set { SetProperty(ref _showNewLocationHeader, value); }
        }

        public string NewLocation
        {
            get { return _newLocation; }
            set { SetProperty(ref _newLocation, value); }
        }

        public bool ShowNewLocation
        {
            get { return _showNewLocation; }
            set { SetProperty(ref _showNewLocation, value); }
        }

        public bool NewLocationFocused
        {
            get { return _newLocationFocused; }
            set { SetProperty(ref _newLocationFocused, value); }
        }

        public bool NewLocationEnabled
        {
            get { return _newLocationEnabled; }
            set { SetProperty(ref _newLocationEnabled, value); }
        }

        /// <summary>
        /// Turning selection on hides the typed new-location entry; turning it off leaves
        /// ShowNewLocation unchanged.
        /// </summary>
        public bool ShowNewLocationSelection
        {
            get { return _showNewLocationSelection; }
            set
            {
                SetProperty(ref _showNewLocationSelection, value);
                if (value)
                {
                    ShowNewLocation = false;
                }
            }
        }

        public bool NewLocationSelectionEnabled
        {
            get { return _newLocationSelectionEnabled; }
            set
            {
                SetProperty(ref _newLocationSelectionEnabled, value);
                NewLocationSelectionIconColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6"); 
            }
        }

        public Color NewLocationSelectionIconColor
        {
            get { return _newLocationSelectionIconColor; }
            set { SetProperty(ref _newLocationSelectionIconColor, value); }
        }

        /// <summary>
        /// CanDeleteLine follows whether a batch is selected, which gates both the delete and the
        /// print commands.
        /// </summary>
        public ObservableDictionary<string, object> SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                SetProperty(ref _selectedItem, value);
                CanDeleteLine = value != null;
            }
        }

        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get { return _items; }
            set { SetProperty(ref _items, value); }
        }

        public GridLength LocationColumnWidth
        {
            get { return _locationColumnWidth; }
            set { SetProperty(ref _locationColumnWidth, value); }
        }

        public string LocationColumnHeader
        {
            get { return _locationColumnHeader; }
            set { SetProperty(ref _locationColumnHeader, value); }
        }

        public GridLength NewLocationColumnWidth
        {
            get { return _newLocationColumnWidth; }
            set { SetProperty(ref _newLocationColumnWidth, value); }
        }

        public string NewLocationColumnHeader
        {
            get { return _newLocationColumnHeader; }
            set { SetProperty(ref _newLocationColumnHeader, value); }
        }

        public GridLength BatchnoColumnWidth
        {
            get { return _batchnoColumnWidth; }
            set { SetProperty(ref _batchnoColumnWidth, value); }
        }

        public string BatchnoColumnHeader
        {
            get { return _batchnoColumnHeader; }
            set { SetProperty(ref _batchnoColumnHeader, value); }
        }

        public GridLength QuantityColumnWidth
        {
            get { return _quantityColumnWidth; }
            set { SetProperty(ref _quantityColumnWidth, value); }
        }

        public string QuantityColumnHeader
        {
            get { return _quantityColumnHeader; }
            set { SetProperty(ref _quantityColumnHeader, value); }
        }

        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }

        public bool ShowBackButton
        {
            get { return _showBackButton; }
            set { SetProperty(ref _showBackButton, value); }
        }

        public string DeleteLineButtonText
        {
            get { return _deleteLineButtonText; }
            set { SetProperty(ref _deleteLineButtonText, value); }
        }

        public bool ShowDeleteLineButton
        {
            get { return _showDeleteLineButton; }
            set { SetProperty(ref _showDeleteLineButton, value); }
        }

        /// <summary>
        /// Also sets the delete button color from the same two color values the selection icons
        /// use.
        /// </summary>
        public bool CanDeleteLine
        {
            get
            {
                return _canDeleteLine;
            }
            set
            {
                SetProperty(ref _canDeleteLine, value);
                DeleteLineButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }

        public Color DeleteLineButtonColor
        {
            get { return _deleteLineButtonColor; }
            set { SetProperty(ref _deleteLineButtonColor, value); }
        }

        public string PrintLineButtonText
        {
            get { return _printLineButtonText; }
            set { SetProperty(ref _printLineButtonText, value); }
        }

        public bool ShowPrintLineButton
        {
            get { return _showPrintLineButton; }
            set { SetProperty(ref _showPrintLineButton, value); }
        }

        public string ConfirmButtonText
        {
            get { return _confirmButtonText; }
            set { SetProperty(ref _confirmButtonText, value); }
        }

        public bool ShowConfirmButton
        {
            get { return _showConfirmButton; }
            set { SetProperty(ref _showConfirmButton, value); }
        }
        #endregion
    }
}
