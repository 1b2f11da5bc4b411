/*
 * Serves as the shared base view model for the scanning and order screens: it holds the busy and
 * loading state that pages bind to, reads routine and line settings, prices and splits order
 * lines, checks scans against line rules, and drives navigation to picker pages. Most pickers
 * follow one pattern: a RunX method sets IsBusy and starts the matching method on a background
 * task, which builds NavigationParameters, navigates on the main thread and clears IsBusy in
 * finally. The chosen value comes back through OnNavigatedTo or ComboBox_ItemSelected. Routine and
 * Screen feed every settings and translation lookup, so they must be set before either is read.
 */
using System;
using System.Collections.Generic;
using Prism.Navigation;
using Prism.Mvvm;
using System.Linq;
using PelleRix.Exceptions;
using System.Threading.Tasks;
using System.Text;
using Xamarin.Forms;
using System.Globalization;
using Newtonsoft.Json;
using Prism.Events;

namespace PelleRix
{
    /// <summary>
    /// Implements INavigatedAware through the virtual OnNavigatedTo and OnNavigatedFrom, and
    /// IConfirmNavigation through CanNavigate. ApplyConfig, TranslateText, Activate, Deactivate,
    /// GetUseBatchnoString and GetUseLocationString are virtual, so a derived view model can change
    /// them.
    /// </summary>
    public class BxViewModel : BindableBase, INavigatedAware, IConfirmNavigation
    {
        /// <summary>
        /// The services are injected once and kept for the object's life. Error and customer
        /// dialogs pass configService.GetSetting("system", "sounds") != "false" as their last
        /// argument, so sound stays on for any value other than exactly "false", including a blank
        /// or missing one. The download, config and update prompts pass false instead.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IApiCallManager apiCallManager;
        private readonly IBxRepository bxRepository;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly ITranslationService translationService;
        private readonly IDataService dataService;
        private readonly IFileService fileService;
        private readonly IToastService toastService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// Routine names the config section read by GetSetting(Routine, ...), the routine part of
        /// per-line cfg_ keys, the fallback lock routine and the translation routine. Screen is the
        /// default translation screen, and OnNavigatedTo publishes it to CurrentSession.
        /// </summary>
        public string Routine { get; set; }
        public string Screen { get; set; }

        /// <summary>
        /// Starts true, so IsBusy changes leave activation alone until something sets it to false.
        /// CanNavigate sets it back to true when the page is left.
        /// </summary>
        private bool _isNavigating = true;
        public bool IsNavigating
        {
            get
            {
                return _isNavigating;
            }
            set
            {
                SetProperty(ref _isNavigating, value);
            }
        }

        private bool _isSearching;
        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }
            set
            {
                SetProperty(ref _isSearching, value);
                // IsLoading follows whichever of IsSearching and IsBusy was set last. Clearing one
                // of them therefore turns IsLoading off even while the other is still true.
                IsLoading = value;
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                SetProperty(ref _isBusy, value);
                IsLoading = value;

                // Only start Activation/Deactivation if we're not navigating
                if (!IsNavigating)
                {
                    // RunActivation receives the inverse of value: going busy deactivates the page
                    // and leaving busy activates it. While IsNavigating is true neither happens,
                    // so a busy spell that ends after CanNavigate does not reactivate a page that
                    // is being left.
                    RunActivation(!value);
                }
            }
        }
        
        private bool _isLoading;
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                SetProperty(ref _isLoading, value);
            }
        }

        #region Action saved from page
        /// <summary>
        /// These delegates start null, except the four that the constructor assigns. The class
        /// itself invokes only ComboBoxItemSelected, and it does so through ?.Invoke, so an
        /// unassigned delegate is simply skipped.
        /// </summary>
        private Action<string, string, string, string, double?> _addClientUI;
        public Action<string, string, string, string, double?> AddClientUI
        {
            get { return _addClientUI; }
            set { SetProperty(ref _addClientUI, value); }
        }
        private Action<string,bool> _setValueToFocusedEntry;
        public Action<string,bool> SetValueToFocusedEntry
        {
            get { return _setValueToFocusedEntry; }
            set { SetProperty(ref _setValueToFocusedEntry, value); }
        }
        private Action _setFocusToFirstEntry;
        public Action SetFocusToFirstEntry
        {
            get { return _setFocusToFirstEntry; }
            set { SetProperty(ref _setFocusToFirstEntry, value); }
        }
        private Action _setFocusToFirstRepeatableEntry;
        public Action SetFocusToFirstRepeatableEntry
        {
            get { return _setFocusToFirstRepeatableEntry;}
            set { SetProperty(ref _setFocusToFirstRepeatableEntry, value); }
        }
        private Action _headValuesChanged;
        public Action HeadValuesChanged
        {
            get { return _headValuesChanged; }
            set { SetProperty(ref _headValuesChanged, value); }
        }
        private Action _lineValuesChanged;
        public Action LineValuesChanged
        {
            get { return _lineValuesChanged; }
            set { SetProperty(ref _lineValuesChanged, value); }
        }
        private Action<string> _comboBoxTapped;
        public Action<string> ComboBoxTapped
        {
            get { return _comboBoxTapped; }
            set { SetProperty(ref _comboBoxTapped, value); }
        }
        private Action<string,string> _comboBoxItemSelected;
        public Action<string,string> ComboBoxItemSelected
        {
            get { return _comboBoxItemSelected; }
            set { SetProperty(ref _comboBoxItemSelected, value); }
        }
        private Action<string,object> _lookupComboBoxTapped;
        public Action<string,object> LookupComboBoxTapped
        {
            get { return _lookupComboBoxTapped; }
            set { SetProperty(ref _lookupComboBoxTapped, value); }
        }
        private Action<string,string> _barcodeLabelTapped;
        public Action<string,string> BarcodeLabelTapped
        {
            get { return _barcodeLabelTapped; }
            set { SetProperty(ref _barcodeLabelTapped, value); }
        }

        /// <summary>
        /// Activate and Deactivate set these flags to true. Nothing in this class sets them back to
        /// false, so each one records that the step has happened at least once.
        /// </summary>
        public bool Activated { get; set; }
        public bool Deactivated { get; set; }
        #endregion

        private List<IDictionary<string, object>> _extraColumns = new List<IDictionary<string, object>>();
        public List<IDictionary<string, object>> ExtraColumns
        {
            get { return _extraColumns; }
            set { SetProperty(ref _extraColumns, value); }
        }
        private List<IDictionary<string, object>> _extraColumnHeaders = new List<IDictionary<string, object>>();
        public List<IDictionary<string, object>> ExtraColumnHeaders
        {
            get { return _extraColumnHeaders; }
            set { SetProperty(ref _extraColumnHeaders, value); }
        }

        /// <summary>
        /// Read only by LockOrders. When it is false, lock failures never reach the caller,
        /// whatever throwOnError says.
        /// </summary>
        public bool ShowLock { get; set; } = true;
        /// <summary>
        /// These are the key prefixes GetValuesToValidate uses to pick line entries that need
        /// checking. ValidateFields checks each of them under its own literal prefix, so a prefix
        /// added here with no matching check would be reported by HasValuesToValidate but never
        /// tested.
        /// </summary>
        public string[] ValidationProperties { get; set; } = new string[] { "validate_", "validateMin_", "validateMax_", "validateMinDate_", "validateMaxDate_" };

        ScrollToPosition? _selectedItemPosition;
        public ScrollToPosition? SelectedItemPosition
        {
            get
            {
                return _selectedItemPosition;
            }
            set
            {
                SetProperty(ref _selectedItemPosition, value);
            }
        }

        /// <summary>
        /// Points at GlobalContext.Instance.DeviceConfig. OnNavigatedTo and SetDeviceConfig
        /// reassign it from there, while ClearDeviceConfig empties its contents in place.
        /// </summary>
        private ObservableDictionary<string, object> _deviceConfig;
        public ObservableDictionary<string, object> DeviceConfig
        {
            get { return _deviceConfig; }
            set { SetProperty(ref _deviceConfig, value); }
        }

        private Action<string,string> _deviceConfigComboBoxTapped;
        public Action<string,string> DeviceConfigComboBoxTapped
        {
            get { return _deviceConfigComboBoxTapped; }
            set { SetProperty(ref _deviceConfigComboBoxTapped, value); }
        }

        /// <summary>
        /// SelectWarehouse fills Warehouses from the local table or the API, asking for 100 rows.
        /// SelectLineStatus fills LineStatuses with untranslated status keys, in the same order as
        /// the translated list items it shows.
        /// </summary>
        public List<IDictionary<string, object>> Warehouses { get; set; }
        public List<string> LineStatuses { get; set; }

        public DateTime LastKeyDown { get; set; } = DateTime.Now.AddSeconds(-1);

        /// <summary>
        /// Only stores the services and wires the four tap delegates to their Run methods. Routine
        /// and Screen stay null until a derived class or caller sets them.
        /// </summary>
        public BxViewModel(INavigationService navigationService, IApiCallManager apiCallManager, IBxRepository bxRepository, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, ITranslationService translationService, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService)
        {
            this.navigationService = navigationService;
            this.apiCallManager = apiCallManager;
            this.bxRepository = bxRepository;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.translationService = translationService;
            this.dataService = dataService;
            this.fileService = fileService;
            this.toastService = toastService;
            this.errorReportService = errorReportService;

            // We want these to show up in bindings -> so we don't set them straight to methods in RunX
            ComboBoxTapped = (tableName) =>
            {
                RunComboBoxTapped(tableName);
            };
            LookupComboBoxTapped = (tableName, filterValue) =>
            {
                RunLookupComboBoxTapped(tableName, filterValue);
            };
            DeviceConfigComboBoxTapped = (tableName, propertyName) =>
            {
                RunDeviceConfigComboBoxTapped(tableName, propertyName);
            };
            BarcodeLabelTapped = (barcode, barcodeFormat) =>
            {
                RunBarcodeLabelTapped(barcode, barcodeFormat);
            };
        }
        
        #region Common methods
        public async Task<bool> ValidateScan(ScannerData scannerData, IDictionary<string, object> line, string orderId = null, bool disableIsBusy = true)
        {
            try
            {
                // The scanned fields become the request body and the keys below are added on top,
                // so any scanned value under the same key is overwritten.
                var inputDict = scannerData.ToExpando();

                var orderno = line.Get("orderno");
                // A line with no orderno, or with orderno "0", falls back to orderId. For example,
                // orderno "" with orderId "1005" sends "1005", while a line orderno of "42" is
                // kept.
                inputDict["orderno"] = string.IsNullOrWhiteSpace(orderno) || orderno == "0" ? orderId : orderno;

                inputDict["orderid"] = orderId;
                inputDict.SetEmployeeOnOrder(Routine);

                // ValidateScanExporterRoutine resolves through GetLineSetting, so it can come from
                // the line's cfg keys or from the routine config. The key is sent only when it is
                // non-blank.
                var exporterRoutine = GetLineSetting(line, "ValidateScanExporterRoutine");
                if (!string.IsNullOrWhiteSpace(exporterRoutine))
                {
                    inputDict["exporterroutine"] = exporterRoutine;
                }

                var response = await apiCallManager.Post("validatescan", "1.0", inputDict);
                if (!response.Success)
                {
                    // The server's error text is used when there is one. Otherwise the message is
                    // built from the status code, with its numeric value first and its name after.
                    var errorMessage = "";
                    if (!string.IsNullOrWhiteSpace(response.Error))
                    {
                        errorMessage = response.Error;
                    }
                    else
                    {
                        errorMessage = $"{Text("Validation failed with status code")}: {(int)response.StatusCode} - {response.StatusCode}";                                
                    }
                    // The alert is queued to the main thread because after the await this method
                    // may be running elsewhere. The dialog is not awaited, so false is returned
                    // without waiting for the user.
                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Error"), Text(errorMessage), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    });
                }
                return response.Success;
            }
            catch (Exception ex)
            {
                
                // Exceptions from building inputDict or from the request end up here. The method
                // then falls through to return false.
                var errorMessage = Text("Validation failed") + ": " + Text(ex.Message);
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), errorMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                // Runs on every path, after the return value is decided. Callers that chain
                // further work under the same busy state pass disableIsBusy as false. Clearing
                // IsBusy on the main thread also runs RunActivation(true) when no navigation is
                // under way.
                if (disableIsBusy)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        IsBusy = false;
                    });
                }
            }
            return false;
        }

        /// <summary>
        /// Builds filters for an online pickinglistbatches lookup of the line's product. productno
        /// is always included, warehouse only when the line has one, then a batchno or free query
        /// from the scan, then one filter per extra scanned field. At most batchLimit rows are
        /// fetched.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> SearchOnlinePickinglistBatches(IDictionary<string, object> line, ScannerData scannerData, bool useSerialno, int batchLimit)
        {
            var filters = new List<UrlFilter>();
            filters.Add(new UrlFilter("productno", true, line.Get("productno")));

            if (!string.IsNullOrWhiteSpace(line.Get("warehouse")))
            {
                filters.Add(new UrlFilter("warehouse", true, line.Get("warehouse")));
            }
            
            // useSerialno decides which scanned value wins when both exist. With Batchno "B1" and
            // Serialno "S9", true gives "S9" and false gives "B1". Each falls back to the other
            // when missing, and a null scannerData yields null, so no batch filter is added.
            var scanResult = useSerialno ? (scannerData?.Serialno ?? scannerData?.Batchno) : (scannerData?.Batchno ?? scannerData?.Serialno);
            if (!string.IsNullOrWhiteSpace(scanResult))
            {
                filters.Add(new UrlFilter("batchno", true, scanResult));
            }
            // Legacy barcode formats might have gtin, but set query otherwise
            else if (!string.IsNullOrWhiteSpace(scannerData?.GTIN))
            {
                filters.Add(new UrlFilter("query", scannerData.GTIN));
            }

            if (scannerData?.Extra?.Count > 0)
            {
                // Every extra scanned key becomes a filter on the field of the same name. Values
                // are turned into strings, and null stays null.
                foreach (var kvp in scannerData.Extra)
                {
                    filters.Add(new UrlFilter(kvp.Key, true, kvp.Value?.ToString()));
                }
            }

            // A routine-level batchesQueryName is sent as post data. Without it postData stays
            // null.
            var queryName = configService.GetSetting(Routine, "batchesQueryName");
            Dictionary<string, object> postData = null;
            if (!string.IsNullOrWhiteSpace(queryName))
            {
                postData = new Dictionary<string, object>();
                postData.Add("queryName", queryName);
            }

            return await apiCallManager.GetItems("pickinglistbatches", "1.0", filters, postData, batchLimit, true);
        }

        /// <summary>
        /// Returns the unit price after discounts, with tax added when includeTax is set. Example:
        /// price 100, originalPrice 100 and discount1 10 give 90; an order discount of 5 gives
        /// 85.5; tax 25 then gives 106.875. Without tax, 85.5 is returned and netprice 85.5 is
        /// stored on the line.
        /// </summary>
        public double GetLinePrice(ObservableDictionary<string, object> order, ObservableDictionary<string, object> line, bool withOverride, bool includeTax = false)
        {
            double price;
            double origPrice = line.Get<double>("price");
            // When the price has been overridden (it differs from originalPrice) and withOverride
            // is true, discount1 is skipped. A price of 80 against originalPrice 100 stays 80
            // before the order discount. With withOverride false the line discount always applies.
            if (origPrice != line.Get<double>("originalPrice") && withOverride)
            {
                // This is to get prices to match on discounts when override price has been changed on the line
                price = origPrice;
            }
            // Always calculate line discount
            else
            {
                price = origPrice - (origPrice * (line.Get<double>("discount1") / 100));
            }

            // Order discount
            var headerDiscount = order?.Get<double>("discount");
            // headerDiscount is null when order is null, and null > 0 is false, so no order
            // discount is applied in that case.
            if (headerDiscount > 0)
            {
                price = price - (price * (headerDiscount.Value / 100));
            }

            if (includeTax)
            {
                price = price + (price * (line.Get<double>("tax") / 100));
            }
            else
            {
                // netprice is written only on the tax-free path, so a call with includeTax leaves
                // the stored net price alone. The returned value itself is not rounded.
                line["netprice"] = Math.Round(price, 2); // Round to 2 decimals to match numbers in BX
            }

            return price;
        }
        
        /// <summary>
        /// Finds the product with the same productno, ignoring case, and lays the order line over
        /// it. It returns null when there is no match, or when the product's Status-plus-Routine
        /// field is Hidden or Disabled. The matched dictionary inside products is changed in place
        /// and returned, not copied, so the caller's list sees the new values.
        /// </summary>
        public IDictionary<string, object> CopyOrderLine(IDictionary<string, object> line, List<IDictionary<string, object>> products)
        {
            var productLine = products.FirstOrDefault(p => p.Get("productno").EqualsIgnoreCase(line.Get("productno")));
            // The status key is built from Routine: Routine "sales" reads "Statussales". Any other
            // status, blank included, lets the copy go ahead.
            if (productLine == null || new string[] { "Hidden", "Disabled" }.ContainsIgnoreCase(productLine.Get("Status" + Routine)))
            {
                return null;
            }

            // Copy all values, except those fields, from the orderLine to the productLine
            var fieldsToExclude = (configService.GetSetting(Routine, "OrderCopyLinesIgnoreFields") ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            foreach (var kvp in line)
            {
                if (!fieldsToExclude.ContainsIgnoreCase(kvp.Key))
                {
                    productLine[kvp.Key] = kvp.Value;
                }
            }
            // The copy is always marked as a new line, whatever status the source line had.
            // SelectLineStatus and SetLineColor both treat "new" lines specially.
            productLine["bxstatus"] = "new";
            return productLine;
        }
        
        /// <summary>
        /// Defaults to the batches endpoint at version 1.0. A routine BatchQuery setting replaces
        /// the endpoint name and switches the version to 2.0, and the pair is returned as (url,
        /// version).
        /// </summary>
        public (string, string) GetBatchUrlService()
        {
            var url = "batches";
            var version = "1.0";

            var batchQuery = configService.GetSetting(Routine, "BatchQuery");
            if (!string.IsNullOrWhiteSpace(batchQuery))
            {
                url = batchQuery;
                version = "2.0";
            }
            return (url, version);
        }

        /// <summary>
        /// Adds one "inject" filter for each comma-separated field name in injectFilters, taking
        /// its value from input. With injectFilters "customerno, project" and input holding only
        /// customerno, one filter is added. A null input, or a missing value, adds nothing for that
        /// name.
        /// </summary>
        public void AddInjectFilters(List<UrlFilter> filters, string injectFilters, IDictionary<string, object> input)
        {
            var injections = injectFilters.Split(new string[] { ","}, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            foreach (var injection in injections)
            {
                var value = input?.Get<object>(injection);
                if (value == null)
                {
                    continue;
                }

                var filter = new UrlFilter(injection, value) { FType = "inject" };
                filters.Add(filter);
            }
        }

        public (bool, double) GetExceedQuantitySetting(IDictionary<string, object> line, string erpQuantityProperty)
        {
            // The setting either says "true" (exceeding is allowed) or gives a maximum. Commas
            // become dots, so "12,5" parses as 12.5 under the invariant culture.
            var setting = GetLineSetting(line, "ExceedQuantity")?.Replace(",", ".");

            var exceedQuantity = setting.EqualsIgnoreCase("true");
            // Any non-number, "true" included, makes the line's ERP quantity the maximum.
            // AllowDecimalPoint alone rejects signs, so "-5" also falls back. Setting "true" with
            // an ERP quantity of 8 returns (true, 8); setting "12,5" returns (false, 12.5).
            if (!double.TryParse(setting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var maxQuantity))
            {
                maxQuantity = line.Get<double>(erpQuantityProperty);
            }
            // The maximum is rounded to four decimals and then clamped at 0, so an ERP quantity of
            // -3 gives a maximum of 0.
            maxQuantity = Math.Round(maxQuantity, 4);
            if (maxQuantity < 0)
            {
                maxQuantity = 0;
            }
            return (exceedQuantity, maxQuantity);
        }

        /// <summary>
        /// Marks a line as touched. bxstatus becomes "changed" only when it is blank, so "new" or
        /// "Confirmed" survive. The started and changed times are then stamped through
        /// SetStartedTime using the line's quantity. A null line is ignored.
        /// </summary>
        public void SetBxStatusChanged(IDictionary<string, object> line, ITimeService timeService)
        {
            if (line == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(line.Get("bxstatus")))
            {
                line["bxstatus"] = "changed";
            }
            SetStartedTime(line, line.Get<double>("quantity"), timeService);
        }

        /// <summary>
        /// Appends a timestamped entry to the order's error list and writes the list back under
        /// bxerrormessages. The time comes from the passed timeService, not from the system clock.
        /// </summary>
        public void SettErrorMessageOnOrder(IDictionary<string, object> order, string errorMessage, ITimeService timeService)
        {
            try
            {
                var errorMessages = order.GetDictList("bxErrorMessages");
                var errorDict = new Dictionary<string, object>() { 
                    { "timestamp", timeService.GetCurrentTime() }, 
                    { "message", errorMessage } };
                errorMessages.Add(errorDict);
                order["bxerrormessages"] = errorMessages;
            }
            catch
            {
                // Error trying to set message, praying that nothing important was being done or at least could still be done
            }
        }

        /// <summary>
        /// The error alert, shown on the main thread.
        /// </summary>
        public void ShowError(Exception ex)
        {
            deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
        }

        /// <summary>
        /// Writes the order to its draft file in folder, the one the order menu lists. The file
        /// name is made once and kept in the order, so every save overwrites the same draft.
        /// </summary>
        public void WriteOrderFile(IDictionary<string, object> order, string folder)
        {
            if (!order.ContainsKey("filename"))
            {
                order["filename"] = $"{Guid.NewGuid()}.json";
            }
            // The folder is created on first use, so callers need not prepare it.
            if (!fileService.DirectoryExists(folder))
            {
                fileService.CreateDirectory(folder);
            }
            // The whole order is serialized, filename key included. A draft loaded back from this
            // file therefore carries its name, and later saves hit the same file.
            fileService.WriteFile(folder + "/" + order.Get("filename"), JsonConvert.SerializeObject(order));
        }

        /// <summary>
        /// bxstartedtime is set once, on the first call with a positive quantity, and is never
        /// moved. bxchangedtime is refreshed on every call, so a zero-quantity call updates only
        /// the change time. The presence test ignores case, so an existing bxStartedTime in any
        /// casing blocks the write.
        /// </summary>
        public void SetStartedTime(IDictionary<string, object> line, double quantity, ITimeService timeService)
        {
            var now = timeService.GetCurrentTime();
            if (!line.ContainsKeyIgnoreCase("bxStartedTime") && quantity > 0)
            {
                line["bxstartedtime"] = now;
            }
            line["bxchangedtime"] = now;
        }

        /// <summary>
        /// Joins number and name with " - " when both are present, giving for example "1001 -
        /// Bolt". When one is blank the other is returned alone, and when both are blank the result
        /// is an empty string.
        /// </summary>
        public string GetProductInfo(string productno, string productname)
        {
            if (string.IsNullOrWhiteSpace(productno) && string.IsNullOrWhiteSpace(productname))
            {
                return "";
            }
            if (string.IsNullOrWhiteSpace(productno))
            {
                return productname;
            }
            if (string.IsNullOrWhiteSpace(productname))
            {
                return productno;
            }
            return productno + " - " + productname;
        }

        /// <summary>
        /// Used to match additional fields, when GS1 128 format has custom identifiers
        /// We are validating it because the same product might exist under different custom
        /// identifiers.
        /// </summary>
        public ScannerData MatchTryFields(ScannerData scannerData)
        {
            // TryFields, OutputFields and RegexMatch must all be present. The Product table is
            // then queried for one row matching TryFields. Only when such a row exists is the
            // barcode re-parsed through CustomBarcodeService with the output fields; otherwise
            // scannerData is returned unchanged.
            if (scannerData.TryFields?.Count > 0 && scannerData.OutputFields?.Count > 0 && scannerData.RegexMatch != null)
            {
                var scannerResult = bxRepository.GetItems("Product", 1, false, scannerData.TryFields);
                if (scannerResult?.Count > 0)
                {
                    return CustomBarcodeService.GetScannerData(scannerData.OutputFields, scannerData.RegexMatch, scannerData.GTIN, true);
                }
            }
            return scannerData;
        }

        public void SetLocationValues(IDictionary<string, object> locationDict, IDictionary<string, object> item)
        {
            // Copies every location key onto item except productno, quantity, stockquantity and
            // batches, compared ignoring case. The item keeps its own product, amounts and batch
            // list while taking all other location keys.
            foreach (var kvp in locationDict)
            {
                if (!new string[] { "productno", "quantity", "stockquantity", "batches" }.ContainsIgnoreCase(kvp.Key))
                {
                    item[kvp.Key] = kvp.Value;
                }
            }
        }
        
        /// <summary>
        /// Shows at most one dialog. It returns whether the customer's creditStatus is "blocked",
        /// ignoring case, and the result does not depend on what the user taps.
        /// </summary>
        public async Task<bool> DisplayCustomerDialog(IDictionary<string, object> customer)
        {
            var blocked = false;

            var msg = customer.Get("customerInformation");
            var warning = customer.Get("customerWarning");

            var header = "";

            var creditStatus = customer.Get("creditStatus");
            // A blocked customer without customerInformation gets a message built from customerno
            // and customername. The header becomes Blocked for whichever dialog follows.
            if (creditStatus.EqualsIgnoreCase("blocked"))
            {
                if (string.IsNullOrWhiteSpace(msg))
                {
                    msg = Text("Customer") + " " + customer.Get("customerno") + " - " + customer.Get("customername") + " " + Text("is credit blocked");
                }
                header = Text("Blocked");
                blocked = true;
            }
            // customerWarning takes priority and is shown through DisplayWarning. A blocked
            // customer with a warning therefore sees the warning text under the Blocked header,
            // and the information text is not shown.
            if (!string.IsNullOrWhiteSpace(warning))
            {
                if (string.IsNullOrWhiteSpace(header))
                {
                    header = Text("Warning");
                }
                await dialogService.DisplayWarning(header, warning, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            // Only show customer information if customerWarning is not set
            else if (!string.IsNullOrWhiteSpace(msg))
            {
                if (string.IsNullOrWhiteSpace(header))
                {
                    header = Text("Info");
                }
                await dialogService.DisplayAlert(header, msg, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            return blocked;
        }

        /// <summary>
        /// Works out how much one scan adds to the line. The order of precedence is: the batch
        /// quantity when UseQuantityFromBatch is "true"; then a fixed ScanQuantity number; then
        /// "expected"; then a unit-factor scale of the barcode quantity, or of 1. The barcode
        /// quantity is used unless AllowBatchQuantityFromBarcode is "false", but a numeric
        /// ScanQuantity or "expected" replaces it.
        /// </summary>
        public double GetBatchIncrement(ScannerData scannerData, IDictionary<string, object> line, IDictionary<string, object> unit, double lineQuantity, double? erpQuantity, IDictionary<string, object> batch = null)
        {
            // Batch quantity overrides other settings
            if (GetLineSetting(line, "UseQuantityFromBatch") == "true" && batch != null)
            {
                // A batch without a quantity falls through to the normal rules rather than
                // returning 0.
                if (batch.Get<double?>("quantity").HasValue)
                {
                    return batch.Get<double>("quantity");
                }
            }

            // Default increment if not defined elsewhere
            double increment = 1;
            if (GetLineSetting(line, "AllowBatchQuantityFromBarcode") != "false" && scannerData != null)
            {
                // 17 - Expiry date (aka BestBefore), 30 - Count of, C1/C2 - Count or Mass
                // 37 - Volume, 3102...3109 - Weight per unit of measure
                if (scannerData.Quantity.HasValue)
                {
                    increment = scannerData.Quantity.Value;
                }
            }

            var quantitySetting = GetScanQuantitySetting(line, batch);
            if (double.TryParse(quantitySetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var fixedIncrement))
            {
                increment = fixedIncrement;
            }
            else if (quantitySetting.EqualsIgnoreCase("expected") && erpQuantity.HasValue)
            {
                // Tops the line up to the ERP quantity in one scan. Expected 10 with 4 already
                // counted adds 6; with 12 counted it adds 0, never a negative amount. Without an
                // ERP quantity, "expected" is ignored.
                increment = Math.Max(0, erpQuantity.Value - lineQuantity);
            }
            else if (unit != null && line.Get<double>("unitFactor") != unit.Get<double>("factor"))
            {
                if (GetLineSetting(line, "AllowScanDifferentUnit") != "false")
                {
                    increment = GetIncrementFactor(line.Get<double>("unitFactor"), unit.Get<double>("factor")) * increment;
                }
                else
                {
                    // When AllowScanDifferentUnit is "false", scanning a different unit becomes an
                    // error, and the caller receives it as a BxException.
                    throw new BxException(Text("Scanning different unit is not allowed"));
                }
            }
            return increment;
        }

        /// <summary>
        /// Returns the ScanQuantity value with commas turned into dots. It checks the batch's
        /// routine-specific cfg key, then the batch's plain cfg_ScanQuantity, then GetLineSetting
        /// for the line, which in turn tries the line's routine and plain cfg keys before the
        /// routine config. A null result stays null.
        /// </summary>
        public string GetScanQuantitySetting(IDictionary<string, object> line, IDictionary<string, object> batch = null)
        {
            if (batch != null)
            {
                var routineBatchValue = batch.Get("cfg_" + Routine + "_ScanQuantity");
                var batchvalue = batch.Get("cfg_ScanQuantity");

                if (!string.IsNullOrWhiteSpace(routineBatchValue))
                {
                    return routineBatchValue.Replace(",", "."); // Replace comma with dot to avoid formatting problems
                }
                else if (!string.IsNullOrWhiteSpace(batchvalue))
                {
                    return batchvalue.Replace(",", "."); // Replace comma with dot to avoid formatting problems
                }
            }
            return GetLineSetting(line, "ScanQuantity")?.Replace(",", "."); // Replace comma with dot to avoid formatting problems
        }

        /// <summary>
        /// Spreads a line's picked quantity and batches over its sublines and returns observable
        /// copies of the sublines that will be sent. Sublines with cfg_SendToServer false are
        /// skipped and left out. Sublines before the last one take at most their ERP quantity, and
        /// the last sent subline takes whatever is left, so any surplus lands on it.
        /// </summary>
        public List<ObservableDictionary<string, object>> SplitLineOnSubLines(ObservableDictionary<string, object> line, List<IDictionary<string, object>> subLines, string erpQuantityProperty)
        {
            List<ObservableDictionary<string, object>> sublinesWithValues = new List<ObservableDictionary<string, object>>();
            // If autoPickNegativeSubLines is true, we want to pick negative sublines first
            // so that we can use the batches for positive sublines further down
            var autoPickNegativeSubLines = configService.GetSetting(Routine, "autoPickNegativeSubLines") == "true";
            // Make a copy, so that we are not setting quantityOnSubline on the original batches in the line
            List<IDictionary<string, object>> lineBatches = line.GetDictList("batches");
            // We also want a copy of the line quantity, so that we can subtract used quantity in the loop
            double lineQuantity = line.Get<double>("quantity");

            if (autoPickNegativeSubLines)
            {
                // OrderByDescending on a bool puts negative sublines first. LINQ ordering is
                // stable, so each group keeps its original order.
                subLines = subLines.OrderByDescending(l => l.Get<double>(erpQuantityProperty) < 0).ToList();
            }

            // This is the index of the last subline that will be sent, counted in the possibly
            // reordered list. It is -1 when none will be sent, and then the loop adds nothing.
            var lastSentIndex = subLines.FindLastIndex(l => l.Get<bool?>("cfg_SendToServer") != false);

            for (int i = 0; i < subLines.Count; i++)
            {
                // Skip sublines that won't be sent
                if (subLines[i].Get<bool?>("cfg_SendToServer") == false)
                {
                    continue;
                }

                var sublineObservable = subLines[i].ToObservable();
                var quantity = sublineObservable.Get<double>(erpQuantityProperty);
                // Auto pick all negative sublines
                if (quantity < 0 && autoPickNegativeSubLines)
                {
                    // A negative subline is picked in full. With line quantity 5 and sublines of
                    // -2 and 7, the -2 subline gets -2, lineQuantity rises to 7, and the last
                    // subline then takes 7.
                    sublineObservable["quantity"] = quantity;
                    lineQuantity -= quantity; // Adding negative quantity will subtract from line quantity
                }
                else if (lineBatches?.Count > 0)
                {
                    // lastSentIndex + 1 is passed as the count, so GetSubLineBatches treats
                    // subline lastSentIndex as the last one. The batch dictionaries in lineBatches
                    // carry their remaining quantityonsubline from one subline to the next.
                    var subLineBatches = GetSubLineBatches(lineBatches, lineQuantity, quantity, i, lastSentIndex + 1);
                    if (subLineBatches.Count > 0)
                    {
                        sublineObservable["batches"] = subLineBatches;
                    }
                    // With batches, the subline's quantity is the sum of the batch slices it
                    // received. That sum can be 0 when nothing was left.
                    sublineObservable["quantity"] = subLineBatches.Sum(b => b.Get<double>("quantity"));
                }
                else
                {
                    // Without batches, a line of 10 over sublines of 4, 3 and 5 gives 4, 3 and the
                    // remaining 3. A line of 15 gives 4, 3 and 8.
                    var useQuantity = i == lastSentIndex ? lineQuantity : Math.Min(lineQuantity, quantity);
                    sublineObservable["quantity"] = useQuantity;
                    lineQuantity -= useQuantity;
                }
                sublinesWithValues.Add(sublineObservable);
            }
            return sublinesWithValues;
        }

        /// <summary>
        /// Slices batches for one subline. On first sight each batch gets a quantityonsubline
        /// counter set from its quantity, and that counter is reduced by what this subline takes.
        /// Sublines before the last take at most erpQuantity in total; the last takes every
        /// remainder. Example: with batches A 5 and B 5, a first subline of 3 takes A 3, leaving A
        /// 2 and B untouched; the last subline then takes A 2 and B 5.
        /// </summary>
        public List<IDictionary<string, object>> GetSubLineBatches(List<IDictionary<string, object>> batches, double lineQuantity, double erpQuantity, int subLineIndex, int subLinesCount)
        {
            var subLineBatches = new List<IDictionary<string, object>>();
            var quantityLeft = erpQuantity;
            var batchIndex = 0;
            for (int j = 0; j < batches.Count; j++)
            {
                var batch = batches[j];
                if (!batch.ContainsKeyIgnoreCase("quantityOnSubline"))
                {
                    batch["quantityonsubline"] = batch.Get<double>("quantity");
                }
                var quantityOnSubline = batch.Get<double>("quantityOnSubline");
                // The last-subline test compares subLineIndex with subLinesCount - 1, which is why
                // the caller passes one past the last sent index.
                var useQuantity = subLineIndex == subLinesCount - 1 ? quantityOnSubline : Math.Min(quantityOnSubline, quantityLeft);
                // Zero-sized slices are dropped, so bxbatchindex numbers only the batches this
                // subline actually uses, counting from 0.
                if (useQuantity != 0)
                {
                    // The slice is a shallow copy of the batch with its own quantity. Its
                    // quantityonsubline still holds the value from before this subline's take.
                    var subLineBatch = batch.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                    subLineBatch["quantity"] = useQuantity;
                    subLineBatch["bxbatchindex"] = batchIndex;
                    quantityLeft -= useQuantity;
                    batch["quantityonsubline"] = quantityOnSubline - useQuantity;
                    lineQuantity -= useQuantity;
                    subLineBatches.Add(subLineBatch);
                    batchIndex++;
                }
            }
            return subLineBatches;
        }

        /// <summary>
        /// Group sublines grouped by bxGroupBy inside of a new line generated for every grouping
        /// </summary>
        public List<IDictionary<string, object>> GroupLinesByBxGroupBy(List<IDictionary<string, object>> lines, string erpQuantityProperty)
        {
            // Collapses lines that share a bxGroupBy value, ignoring case, into one parent each;
            // lines without the key pass through in order. The first line of each group stays in
            // place as the parent, and every member, the parent included, is copied into the
            // group's sublines list.
            var newLines = new List<IDictionary<string, object>>();
            var linesToGroup = new Dictionary<string, List<IDictionary<string, object>>>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in lines)
            {
                if (string.IsNullOrWhiteSpace(line.Get("bxGroupBy")))
                {
                    newLines.Add(line);
                    continue;
                }

                var bxGroupBy = line.Get("bxGroupBy");
                // Only the first line of a group is added to newLines; later members appear only
                // as sublines.
                if (!newLines.Any(l => l.Get("bxGroupBy").EqualsIgnoreCase(bxGroupBy)))
                {
                    newLines.Add(line);
                }

                // The subline copy is taken before the parent is changed below, so it holds the
                // original line values, minus units and batches.
                var subLine = CreateSubLine(line);
                if (linesToGroup.ContainsKey(bxGroupBy))
                {
                    linesToGroup[bxGroupBy].Add(subLine);
                }
                else
                {
                    linesToGroup[bxGroupBy] = new List<IDictionary<string, object>>() { subLine };
                }
            }
            foreach (var subLineGroup in linesToGroup)
            {
                var line = newLines.FirstOrDefault(x => x.Get("bxGroupBy").EqualsIgnoreCase(subLineGroup.Key));
                if (line == null)
                {
                    continue;
                }
                var sublines = subLineGroup.Value;

                // The parent's quantity and ERP quantity become sums over its sublines: members
                // with quantities 2 and 3 give a parent quantity of 5. The ERP total is written
                // under the lower-cased property name.
                line["sublines"] = sublines;
                line["quantity"] = sublines.Sum(l => l.Get<double>("quantity"));
                line[erpQuantityProperty.ToLower()] = sublines.Sum(l => l.Get<double>(erpQuantityProperty));
            }
            return newLines;
        }

        public IDictionary<string, object> CreateSubLine(IDictionary<string, object> line)
        {
            // This is a shallow copy. Nested values such as lists stay shared with the source
            // line, but the top-level keys are separate, so removing keys here leaves the original
            // line intact.
            var newLine = line.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            // The sublines will never have units the way this is currently working
            if (newLine.ContainsKey("units"))
            {
                newLine.Remove("units");
            }
            // Are there any possibility of batches and no pickablebatches, having just a regular amountpanel
            // This will have to do for now, until we get to an actual usecase or until something is changed
            if (newLine.ContainsKey("pickablebatches"))
            {
                newLine.Remove("pickablebatches");
            }
            if (newLine.ContainsKey("batches"))
            {
                newLine.Remove("batches");
            }

            return newLine;
        }

        // Order statuses
        public string GetLineStatus(IDictionary<string, object> line)
        {
            // Maps bxstatus to a translated label. A line that is not Confirmed gives Default;
            // Confirmed with bxSkipBackOrder true gives NoBackOrder; any other Confirmed line
            // gives Confirmed.
            string status = Text("Default");
            bool confirmed = line.Get("bxstatus").EqualsIgnoreCase("Confirmed");
            if (confirmed && line.Get<bool>("bxSkipBackOrder"))
            {
                status = Text("NoBackOrder");
            }
            else if (confirmed)
            {
                status = Text("Confirmed");
            }
            return status;
        }

        /// <summary>
        /// Writes colorcode as a six-digit hex colour by comparing quantity with the ERP quantity,
        /// and the first matching check wins. Text lines keep originalColorCode. A zero quantity is
        /// red when Confirmed, else originalColorCode when set, else black. After that, equal
        /// quantities are green, more than ordered or a "new" line is blue, and anything else is
        /// red: 3 of 5 is red and 7 of 5 is blue.
        /// </summary>
        public void SetLineColor(IDictionary<string, object> line, string erpQuantityProperty)
        {
            if (line == null)
            {
                return;
            }
            var quantity = line.Get<double>("quantity");
            var erpQuantity = line.Get<double>(erpQuantityProperty);

            if (line.Get("bxLineType").EqualsIgnoreCase("text"))
            {
                line["colorcode"] = line.Get("originalColorCode");
            }
            // Set 0 line with status confirmed as temp color
            else if (quantity == 0 && line.Get("bxstatus").EqualsIgnoreCase("Confirmed"))
            {
                line["colorcode"] = "FF0000"; // Red
            }
            else if (quantity == 0 && !string.IsNullOrWhiteSpace(line.Get("originalColorCode")))
            {
                line["colorcode"] = line.Get("originalColorCode");
            }
            else if(quantity == 0)
            {
                line["colorcode"] = "000000"; // Black
            }
            else if (quantity == erpQuantity)
            {
                line["colorcode"] = "22BB22"; // Green
            }
            else if (quantity > erpQuantity || line.Get("bxstatus") == "new")
            {
                line["colorcode"] = "0000FF"; // Blue
            }
            else
            {
                line["colorcode"] = "FF0000"; // Red
            }
        }

        /// <summary>
        /// Sets bxskipbackorder from the SkipBackOrder setting. Never and Always force the flag;
        /// Confirmed sets it when the line has quantity or is confirmed; an existing true flag is
        /// kept; a number sets it when quantity exceeds that number. With setting "2", quantity 3
        /// gives true and quantity 2 gives false.
        /// </summary>
        public void SetBxSkipBackOrder(IDictionary<string, object> line)
        {
            // Commas become dots so a setting like "1,5" parses, and the text values are compared
            // ignoring case.
            var setting = GetLineSetting(line, "SkipBackOrder")?.Replace(",", ".");
            
            bool skipBackOrder;

            // Check based on line status
            if (setting.EqualsIgnoreCase("Never"))
            {
                skipBackOrder = false;
            }
            else if (setting.EqualsIgnoreCase("Always"))
            {
                skipBackOrder = true;
            }
            else if (setting.EqualsIgnoreCase("Confirmed"))
            {
                skipBackOrder = line.Get<double>("quantity") > 0 || line.Get("bxstatus").EqualsIgnoreCase("Confirmed");
            }
            else if (line.Get<bool>("bxSkipBackOrder"))
            {
                // An earlier true flag survives only when the setting is not Never, Always or
                // Confirmed.
                skipBackOrder = true;
            }
            else if (double.TryParse(setting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var maxQuantity))
            {
                // Confirmed lines, with 0 quantity cannot have skip backorder
                skipBackOrder = line.Get<double>("quantity") > maxQuantity;
            }
            else
            {
                skipBackOrder = false;
            }

            line["bxskipbackorder"] = skipBackOrder;
        }

        /// <summary>
        /// Opens ListViewPage with the statuses a line may take, and leaves new lines alone. The
        /// chosen item comes back under selectedLineStatus, and the item names are the translated
        /// labels.
        /// </summary>
        public void SelectLineStatus(IDictionary<string, object> line, bool includeNoBackOrder = true)
        {
            try
            {
                // You cannot change anything on a new line
                if (line.Get("bxstatus").EqualsIgnoreCase("new"))
                {
                    return;
                }

                LineStatuses = new List<string>() { "Default", "Confirmed" };
                var skipBackOrderSetting = GetLineSetting(line, "SkipBackOrder");
                // NoBackOrder is offered only when the SkipBackOrder setting does not already
                // force the flag. Always or Never, in any casing, removes that choice.
                if (includeNoBackOrder && !new string[] { "Always", "Never" }.ContainsIgnoreCase(skipBackOrderSetting))
                {
                    LineStatuses.Add("NoBackOrder");
                }

                var items = new List<ListItem>();
                foreach (var status in LineStatuses)
                {
                    items.Add(new ListItem()
                    {
                        Name = Text(status)
                    });
                }

                var returnParamName = "selectedLineStatus";
                var listName = Text("Line Status");

                var parameters = new NavigationParameters();
                parameters.Add("returnParameterName", returnParamName);
                parameters.Add("listName", listName);
                parameters.Add("items", items);

                // Navigation runs on the main thread and is not awaited, so errors it raises later
                // do not reach the catch below.
                deviceService.RunOnMainThread(() =>
                    {
                        navigationService.NavigateAsync("ListViewPage", parameters);
                    });
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                // Continue as normal if we could not set line status
            }
        }

        /// <summary>
        /// Resolves a setting in three levels: the line's routine-specific cfg key, then its plain
        /// cfg key, then the routine config. With Routine "pick" and setting "ScanQuantity" it
        /// reads cfg_pick_ScanQuantity, then cfg_ScanQuantity, then GetSetting("pick",
        /// "ScanQuantity"). Blank values fall through, and useRoutineSpecific false skips the first
        /// level.
        /// </summary>
        public string GetLineSetting(IDictionary<string, object> line, string setting, bool useRoutineSpecific = true)
        {
            if (!string.IsNullOrWhiteSpace(line.Get($"cfg_{Routine}_{setting}")) && useRoutineSpecific)
            {
                return line.Get($"cfg_{Routine}_{setting}");
            }
            else if (!string.IsNullOrWhiteSpace(line.Get($"cfg_{setting}")))
            {
                return line.Get($"cfg_{setting}");                
            }
            return configService.GetSetting(Routine, setting);
        }

        /// <summary>
        /// A flag of the routine's config: a blank setting keeps defaultValue, and any other value
        /// than "true" turns it off.
        /// </summary>
        public bool GetShowSetting(string setting, bool defaultValue)
        {
            var value = configService.GetSetting(Routine, setting);
            // Whitespace counts as blank here. The comparison with "true" is case-sensitive, so
            // "True" turns the flag off.
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value == "true";
        }

        /// <summary>
        /// A column width of the routine's config, an invariant decimal; defaultWidth when it is
        /// not set or does not parse.
        /// </summary>
        public GridLength GetWidthSetting(string setting, double defaultWidth)
        {
            // Uses the same invariant, sign-free parse as the other numeric settings: "80" gives
            // 80, while "80,5" falls back to defaultWidth. The chosen number then goes through
            // GetGridLength.
            return (double.TryParse(configService.GetSetting(Routine, setting), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width) ? width : defaultWidth).GetGridLength();
        }

        /// <summary>
        /// Loads products by number according to searchMethod. Whitespace is removed and case is
        /// ignored, so "Online First" means onlinefirst; an unknown name searches offline only.
        /// Both sources are asked for at most 100 rows.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetProducts(List<string> productnos, string searchMethod)
        {
            List<IDictionary<string, object>> products = null;
            var (query, parameters) = CreateGetProductsQuery(productnos);
            var filters = new List<UrlFilter>() { new UrlFilter("productno", productnos) { Operator = "in"} };
            switch (searchMethod.RemoveWhitespace().ToLower())
            {
                case "onlinefirst":
                    // With onlinefirst, a null or empty online result falls back to the local
                    // query.
                    products = await apiCallManager.GetItems("products", "1.0", filters, 100, false);
                    if (products == null || !products.Any())
                    {
                        products = bxRepository.Query(query, parameters);
                    }
                    break;
                case "offlinefirst":
                    // With offlinefirst, a failing local query is ignored and treated as no
                    // result, so the online call still runs. In the other modes a local failure
                    // reaches the caller.
                    try
                    {
                        products = bxRepository.Query(query, parameters);
                    }
                    catch
                    {

                    }
                    if (products == null || !products.Any())
                    {
                        products = await apiCallManager.GetItems("products", "1.0", filters, 100, true);
                    }
                    break;
                case "onlineonly":
                    products = await apiCallManager.GetItems("products", "1.0", filters, 100, true);
                    break;
                case "offlineonly":
                default:
                    products = bxRepository.Query(query, parameters);
                    break;
            }
            return products;
        }

        public (string, List<KeyValuePair<string, object>>) CreateGetProductsQuery(List<string> productnos)
        {
            var query = new StringBuilder("select * from Product where productno in (");
            var parameters = new List<KeyValuePair<string, object>>();
            for (int i = 0; i < productnos.Count; i++)
            {
                if (i != 0)
                {
                    query.Append(", ");
                }
                query.Append(string.Format("@productno{0}", i));
                parameters.Add(new KeyValuePair<string, object>(string.Format("@productno{0}", i), productnos[i]));
            }
            query.Append(") limit 100");
            return (query.ToString(), parameters);
        }

        /// <summary>
        /// Returns (location, locationId, valid). When the routine's ValidateLocation is not
        /// "true", the location comes back unchanged with an empty id and valid true. Otherwise a
        /// blank location fails and an unknown one fails, while a known one returns the stored
        /// spelling and id, subject to the location type check.
        /// </summary>
        public async Task<(string, string, bool)> ValidateNewLocation(IDictionary<string, object> product, string location)
        {
            var locationId = "";
            var validLocation = true;
            if (string.IsNullOrWhiteSpace(location) && configService.GetSetting(Routine, "ValidateLocation") == "true")
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Location cannot be empty"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                validLocation = false;
            }
            else if (configService.GetSetting(Routine, "ValidateLocation") == "true")
            {
                // The three-argument ValidateLocation also accepts locations that have no product
                // bound to them.
                var locationDict = ValidateLocation(product.Get("warehouse"), location, product.Get("productno"));
                if (string.IsNullOrWhiteSpace(locationDict?.Get("location")))
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + location +" " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    validLocation = false;
                }
                else
                {
                    location = locationDict.Get("location");
                    var validateType = configService.GetSetting(Routine, "ValidateLocationType");
                    var locationType = locationDict.Get("locationType");
                    // ValidateLocationType is consulted only when ValidateLocationType is
                    // "warning" or "true". After the call, shouldValidate is true when the type
                    // check rejected the location.
                    var shouldValidate = validateType == "warning" || validateType == "true";
                    if (shouldValidate)
                    {
                        shouldValidate = !await ValidateLocationType(product, location, locationType, validateType);
                    }
                    if (shouldValidate == true)
                    {
                        validLocation = false;
                    }
                    else
                    {
                        // locationId is returned only for a location that passed every check. A
                        // rejected location still returns its stored name.
                        locationId = locationDict.Get("locationId");
                    }
                }
            }
            return (location, locationId, validLocation);
        }

        /// <summary>
        /// Builds the stock-count download summary. With 120 products, 0 units, 3 batches, 1 minute
        /// and 5 seconds, it lists products, skips units, lists batches and ends with 1 min and 5
        /// sec. The product line and the seconds always appear, even when they are 0.
        /// </summary>
        public string GetStockCountDownloadCompleteMessage(IDictionary<string, object> downloadInfo)
        {
            StringBuilder lDataMessage = new StringBuilder($"{downloadInfo.Get<int>("stockcountproducts")} {Text("Stockcountproducts received", screen: "stockcountlineinfo")}\n");
            if (downloadInfo.Get<int>("stockcountunits") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("stockcountunits")} {Text("Units received", screen: "stockcountlineinfo")}\n");
            }
            if (downloadInfo.Get<int>("stockcountbatches") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("stockcountbatches")} {Text("Batches received", screen: "stockcountlineinfo")}\n");
            }

            lDataMessage.Append($"{Text("Transfer time", screen: "stockcountlineinfo")}: ");
            if (downloadInfo.Get<int>("minutes") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("minutes")} {Text("min", screen: "stockcountlineinfo")} {Text("and", screen: "stockcountlineinfo")} ");
            }
            lDataMessage.Append($"{downloadInfo.Get<int>("seconds")} {Text("sec", screen: "stockcountlineinfo")}");
            return lDataMessage.ToString();
        }
        
        /// <summary>
        /// Clears local state and returns to login. Each known local file is deleted if present,
        /// and the global device config is cleared. The session then gets a fresh LoginModel, and
        /// navigation goes to LoginPage through an absolute URI, which Prism treats as a reset of
        /// the navigation stack.
        /// </summary>
        public void LogOut()
        {
            try
            {
                // Remove local config files
                if (fileService.FileExists("BxCredentials.json"))
                {
                    fileService.DeleteFile("BxCredentials.json");
                }
                if (fileService.FileExists("BxConfig.json"))
                {
                    fileService.DeleteFile("BxConfig.json");
                }
                if (fileService.FileExists("BxCustomBarcodes.json"))
                {
                    fileService.DeleteFile("BxCustomBarcodes.json");
                }
                if (fileService.FileExists("BxTranslations.json"))
                {
                    fileService.DeleteFile("BxTranslations.json");
                }
                if (fileService.FileExists("BxClientUI.json"))
                {
                    fileService.DeleteFile("BxClientUI.json");
                }
                if (fileService.FileExists("BxLoginModel.json"))
                {
                    fileService.DeleteFile("BxLoginModel.json");
                }
                if (fileService.FileExists("BxConfigDate.json"))
                {
                    fileService.DeleteFile("BxConfigDate.json");
                }
                if (fileService.FileExists("BxDataDate.json"))
                {
                    fileService.DeleteFile("BxDataDate.json");
                }
                if (fileService.FileExists("BxDeviceConfig.json"))
                {
                    fileService.DeleteFile("BxDeviceConfig.json");
                }
                GlobalContext.Instance.ClearDeviceConfig();
            }
            catch
            {
                // If deleting files goes south, props service provider
            }

            // This is a separate try, so a failure while deleting files does not stop the session
            // reset and the navigation.
            try
            {
                CurrentSession.Instance.LoginSettings = new LoginModel();
                // NavigateAsync is queued on the main thread and not awaited.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("PelleRix:///LoginPage");
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
        }

        /// <summary>
        /// Formats who holds an order's lock as "name @ lockedBy", or just lockedBy when no
        /// employee name is stored. A blank lockedBy shows the translated Unknown.
        /// </summary>
        public string GetLockedBy(IDictionary<string, object> order)
        {
            StringBuilder stringBuilder = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(order.Get("lockedByEmployeeName")))
            {
                stringBuilder.Append(order.Get("lockedByEmployeeName") + " @ ");
            }
            stringBuilder.Append(string.IsNullOrWhiteSpace(order.Get("lockedBy")) ? Text("Unknown") : order.Get("lockedBy"));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Collects every entry that still needs checking: validateInput_ rules the line fails,
        /// validateBatchInput_ rules the batch fails, and every non-blank line key that starts with
        /// one of ValidationProperties. Keys keep their full prefixed names, and a later source
        /// overwrites an earlier one with the same key.
        /// </summary>
        public IDictionary<string, object> GetValuesToValidate(IDictionary<string, object> line, IDictionary<string, object> batch = null)
        {
            var valuesToValidate = new Dictionary<string, object>();

            var validateInputValues = GetValidateInputValues(line);
            var validateBatchInputValues = GetValidateBatchInputValues(line, batch);

            foreach (var kvp in validateInputValues)
            {
                valuesToValidate[kvp.Key] = kvp.Value;
            }
            foreach (var kvp in validateBatchInputValues)
            {
                valuesToValidate[kvp.Key] = kvp.Value;
            }

            foreach (var kvp in line.Where(kvp => kvp.Key.StartsWithAny(true, ValidationProperties) && !string.IsNullOrWhiteSpace(kvp.Value?.ToString())).ToList())
            {
                valuesToValidate[kvp.Key] = kvp.Value;
            }
            return valuesToValidate;
        }

        public List<KeyValuePair<string, object>> GetValidateInputValues(IDictionary<string, object> line)
        {
            // Keeps validateInput_ entries whose value is a valid regex that the named field does
            // not match. With validateInput_lotcode = "^L" and lotcode "X1" the entry is kept;
            // with lotcode "L7" it is not. Entries with invalid patterns are dropped.
            return line.Where(kvp =>
            {
                if (kvp.Key.StartsWithIgnoreCase("validateInput_"))
                {
                    var regex = kvp.Value?.ToString();
                    if (regex.IsValidRegex())
                    {
                        // Split('_').Last() takes the text after the final underscore, so a field
                        // whose own name contains an underscore is looked up by its last part
                        // only.
                        var value = line.Get(kvp.Key.Split('_').Last());
                        return !value.MatchesRegex(regex);
                    }
                }
                return false;
            }).ToList();
        }

        public List<KeyValuePair<string, object>> GetValidateBatchInputValues(IDictionary<string, object> line, IDictionary<string, object> batch)
        {
            // Without a batch no batch rules apply. That is also why ValidateInputFields never
            // writes to a null batch.
            if (batch == null)
            {
                return new List<KeyValuePair<string, object>>();
            }
            return line.Where(kvp =>
            {
                if (kvp.Key.StartsWithIgnoreCase("validateBatchInput_"))
                {
                    var regex = kvp.Value?.ToString();
                    if (regex.IsValidRegex())
                    {
                        var value = batch.Get(kvp.Key.Split('_').Last());
                        return !value.MatchesRegex(regex);
                    }
                }
                return false;
            }).ToList();
        }

        public bool HasValuesToValidate(IDictionary<string, object> line, IDictionary<string, object> batch = null)
        {
            // True when GetValuesToValidate finds anything. The exact, min and max rules count as
            // soon as they are set, whatever was scanned.
            return GetValuesToValidate(line, batch).Count > 0;
        }
        
        public IDictionary<string, object> GetValidationFields(ObservableDictionary<string, object> line, string key)
        {
            // Returns the entries whose key starts with key and whose value is not blank, re-keyed
            // by the part after the last underscore: validateMin_weight = "2" becomes weight =
            // "2". The prefix "validate_" does not match validateMin_ keys. Two keys ending in the
            // same part would collide in ToDictionary and throw.
            return line.Where(
                kvp => kvp.Key.StartsWithIgnoreCase(key) && !string.IsNullOrWhiteSpace(kvp.Value?.ToString())
                ).ToDictionary(
                    kvp => kvp.Key.Split('_').Last(),
                    kvp => kvp.Value);
        }

        public IDictionary<string, object> GetInputValidationFields(IDictionary<string, object> line, IDictionary<string, object> batch)
        {
            var fieldsToValidate = new Dictionary<string, object>();
            var validateInput = GetValidateInputValues(line);
            var validateBatchInput = GetValidateBatchInputValues(line, batch);
            foreach (var kvp in validateInput)
            {
                fieldsToValidate[kvp.Key] = kvp.Value;
            }
            foreach (var kvp in validateBatchInput)
            {
                fieldsToValidate[kvp.Key] = kvp.Value;
            }

            return fieldsToValidate;
        }
        
        /// <summary>
        /// Validates barcodes based on line values
        /// </summary>
        public bool ValidateFields(ObservableDictionary<string, object> line, ScannerData scannerData, IDictionary<string, object> batch = null)
        {
            // Each rule family is read from its own key prefix. The input rules are only the ones
            // the line or batch currently fails.
            var fieldsToExactValidate = GetValidationFields(line, "validate_");
            var fieldsToMinValidate = GetValidationFields(line, "validateMin_");
            var fieldsToMaxValidate = GetValidationFields(line, "validateMax_");
            var fieldsToMinValidateDate = GetValidationFields(line, "validateMinDate_");
            var fieldsToMaxValidateDate = GetValidationFields(line, "validateMaxDate_");
            var fieldsToInputValidate = GetInputValidationFields(line, batch);

            // Checks run in groups and stop at the first group that fails: exact, then numeric min
            // and max, then date min and max, then input patterns. Only the input step writes
            // anything, so scanned values are stored on the line or batch only after every other
            // rule has passed.
            if (!ValidateExactFields(line, scannerData, fieldsToExactValidate))
            {
                return false;
            }

            if (!ValidateMinDoubles(scannerData, fieldsToMinValidate) || !ValidateMaxDoubles(scannerData, fieldsToMaxValidate))
            {
                return false;
            }
            
            if (!ValidateMinDates(scannerData, fieldsToMinValidateDate) || !ValidateMaxDates(scannerData, fieldsToMaxValidateDate))
            {
                return false;
            }
            
            if (!ValidateInputFields(line, batch, scannerData, fieldsToInputValidate))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every listed field must match the scan exactly. A field with no scanned counterpart
        /// leaves result false and fails the whole check, so an exact rule on a value the barcode
        /// does not carry always rejects the scan.
        /// </summary>
        public bool ValidateExactFields(ObservableDictionary<string, object> line, ScannerData scannerData, IDictionary<string, object> fieldsToValidate)
        {
            foreach (var fieldToValidate in fieldsToValidate)
            {
                var result = false;
                // Only validateExpiryDate uses BY91 or BY92 object from scannerData for now, the rest are scanned, singleton fields
                if (new string[] { "batchno", "serialno" }.ContainsIgnoreCase(fieldToValidate.Key))
                {
                    // The line's UseSerialno string decides which scanned value is compared first.
                    // A value of 1, AllowEmpty or Lookup prefers Serialno, anything else prefers
                    // Batchno, and each falls back to the other.
                    var is1DBarcode = new string[] { "1", "AllowEmpty", "Lookup" }.ContainsIgnoreCase(GetUseSerialnoString(line));
                    var scanResult = is1DBarcode ? (scannerData.Serialno ?? scannerData.Batchno) : (scannerData.Batchno ?? scannerData.Serialno);
                    result = ValidateStringValue(fieldToValidate.Value.ToString(), scanResult);
                }
                else if (fieldToValidate.Key.EqualsIgnoreCase("expiryDate"))
                {
                    var expiryDate = scannerData.ExpiryDate ?? scannerData.BestBeforeDate;
                    // Expiry compares calendar dates only, and the scanned expiry date is
                    // preferred over the best-before date.
                    result = ValidateDateValue(fieldsToValidate.Get<DateTime>(fieldToValidate.Key), expiryDate);
                }
                else if (!string.IsNullOrWhiteSpace(scannerData.Extra?.FirstOrDefault(x => x.Key.EqualsIgnoreCase(fieldToValidate.Key)).Value?.ToString()))
                {
                    // Other keys are compared, ignoring case, against the matching entry in the
                    // scan's Extra values.
                    result = ValidateStringValue(fieldToValidate.Value.ToString(), scannerData.Extra.FirstOrDefault(x => x.Key.EqualsIgnoreCase(fieldToValidate.Key)).Value.ToString());
                }
                if (!result)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each rule whose value parses as an invariant number requires a scanned Extra value at
        /// least that large. validateMin_weight "2.5" rejects 2.4 and a scan with no weight, and
        /// accepts 2.5. Rule values that do not parse are skipped.
        /// </summary>
        public bool ValidateMinDoubles(ScannerData scannerData, IDictionary<string, object> fieldsToValidate)
        {
            foreach (var fieldToValidate in fieldsToValidate)
            {
                var scannerValue = scannerData?.Extra?.Get<double?>(fieldToValidate.Key);
                if (double.TryParse(fieldToValidate.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var fieldValue))
                {
                    if (!scannerValue.HasValue || scannerValue < fieldValue)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Mirrors ValidateMinDoubles with an upper bound instead: a maximum of "10" rejects 10.5
        /// and accepts 10.
        /// </summary>
        public bool ValidateMaxDoubles(ScannerData scannerData, IDictionary<string, object> fieldsToValidate)
        {
            foreach (var fieldToValidate in fieldsToValidate)
            {
                var scannerValue = scannerData?.Extra?.Get<double?>(fieldToValidate.Key);
                if (double.TryParse(fieldToValidate.Value.ToString(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var fieldValue))
                {
                    if (!scannerValue.HasValue || scannerValue > fieldValue)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares by date only. expiryDate uses the scanned expiry or best-before date, and other
        /// keys use Extra. A rule without a date value is skipped, while a missing scanned date
        /// fails.
        /// </summary>
        public bool ValidateMinDates(ScannerData scannerData, IDictionary<string, object> fieldsToValidate)
        {
            foreach (var fieldToValidate in fieldsToValidate)
            {
                DateTime? scannerValue;
                if (fieldToValidate.Key.EqualsIgnoreCase("expiryDate"))
                {
                    scannerValue = scannerData?.ExpiryDate ?? scannerData?.BestBeforeDate;
                }
                else
                {
                    scannerValue = scannerData?.Extra?.Get<DateTime?>(fieldToValidate.Key);
                }
                var fieldValue = fieldsToValidate.Get<DateTime?>(fieldToValidate.Key);
                if (fieldValue.HasValue)
                {
                    if (!scannerValue.HasValue || scannerValue.Value.Date < fieldValue.Value.Date)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Works like ValidateMinDates with an upper bound: a maximum on the 10th accepts the 10th
        /// and rejects the 11th.
        /// </summary>
        public bool ValidateMaxDates(ScannerData scannerData, IDictionary<string, object> fieldsToValidate)
        {
            foreach (var fieldToValidate in fieldsToValidate)
            {
                DateTime? scannerValue;
                if (fieldToValidate.Key.EqualsIgnoreCase("expiryDate"))
                {
                    scannerValue = scannerData?.ExpiryDate ?? scannerData?.BestBeforeDate;
                }
                else
                {
                    scannerValue = scannerData?.Extra?.Get<DateTime?>(fieldToValidate.Key);
                }
                var fieldValue = fieldsToValidate.Get<DateTime?>(fieldToValidate.Key);
                if (fieldValue.HasValue)
                {
                    if (!scannerValue.HasValue || scannerValue.Value.Date > fieldValue.Value.Date)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the pattern rules that the line or batch still fails against the scan. Keys look
        /// like validateInput_field or validateBatchInput_field: the first part picks the target,
        /// and the last part, passed through ToTitleCase, names the field. A match is stored on the
        /// line or batch under that name, so the next validation round sees it.
        /// </summary>
        public bool ValidateInputFields(IDictionary<string, object> line, IDictionary<string, object> batch, ScannerData scannerData, IDictionary<string, object> fieldsToValidate)
        {
            foreach (var fieldToValidate in fieldsToValidate)
            {
                var keys = fieldToValidate.Key.Split('_');
                var type = keys[0];
                var propertyName = keys.Last().ToTitleCase();

                string scanResult = "";
                if (new string[] { "batchno", "serialno" }.ContainsIgnoreCase(propertyName))
                {
                    var is1DBarcode = new string[] { "1", "AllowEmpty", "Lookup" }.ContainsIgnoreCase(GetUseSerialnoString(line));
                    scanResult = is1DBarcode ? (scannerData.Serialno ?? scannerData.Batchno) : (scannerData.Batchno ?? scannerData.Serialno);
                }
                else
                {
                    scanResult = scannerData.Extra?.FirstOrDefault(x => x.Key.EqualsIgnoreCase(propertyName)).Value?.ToString();
                }
                // An empty scanned value fails before any pattern is tried, even for a pattern
                // that accepts empty text.
                if (string.IsNullOrWhiteSpace(scanResult))
                {
                    return false;
                }
                if (type.EqualsIgnoreCase("validateBatchInput"))
                {
                    if (!scanResult.MatchesRegex(fieldToValidate.Value.ToString()))
                    {
                        return false;
                    }
                    batch[propertyName] = scanResult;
                }
                else
                {
                    if (!scanResult.MatchesRegex(fieldToValidate.Value.ToString()))
                    {
                        return false;
                    }
                    line[propertyName] = scanResult;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares ignoring case. A blank scanned value never matches, even against a blank
        /// expectation.
        /// </summary>
        public bool ValidateStringValue(string expected, string value)
        {
            return !string.IsNullOrWhiteSpace(value) && expected.EqualsIgnoreCase(value);
        }

        /// <summary>
        /// Compares dates without their time, and a missing scanned date fails.
        /// </summary>
        public bool ValidateDateValue(DateTime expected, DateTime? value)
        {
            if (value.HasValue)
            {
                return expected.Date == value.Value.Date;
            }
            return false;
        }
        
        /// <summary>
        /// Opens ValidationPage with the line and whichever of scanner data, box id and batch were
        /// given. Absent ones are not added, so the page can test for their keys.
        /// </summary>
        public void NavigateToValidationPage(ObservableDictionary<string, object> line, ScannerData scannerData = null, string multiPickBoxId = "", ObservableDictionary<string, object> batch = null)
        {
            var parameters = new NavigationParameters();
            parameters.Add("line", line);
            if (scannerData != null)
            {
                parameters.Add("scannerData", scannerData);
            }
            if (!string.IsNullOrWhiteSpace(multiPickBoxId))
            {
                parameters.Add("multiPickBoxId", multiPickBoxId);
            }
            if(batch != null)
            {
                parameters.Add("batch", batch);
            }
            deviceService.RunOnMainThread(() =>
            {
                navigationService.NavigateAsync("ValidationPage", parameters);
            });
        }
        
        /// <summary>
        /// A non-blank cfg_priceFromBatch on the line decides. Otherwise the routine's
        /// priceFromBatch applies, which is on unless it is exactly "false".
        /// </summary>
        public bool GetPriceFromBatchSetting(IDictionary<string, object> line)
        {
            return !string.IsNullOrWhiteSpace(line.Get("cfg_priceFromBatch")) ? line.Get<bool>("cfg_priceFromBatch") : configService.GetSetting(Routine, "priceFromBatch") != "false";
        }

        /// <summary>
        /// True when the scan holds a batch or serial number, both ends of a serial range, or a
        /// non-empty serial list. A range with only one end does not count.
        /// </summary>
        public bool HasBatchData(ScannerData scannerData)
        {
            var hasBatchno = !string.IsNullOrWhiteSpace(scannerData.Batchno ?? scannerData.Serialno);
            var hasBatchnoRange = !string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) && !string.IsNullOrWhiteSpace(scannerData.SerialnoTo);
            var hasBatchnoList = scannerData.SerialnoList?.Any() == true;
            return hasBatchno || hasBatchnoRange || hasBatchnoList;
        }

        /// <summary>
        /// Asks the server to lock the given orders for the current employee through the locks
        /// endpoint of the lock routine. A failed response becomes a BxException, and any exception
        /// is rethrown only when both ShowLock and throwOnError are true; otherwise the failure is
        /// swallowed. A null response counts as success.
        /// </summary>
        public async Task LockOrders(string[] orderIds, bool throwOnError = true)
        {
            try
            {
                var routineInput = new Dictionary<string, object>() { 
                    { "orderids", orderIds }, 
                    { "employee", CurrentSession.Instance.LoginSettings.Employee }, 
                    { "employeename", CurrentSession.Instance.LoginSettings.Employeename } };
                var lockRoutine = GetLockRoutine();
                var res = await apiCallManager.Post($"locks/" + lockRoutine, "1.0", routineInput);
                if (res != null && !res.Success && ShowLock && throwOnError)
                {
                    throw new BxException(res.Error ?? res.StatusCode.ToString());
                }
            }
            catch (Exception)
            {
                if (ShowLock && throwOnError)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Uses the routine's lockRoutine setting when it is set, and the routine itself otherwise,
        /// so several routines can share one lock endpoint.
        /// </summary>
        public string GetLockRoutine()
        {
            var lockRoutine = configService.GetSetting(Routine, "lockRoutine");
            return !string.IsNullOrWhiteSpace(lockRoutine) ? lockRoutine : Routine;
        }

        /// <summary>
        /// Rejects a barcode id already scanned in this routine. A row with this id and routine in
        /// the local BlacklistedBarcode table makes it throw; otherwise a row with status "new" is
        /// inserted. Blank ids are not tracked. The check and the insert are separate repository
        /// calls.
        /// </summary>
        public void ValidateBarcodeId(string barcodeId)
        {
            if (string.IsNullOrWhiteSpace(barcodeId))
            {
                return;
            }

            var tablename = "BlacklistedBarcode";
            var getParams = new Dictionary<string, object>() { 
                { "barcodeid", barcodeId }, 
                { "routine", Routine } };

            if (bxRepository.GetItem(tablename, getParams, false)?.Count > 0)
            {
                throw new BxException(Text("Barcode already scanned") + ": " + barcodeId);
            }
            var insertParams = new Dictionary<string, object>() { 
                { "barcodeid", barcodeId }, 
                { "routine", Routine }, 
                { "status", "new" } };
            bxRepository.Insert(insertParams, tablename);
        }
        #endregion

        #region These methods trigger from status command
        /// <summary>
        /// This is the entry point for the server status command, and it always adds the
        /// server-trigger notice to the prompt.
        /// </summary>
        public void UpdateAppFromStatus(string messageFromServer)
        {
            UpdateApp(true, messageFromServer);
        }

        /// <summary>
        /// This method is async void, so the caller cannot await it and all errors are handled
        /// here. The prompt shows the server notice when one is given and then asks to update. Only
        /// a confirmed prompt runs GlobalContext's UpdateApp delegate, and nothing happens when
        /// that delegate is unset.
        /// </summary>
        public async void UpdateApp(bool triggedFromServer = false, string messageFromServer = "")
        {
            try
            {
                var text = triggedFromServer ? Text("Update trigged from server", "general", "settings") + ".\n" : "";

                if (!string.IsNullOrWhiteSpace(messageFromServer))
                {
                    text += messageFromServer + '\n';
                }
                
                text += Text("Update app?", "general", "settings");

                var promtText = Text("Update?", "general", "settings");
                var yesText = Text("YES", "general", "settings");
                var noText = Text("NO", "general", "settings");
                var userConfirmed = await dialogService.DisplayAlert(promtText, text, yesText, noText, false);

                if (!userConfirmed)
                {
                    return;
                }

                GlobalContext.Instance.UpdateApp?.Invoke();
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message, "general", "settings"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Asks before downloading. On yes it starts Data, which runs on its own and is not awaited
        /// here.
        /// </summary>
        public async void DataWithDialog()
        {
            try
            {
                var promtText = Text("Receive?", "general", "entryscreen");
                var text = Text("Receive data?", "general", "entryscreen");
                var yesText = Text("YES", "general", "entryscreen");
                var noText = Text("NO", "general", "entryscreen");
                var userConfirmed = await dialogService.DisplayAlert(promtText, text, yesText, noText, false);
                
                if (userConfirmed)
                {
                    Data();
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => 
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message, "general", "entryscreen"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
        }

        /// <summary>
        /// Registered as StatusCommandHandler.ReceiveData in OnNavigatedTo. It downloads the
        /// database through dataService while IsBusy is set, then shows the summary from
        /// GetDataMessage. IsBusy is cleared in finally on every path.
        /// </summary>
        public async void Data()
        {
            try
            {
                IsBusy = true;
                var downloadInfo = await dataService.GetDatabase();

                var message = GetDataMessage(downloadInfo);
                var title = Text("Download complete", "general", "entry");
                deviceService.RunOnMainThread(async () =>
                {
                    await dialogService.DisplayAlert(title, message, Text("OK"), false);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message, "general", "entryscreen"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Lists only the tables that received rows, then each CustomOfflineTables entry with a
        /// positive count, then the transfer time. Example: 250 products, 0 customers and 40
        /// seconds give the product line followed by a transfer time of 40 sec.
        /// </summary>
        public string GetDataMessage(IDictionary<string, object> downloadInfo)
        {
            StringBuilder lDataMessage = new StringBuilder();
            if (downloadInfo.Get<int>("products") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("products")} {Text("Products received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("customers") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("customers")} {Text("Customers received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("suppliers") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("suppliers")} {Text("Suppliers received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("units") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("units")} {Text("Units received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("projects") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("projects")} {Text("Projects received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("projectTasks") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("projectTasks")} {Text("Project tasks received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("contacts") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("contacts")} {Text("Contacts received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("employees") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("employees")} {Text("Employees received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("printers") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("printers")} {Text("Printers received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("labels") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("labels")} {Text("Labels received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("deliverymethods") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("deliverymethods")} {Text("Deliverymethods received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("orderlines") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("orderlines")} {Text("Orderlines received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("productdiscounts") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("productdiscounts")} {Text("Product discounts received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("locations") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("locations")} {Text("Locations received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("batches") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("batches")} {Text("Batches received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("divisions") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("divisions")} {Text("Divisions received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("warehouses") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("warehouses")} {Text("Warehouses received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("salesordertemplatelines") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("salesordertemplatelines")} {Text("Order template lines received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("salesOrderTemplate") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("salesOrderTemplate")} {Text("Order template lines received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("packagetypes") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("packagetypes")} {Text("Package types received", "general", "entryscreen")}\n");
            }
            if (downloadInfo.Get<int>("deliveryServices") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("deliveryServices")} {Text("Delivery services received", "general", "entryscreen")}\n");
            }
            // CustomOfflineTables is a comma list in the system section. Each table's label is its
            // translated name followed by the translated word received.
            var customOfflineTables = configService.GetSetting("system", "CustomOfflineTables")?.Split(new string[] { ","}, StringSplitOptions.RemoveEmptyEntries)?.Select(x => x.Trim())?.ToList();
            if (customOfflineTables?.Count > 0)
            {
                foreach (var customOfflineTable in customOfflineTables)
                {
                    if (downloadInfo.Get<int>(customOfflineTable) > 0)
                    {
                        lDataMessage.Append($"{downloadInfo.Get<int>(customOfflineTable)} {Text(customOfflineTable, "general", "entryscreen")} {Text("received", "general", "entryscreen")}\n");
                    }
                }
            }
            lDataMessage.Append($"{Text("Transfer time", "general", "entryscreen")}: ");
            if (downloadInfo.Get<int>("minutes") > 0)
            {
                lDataMessage.Append($"{downloadInfo.Get<int>("minutes")} {Text("min", "general", "entryscreen")} {Text("and", "general", "entryscreen")} ");
            }
            lDataMessage.Append($"{downloadInfo.Get<int>("seconds")} {Text("sec", "general", "entryscreen")}");
            return lDataMessage.ToString();
        }
        #endregion


        #region GetConfig methods
        /// <summary>
        /// Sets IsBusy on the caller's thread, then runs GetConfig on a background task without
        /// waiting for it. GetConfig clears IsBusy on the main thread when it is done.
        /// </summary>
        public void RunGetConfig()
        {
            IsBusy = true;
            Task.Run(() => GetConfig());
        }

        /// <summary>
        /// Reloads profile settings from the server and shows the summary, then lets the derived
        /// view model reapply settings and texts through ApplyConfig and TranslateText. Reached
        /// through RunGetConfig, these hooks run off the main thread, so overrides that touch the
        /// UI need deviceService.RunOnMainThread as the rest of this class uses.
        /// </summary>
        public async Task GetConfig()
        {
            try
            {
                await apiCallManager.GetProfileSettings(true);
                var message = apiCallManager.GetConfigMessage(CurrentSession.Instance.LoginSettings);
                deviceService.RunOnMainThread(() => {
                    dialogService.DisplayAlert(Text("Complete", "general", "settings"), message, Text("OK"), false);
                });
                ApplyConfig();
                TranslateText();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() => {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// These are empty hooks that GetConfig calls after new settings arrive, for a derived view
        /// model to override.
        /// </summary>
        public virtual void ApplyConfig()
        {

        }

        public virtual void TranslateText()
        {

        }
        #endregion

        #region Use string methods
        /// <summary>
        /// Reads the line's routine-prefixed UseSerialno key when that key exists, even if it is
        /// blank, and the plain UseSerialno otherwise. useRoutineSpecific false always reads the
        /// plain key. The batch and location variants below follow the same rule.
        /// </summary>
        public string GetUseSerialnoString(IDictionary<string, object> line, bool useRoutineSpecific = true)
        {
            return line.ContainsKeyIgnoreCase(Routine + "_UseSerialno") && useRoutineSpecific ? line.Get(Routine + "_UseSerialno") : line.Get("UseSerialno");
        }

        public virtual string GetUseBatchnoString(IDictionary<string, object> line, bool useRoutineSpecific = true)
        {
            return line.ContainsKeyIgnoreCase(Routine + "_UseBatchno") && useRoutineSpecific ? line.Get(Routine + "_UseBatchno") : line.Get("UseBatchno");
        }

        public virtual string GetUseLocationString(IDictionary<string, object> line, bool useRoutineSpecific = true)
        {
            return line.ContainsKeyIgnoreCase(Routine + "_UseLocation") && useRoutineSpecific ? line.Get(Routine + "_UseLocation") : line.Get("UseLocation");
        }

        /// <summary>
        /// Formats the unit as, for example, "Box (12)" from unitName and the factor. A missing
        /// factor gives just "Box", a factor of 0 or less shows 1, and a blank unit name gives "".
        /// isUnit makes it read the factor key instead of unitFactor.
        /// </summary>
        public string GetUnitText(IDictionary<string, object> product, bool isUnit = false)
        {
            var unitName = product.Get("unitName");
            if (string.IsNullOrWhiteSpace(unitName))
            {
                return "";
            }

            var factorKey = isUnit ? "factor" : "unitFactor";
            var unitFactor = product.Get<double?>(factorKey);
            if (unitFactor.HasValue)
            {
                unitName += $" ({(unitFactor > 0 ? unitFactor : 1)})";
            }
            return unitName ?? "";
        }
        #endregion

        #region LocationList

        /// <summary>
        /// SelectLocation runs on a background task and clears IsBusy on the main thread when it
        /// ends.
        /// </summary>
        public void RunSelectLocation(string returnParamName, string warehouse = "", List<IDictionary<string, object>> items = null)
        {
            IsBusy = true;
            Task.Run(() => SelectLocation(returnParamName, warehouse, items));
        }

        /// <summary>
        /// Opens LocationListPage, adding warehouse and items only when they are given; the
        /// selection returns under returnParamName. Task.Delay(100).Wait() blocks the thread it
        /// runs on, and since RunSelectLocation starts this through Task.Run, the main thread is
        /// not held.
        /// </summary>
        public void SelectLocation(string returnParamName, string warehouse, List<IDictionary<string, object>> items)
        {
            try
            {
                // Delay to let animation finish
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters();
                parameters.Add("returnParameterName", returnParamName);

                if (!string.IsNullOrWhiteSpace(warehouse))
                {
                    parameters.Add("warehouse", warehouse);
                }
                if (items?.Count > 0)
                {
                    parameters.Add("items", items);
                }
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("LocationListPage", parameters);
                });
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Gives the scale from a count in the scanned unit to the line's unit: a scanned factor of
        /// 12 over a line factor of 6 gives 2. A factor of 0 is treated as 1, so there is no
        /// division by zero, and 0 to 12 gives 12.
        /// </summary>
        public double GetIncrementFactor(double currentFactor, double newFactor)
        {
            if (newFactor == 0)
            {
                newFactor = 1;
            }
            if (currentFactor == 0)
            {
                currentFactor = 1;
            }
            return newFactor / currentFactor;
        }
        #endregion

        /// <summary>
        /// Starts NavigateToProductChangeGTINPage on a background task after setting IsBusy. The
        /// catch here only sees errors from starting the task, and the task clears IsBusy itself.
        /// </summary>
        public void RunNewGTIN(IDictionary<string, object> product)
        {
            try
            {
                IsBusy = true;
                Task.Run(() => NavigateToProductChangeGTINPage(product));
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Opens ProductChangeGTINPage with the product after the same short blocking delay as
        /// SelectLocation, and clears IsBusy on the main thread.
        /// </summary>
        public void NavigateToProductChangeGTINPage(IDictionary<string, object> product)
        {
            try
            {
                // Delay to let animation finish
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters();
                parameters.Add("product", product);

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("ProductChangeGTINPage", parameters);
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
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
        /// This awaits SelectWarehouse directly instead of using Task.Run, and SelectWarehouse
        /// still clears IsBusy on the main thread.
        /// </summary>
        public async Task RunSelectWarehouse(string returnParamName)
        {
            IsBusy = true;
            await SelectWarehouse(returnParamName);
        }

        public async Task SelectWarehouse(string returnParamName)
        {
            try
            {
                // Warehouses come from the local Warehouse table when the products section has
                // DownloadWarehouses set to "true", and from the API otherwise; either way 100
                // rows are requested. An empty result shows an error and navigates nowhere, and
                // the finally block still clears IsBusy.
                if (configService.GetSetting("products", "DownloadWarehouses") == "true")
                {
                    Warehouses = bxRepository.GetItems("Warehouse", 100, true, null);
                }
                else
                {
                    Warehouses = await apiCallManager.GetItems("warehouses", "1.0", 100, "", "", false, true);
                }
                if (Warehouses == null || Warehouses.Count == 0)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Error"), Text("No warehouses found"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    });
                    return;
                }
                // Each warehouse becomes a list item from its warehouse and warehousename fields,
                // shown on ItemListPage under translated headers.
                var items = Warehouses.ToListItemList("warehouse", "warehousename");
                var parameters = new NavigationParameters();
                parameters.Add("items", items);
                parameters.Add("returnParameterName", returnParamName);

                parameters.Add("header1", Text("Warehouse"));
                parameters.Add("header2", Text("Name"));
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("ItemListPage", parameters);
                });
            }
            catch (Exception exception)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
        /// Returns all locations, type is dictionary since there might be extra keys that we want
        /// to set on the line like locationType. 
        /// * locationId: the internal id of the location
        /// * location: the string name of the location
        /// * locationName: description on the location / position of the location
        /// * locationType: a type that describes the location, for example "Lager"
        /// </summary>
        public IDictionary<string, object> ValidateLocation(string warehouse, string location)
        {
            // Returns the first location matching the name, limited to the warehouse when one is
            // given. The values go in as positional parameters in the order they are added,
            // location before warehouse, matching the placeholders. Returns null when the query
            // returns null or no row.
            var query = new StringBuilder("select * from Location where location like ?");
            var parameters = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>("location", location),
            };

            if (!string.IsNullOrWhiteSpace(warehouse))
            {
                parameters.Add(new KeyValuePair<string, object>("warehouse", warehouse));
                query.Append(" and warehouse like ?");
            }

            var res = bxRepository.Query(query.ToString(), parameters);

            if (res == null)
            {
                return null;
            }

            return res.FirstOrDefault();
        }

        /// <summary>
        /// Returns all locations, type is dictionary since there might be extra keys that we want
        /// to set on the line like locationType. 
        /// * locationId: the internal id of the location
        /// * location: the string name of the location
        /// * locationName: description on the location / position of the location
        /// * locationType: a type that describes the location, for example "Lager"
        /// </summary>
        public IDictionary<string, object> ValidateLocation(string warehouse, string location, string productno)
        {
            // Requires both warehouse and location, and accepts rows bound to this product or to
            // none (productno null or empty). The first such row is returned, or null. The
            // parameter order matches the three placeholders.
            var query = "select * from Location where warehouse like ? and location like ? and (productno like ? or ifnull(productno, '') like '')";
            var parameters = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>("warehouse", warehouse),
                new KeyValuePair<string, object>("location", location),
                new KeyValuePair<string, object>("productno", productno),
            };

            var res = bxRepository.Query(query, parameters);

            if (res == null)
            {
                return null;
            }

            return res.FirstOrDefault();
        }

        /// <summary>
        /// Must get product to see Line type
        /// </summary>
        public async Task<bool> ValidateLocationType(IDictionary<string,object> product, string location, string locationType, string validateType, bool addLineInfoToMessage = false, bool isBatch = false)
        {
            // The location is valid unless both its type and the product's locationtype are set
            // and differ, ignoring case. On a mismatch, "warning" asks the user and returns their
            // Yes or No; any other validateType shows an error and returns false.
            bool validLocation = true;
            if (!string.IsNullOrWhiteSpace(locationType) && !string.IsNullOrWhiteSpace(product.Get("locationtype")) && !locationType.EqualsIgnoreCase(product.Get("locationtype")))
            {
                var sb = new StringBuilder(Text("Location")+ " " + location);
                // With addLineInfoToMessage the message names the product, and its batch number
                // when it has one. isBatch only changes the wording from line to batch.
                if (addLineInfoToMessage)
                {
                    if (!string.IsNullOrWhiteSpace(product.Get("batchno")) & isBatch)
                    {
                        sb.Append(" "+Text("on batch with productno") + ": " + product.Get("productno") + " " + Text("and batchno") + ": " + product.Get("batchno"));
                    }
                    else if (!string.IsNullOrWhiteSpace(product.Get("batchno")))
                    {
                        sb.Append(" " + Text("on line with productno") + ": " + product.Get("productno") + " " + Text("and batchno") + ": " + product.Get("batchno"));
                    }
                    else
                    {
                        sb.Append(" " + Text("on line with productno") + ": " + product.Get("productno"));
                    }
                }
                
                sb.Append(" "+Text("has wrong format"));
                if (validateType == "warning")
                {
                    sb.Append($". "+ Text("Add anyway?"));
                    validLocation = await dialogService.DisplayAlert(Text("Warning"), sb.ToString(), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                }
                else
                {
                    await dialogService.DisplayAlert(Text("Error"), sb.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    validLocation = false;
                }
            }
            return validLocation;
        }
        /// <summary>
        /// Returns all warehouses, type is dictionary since there might be extra keys that we want
        /// to set on the line.
        /// * warehouse: the internal id of the warehouse
        /// * warehousename: description on the warehouse
        /// </summary>
        public IDictionary<string, object> ValidateWarehouse(string warehouse)
        {
            // A blank warehouse gives an empty dictionary rather than null. A warehouse that is
            // not found returns null, so callers can tell the two cases apart.
            if (string.IsNullOrWhiteSpace(warehouse))
            {
                return new Dictionary<string, object>();
            }

            var query = "select * from Warehouse where warehouse like ?";
            var parameters = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>("warehouse", warehouse),
            };

            var res = bxRepository.Query(query, parameters);

            if (res == null)
            {
                return null;
            }

            return res.FirstOrDefault();
        }

        #region Combobox
        /// <summary>
        /// Run task for selecting item from combobox
        /// </summary>>
        public void RunComboBoxTapped(string tableName)
        {
            // Runs ComboBox_Tapped on a background task after setting IsBusy. That method clears
            // IsBusy and shows its own errors.
            IsBusy = true;
            Task.Run(async () => await ComboBox_Tapped(tableName));
        }

        /// <summary>
        /// A tableName that contains a comma is a literal option list; otherwise items come from
        /// GetComboBoxItems. No items leads to an error alert instead of navigation. The page
        /// returns its choice as selectedComboBoxItem, which ComboBox_ItemSelected handles.
        /// </summary>
        public async Task ComboBox_Tapped(string tableName)
        {
            try
            {
                List<IDictionary<string, object>> items;
                if (tableName.Contains(","))
                {
                    items = GetCommaSeparatedComboBoxItems(tableName);
                }
                else
                {
                    items = await GetComboBoxItems(tableName);
                }

                if (items == null || items.Count == 0)
                {
                    throw new BxException("No items found");
                }

                var parameters = new NavigationParameters();
                parameters.Add("items", items);
                parameters.Add("returnParameterName", "selectedComboBoxItem");
                parameters.Add("tableName", tableName);

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("SearchableListViewPage", parameters);
                });
            }
            catch (Exception exception)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        public async Task<List<IDictionary<string, object>>> GetComboBoxItems(string tableName, string filterKey = "", object filterValue = null)
        {
            // Picks the source in this order: a known table from GetExistingTableKeys, read
            // locally unless it is online only; then a CustomOfflineTables entry, read locally as
            // raw rows; else the API. The limit is the routine's ListLimit when it parses as an
            // integer, else 100. filterKey applies only when filterValue is not null.
            var customOfflineTables = configService.GetSetting("system", "CustomOfflineTables")?.Split(new string[] { ","}, StringSplitOptions.RemoveEmptyEntries)?.Select(x => x.Trim())?.ToList();
            var customOfflineTable = customOfflineTables?.FirstOrDefault(x => x.EqualsIgnoreCase(tableName));
            var (existingTablename, nameKey, descriptionKey, onlineOnly) = GetExistingTableKeys(tableName);
            var limit = 100;
            if (int.TryParse(configService.GetSetting(Routine, "ListLimit"), out var configLimit))
            {
                limit = configLimit;
            }
            if (!string.IsNullOrWhiteSpace(existingTablename) && !onlineOnly)
            {
                // For known tables the column pair maps to id and name: tableName "customers"
                // takes id from customerno and name from customername.
                return GetExistingComboBoxItems(existingTablename, limit, nameKey, descriptionKey, filterKey, filterValue);
            }
            else if (!string.IsNullOrWhiteSpace(customOfflineTable))
            {
                // Get Custom Offline Table
                return GetCustomComboBoxItems(customOfflineTable, limit, filterKey, filterValue);
            }
            else
            {
                return await GetOnlineComboBoxItems(tableName, limit, nameKey, descriptionKey, filterKey, filterValue);
            }
        }

        /// <summary>
        /// Check if "," seperated string first
        /// </summary>
        public List<IDictionary<string, object>> GetCommaSeparatedComboBoxItems(string tableName)
        {
            // Turns "Red, Green" into the items {id 1, name Red} and {id 2, name Green}. Ids count
            // from 1 in list order, and empty entries are dropped.
            var items = new List<IDictionary<string, object>>();
            var itemStrings = tableName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            for (int i = 0; i < itemStrings.Count; i++)
            {
                items.Add(new Dictionary<string, object>()
                {
                    { "id", i + 1 },
                    { "name", itemStrings[i] }
                });
            }
            return items;
        }

        /// <summary>
        /// Reads up to limit rows and reduces each one to an id and a name taken from idKey and
        /// nameKey. With no rows the result is an empty list, and a null filterValue reads the
        /// table unfiltered.
        /// </summary>
        public List<IDictionary<string, object>> GetExistingComboBoxItems(string tableName, int limit, string idKey, string nameKey, string filterKey, object filterValue)
        {
            var items = new List<IDictionary<string, object>>();
            IDictionary<string, object> inputDict = null;
            if (filterValue != null)
            {
                inputDict = new Dictionary<string, object>() { { filterKey, filterValue } };
            }
            var result = bxRepository.GetItems(tableName, limit, true, inputDict);
            if (result?.Count > 0)
            {
                foreach (var item in result)
                {
                    items.Add(new Dictionary<string, object>()
                    {
                        { "id", item.Get(idKey) },
                        { "name", item.Get(nameKey) }
                    });
                }
            }
            return items;
        }

        /// <summary>
        /// Returns the custom table's rows as they are, without the id and name mapping.
        /// </summary>
        public List<IDictionary<string, object>> GetCustomComboBoxItems(string tableName, int limit, string filterKey, object filterValue)
        {
            IDictionary<string, object> inputDict = null;
            if (filterValue != null)
            {
                inputDict = new Dictionary<string, object>() { { filterKey, filterValue } };
            }
            return bxRepository.GetItems(tableName, limit, true, inputDict);
        }

        /// <summary>
        /// Calls the API at version 2.0. When both keys are known, each row is reduced to id and
        /// name; otherwise the raw result is returned as is, which may be null or hold other keys.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOnlineComboBoxItems(string tableName, int limit, string idKey, string nameKey, string filterKey, object filterValue)
        {
            var items = new List<IDictionary<string, object>>();
            List<UrlFilter> filters = null;
            if (filterValue != null)
            {
                filters = new List<UrlFilter>() {  new UrlFilter(filterKey, true, filterValue) };
            }
            var result = await apiCallManager.GetItems(tableName, "2.0", filters, limit, true);
            if (!string.IsNullOrWhiteSpace(idKey) && !string.IsNullOrWhiteSpace(nameKey) && result?.Count > 0)
            {
                foreach (var item in result)
                {
                    items.Add(new Dictionary<string, object>()
                    {
                        { "id", item.Get(idKey) },
                        { "name", item.Get(nameKey) }
                    });
                }
            }
            else
            {
                items = result;
            }
            return items;
        }
        
        /// <summary>
        /// Handles the value returned from SearchableListViewPage. When selectedComboBoxItem is
        /// present and not null, ComboBoxItemSelected receives its id and name; a missing key or an
        /// unset delegate does nothing.
        /// </summary>
        public void ComboBox_ItemSelected(NavigationParameters parameters)
        {
            try
            {
                if (!parameters.ContainsKey("selectedComboBoxItem"))
                {
                    return;
                }

                var comboBoxSelection = parameters.GetValue<ObservableDictionary<string, object>>("selectedComboBoxItem");
                if (comboBoxSelection != null)
                {
                    ComboBoxItemSelected?.Invoke(comboBoxSelection.Get("id"), comboBoxSelection.Get("name"));
                }
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        #endregion

        #region Lookup combobox
        public void RunLookupComboBoxTapped(string tableName, object filterValue)
        {
            IsBusy = true;
            Task.Run(async () => await LookupComboBox_Tapped(tableName, filterValue));
        }

        /// <summary>
        /// A tableName such as "Customer.group" is split at the dots into table Customer and filter
        /// key group, the last part. Without a dot the filter key is "filter". The key and value
        /// are also passed to the page.
        /// </summary>
        public async Task LookupComboBox_Tapped(string tableName, object filterValue)
        {
            try
            {
                var filterKey = "filter";
                if(tableName.Contains(".")) // To grab the filterKey from Object.Property
                {
                    var splitTableInfo = tableName.Split(new string[]{"."}, StringSplitOptions.RemoveEmptyEntries);
                    tableName = splitTableInfo[0];
                    filterKey = splitTableInfo[splitTableInfo.Length - 1];
                }
                var items = await GetComboBoxItems(tableName, filterKey, filterValue);
                if (items == null || !items.Any())
                {
                    throw new BxException("No items found");
                }

                var parameters = new NavigationParameters();
                parameters.Add("items", items);
                parameters.Add("returnParameterName", "selectedComboBoxItem");
                parameters.Add("tableName", tableName);
                parameters.Add("filterKey", filterKey);
                parameters.Add("filterValue", filterValue);

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("SearchableListViewPage", parameters);
                });
            }
            catch (Exception exception)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }
        #endregion

        #region DeviceConfig Combobox
        public void RunDeviceConfigComboBoxTapped(string tableName, string propertyName)
        {
            IsBusy = true;
            Task.Run(async () => await DeviceConfigComboBox_Tapped(tableName, propertyName));
        }

        /// <summary>
        /// Works like ComboBox_Tapped, except that each item is stamped with propertyname and the
        /// result returns as selectedDeviceConfig. OnNavigatedTo then hands it to
        /// DeviceConfigSelected, which stores the item's name under that property.
        /// </summary>
        public async Task DeviceConfigComboBox_Tapped(string tableName, string propertyName)
        {
            try
            {
                List<IDictionary<string, object>> items;
                if (tableName.Contains(","))
                {
                    items = GetCommaSeparatedComboBoxItems(tableName);
                }
                else
                {
                    items = await GetComboBoxItems(tableName);
                }

                if (items == null || items.Count == 0)
                {
                    throw new BxException("No items found");
                }

                // The stamp is written into the item dictionaries themselves; for custom offline
                // tables these are the rows returned by the repository.
                for (int i = 0; i < items.Count; i++)
                {
                    items[i]["propertyname"] = propertyName;
                }
                var parameters = new NavigationParameters();
                parameters.Add("items", items);
                parameters.Add("returnParameterName", "selectedDeviceConfig");
                parameters.Add("tableName", tableName);
                parameters.Add("hideIdColumn", true);

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("SearchableListViewPage", parameters);
                });
            }
            catch (Exception exception)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }
        #endregion


        #region Barcode Label

        /// <summary>
        /// A blank barcode returns before IsBusy is touched, so nothing opens and no busy state is
        /// left behind.
        /// </summary>
        public void RunBarcodeLabelTapped(string barcode, string barcodeFormat)
        {
            if (string.IsNullOrWhiteSpace(barcode))
            {
                return;
            }
            IsBusy = true;
            Task.Run(() => BarcodeLabel_Tapped(barcode, barcodeFormat));
        }

        public void BarcodeLabel_Tapped(string barcode, string barcodeFormat)
        {
            try
            {
                var parameters = new NavigationParameters();
                parameters.Add("barcode", barcode);
                parameters.Add("barcodeFormat", barcodeFormat);

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("BarcodePage", parameters);
                });
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }
        #endregion
        #region Common methods

        /// <summary>
        /// Maps a table name, singular or plural and in any case, to its local table, its id and
        /// name columns, and whether it must be read online. Employees go online when
        /// EmployeeSearchMethod is OnlineOnly; locations, warehouses and divisions go online unless
        /// their products Download setting is "true". Unknown names return empty strings and false,
        /// which sends GetComboBoxItems to custom tables or the API.
        /// </summary>
        public (string, string, string, bool) GetExistingTableKeys(string tablename)
        {
            tablename = tablename.ToLower();
            var existingTablename = "";
            var nameKey = "";
            var descriptionKey = "";
            var onlineOnly = false;
            switch (tablename)
            {
                case "employee":
                case "employees":
                    existingTablename = "Employee";
                    nameKey = "employee";
                    descriptionKey = "employeename";
                    onlineOnly = configService.GetSetting("usersettings", "EmployeeSearchMethod").EqualsIgnoreCase("OnlineOnly");
                    break;
                case "unit":
                case "units":
                    existingTablename = "Unit";
                    nameKey = "unit";
                    descriptionKey = "unitname";
                    break;
                case "projects":
                case "project":
                    existingTablename = "Project";
                    nameKey = "project";
                    descriptionKey = "projectname";
                    break;
                case "contacts":
                case "contact":
                    existingTablename = "Contact";
                    nameKey = "contact";
                    descriptionKey = "contactname";
                    break;
                case "customer":
                case "customers":
                    existingTablename = "Customer";
                    nameKey = "customerno";
                    descriptionKey = "customername";
                    break;
                case "products":
                case "product":
                    existingTablename = "Product";
                    nameKey = "productno";
                    descriptionKey = "productname";
                    break;
                case "location":
                case "locations":
                    existingTablename = "Location";
                    nameKey = "location";
                    descriptionKey = "locationname";
                    onlineOnly = configService.GetSetting("products", "DownloadLocations") != "true";
                    break;
                case "warehouse":
                case "warehouses":
                    existingTablename = "Warehouse";
                    nameKey = "warehouse";
                    descriptionKey = "warehousename";
                    onlineOnly = configService.GetSetting("products", "DownloadWarehouses") != "true";
                    break;
                case "division":
                case "divisions":
                    existingTablename = "Division";
                    nameKey = "division";
                    descriptionKey = "divisionname";
                    onlineOnly = configService.GetSetting("products", "DownloadDivisions") != "true";
                    break;
                case "deliverymethod":
                case "deliverymethods":
                    existingTablename = "DeliveryMethod";
                    nameKey = "deliverymethod";
                    descriptionKey = "deliverymethodname";
                    break;
                default:
                    break;
            }
            return (existingTablename, nameKey, descriptionKey, onlineOnly);
        }

        /// <summary>
        /// Returns translated text from current Routine and Screen
        /// </summary>
        public string Text(string textId, string screen = "")
        {
            // A blank screen falls back to the Screen property, and the routine is always the
            // current Routine. The three-argument overload lets callers choose both.
            if (string.IsNullOrWhiteSpace(screen))
            {
                screen = Screen;
            }
            return translationService.Translate(Routine, screen, textId);
        }

        /// <summary>
        /// Returns translated text from specificed routine and screen
        /// </summary>
        public string Text(string textId, string routine, string screen)
        {
            return translationService.Translate(routine, screen, textId);
        }
        #endregion


        public virtual void OnNavigatedFrom(NavigationParameters parameters)
        {

        }

        /// <summary>
        /// Override if you need to use OnNavigatedTo in inheriting ViewModel
        /// </summary>
        public virtual void OnNavigatedTo(NavigationParameters parameters)
        {
            // Each page that becomes current registers its own handlers on the shared
            // StatusCommandHandler and BarcodeCommandHandler, so status and barcode commands reach
            // the view model shown last. Errors here are sent to errorReportService rather than
            // shown to the user.
            try
            {
                StatusCommandHandler.Instance.GetConfig = RunGetConfig;
                StatusCommandHandler.Instance.ReceiveData = Data;
                StatusCommandHandler.Instance.ShowMessage = ShowMessage;
                StatusCommandHandler.Instance.UpdateApp = UpdateAppFromStatus;

                BarcodeCommandHandler.Instance.ClearDeviceConfig = ClearDeviceConfig;
                BarcodeCommandHandler.Instance.SetDeviceConfig = SetDeviceConfig;

                CurrentSession.Instance.CurrentScreen = Screen;
                CurrentSession.Instance.NavigationStack = navigationService.GetNavigationUriPath();
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }

            // This is a separate try, so a failure while registering handlers does not stop the
            // DeviceConfig refresh or the handling of returned selections.
            try
            {
                // We need to update the dictionary any time we change in the settings to keep it updated on this page as well
                DeviceConfig = GlobalContext.Instance.DeviceConfig;

                if (parameters.ContainsKey("selectedEmployee"))
                {
                    EmployeeSelected(parameters.GetValue<ObservableDictionary<string, object>>("selectedEmployee"));
                }
                if (parameters.ContainsKey("selectedDeviceConfig"))
                {
                    DeviceConfigSelected(parameters.GetValue<ObservableDictionary<string, object>>("selectedDeviceConfig"));
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Stores employee and employeename on the login settings and every other field in
        /// EmployeeProperties, with keys matched ignoring case. It then saves the login settings to
        /// BxLoginModel.json, the file that LogOut deletes.
        /// </summary>
        public void EmployeeSelected(ObservableDictionary<string, object> employee)
        {
            var keyValues = new Dictionary<string, object>();
            foreach (var kvp in employee)
            {
                if (kvp.Key.EqualsIgnoreCase("employee"))
                {
                    CurrentSession.Instance.LoginSettings.Employee = kvp.Value?.ToString();
                }
                else if (kvp.Key.EqualsIgnoreCase("employeename"))
                {
                    CurrentSession.Instance.LoginSettings.Employeename = kvp.Value?.ToString();
                }
                else
                {
                    keyValues.Add(kvp.Key, kvp.Value);
                }
            }

            CurrentSession.Instance.LoginSettings.EmployeeProperties = keyValues;

            // Set BxLoginModel.json file
            string jsonString = JsonConvert.SerializeObject(CurrentSession.Instance.LoginSettings);
            fileService.WriteFile("BxLoginModel.json", jsonString);
        }

        public void DeviceConfigSelected(ObservableDictionary<string, object> dict)
        {
            // The item carries propertyname from DeviceConfigComboBox_Tapped and name from the
            // chosen row; together they set one device config entry.
            SetDeviceConfig(dict.Get("propertyName"), dict.Get("name"));
        }

        public void ShowMessage(string message)
        {
            // We want to translate this text before serverside translation was most likely received or updated
            var title = translationService.Translate("general", "entry", "Message from server");
            // Registered as StatusCommandHandler.ShowMessage in OnNavigatedTo, and shows the
            // server text as it arrives, untranslated.
            dialogService.DisplayAlert(title, message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }

        /// <summary>
        /// Clears device config on receive
        /// </summary>
        public void ClearDeviceConfig()
        {
            // Registered as BarcodeCommandHandler.ClearDeviceConfig. It clears the global config
            // and this view model's copy, then confirms with a toast; failures are both shown and
            // reported.
            try
            {
                GlobalContext.Instance.ClearDeviceConfig();
                DeviceConfig?.Clear();
                var message = translationService.Translate("general", "settings", "Device config cleared");
                toastService.ShowToast(message);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }
        public void SetDeviceConfig(string key, object value)
        {
            try
            {
                // Stores one key in the global device config, refreshes DeviceConfig from it and
                // shows a toast naming the value. It is reached from a barcode command or from
                // DeviceConfigSelected.
                GlobalContext.Instance.SetDeviceConfig(key, value);
                DeviceConfig = GlobalContext.Instance.DeviceConfig;
                var message = $"{translationService.Translate("general", "settings", "Device config set")}: {value}";
                toastService.ShowToast(message);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        public bool CanNavigate(NavigationParameters parameters)
        {
            // Never blocks navigation: it always returns true. It marks navigation as started, so
            // later IsBusy changes leave activation alone, and it deactivates the page.
            IsNavigating = true;
            // Deactivate before leaving page
            RunActivation(false);
            return true;
        }

        public void RunActivation(bool activate = true)
        {
            // Called from IsBusy and CanNavigate. The virtual Activate and Deactivate do the work,
            // and the base versions only set the flags.
            if (activate)
            {
                Activate();
            }
            else
            {
                Deactivate();
            }
        }

        public virtual void Activate()
        {
            Activated = true;
        }

        public virtual void Deactivate()
        {
            Deactivated = true;
        }
    }
}
