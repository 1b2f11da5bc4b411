/*
 * Drives a page that moves a product, one of its batches, or a set of items to a new storage
 * location. OnNavigatingTo applies settings and translations on every arrival, then either loads
 * the product, batch and items passed in, or takes a result returned from a warehouse, location or
 * combo box picker page. The new location is typed, picked or scanned. Send then optionally
 * validates it, PUTs a payload to the "products" endpoint, updates the local Product or Batch
 * table and navigates back with parameters describing what changed. UpdateBatch, set when a batch
 * is passed, decides which record supplies the current location and warehouse and which table is
 * updated. Activate and Deactivate attach and detach the shared key, scanner and barcode handlers.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;


namespace PelleRix.ViewModels
{
    /// <summary>
    /// Change location - performs change location on server and base
    /// </summary>
    public class ProductChangeLocationPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Services kept from the constructor; timeService and keyboardService are used only here,
        /// the rest are also handed to the base class.
        /// </summary>
        readonly INavigationService navigationService;
        readonly IDialogService dialogService;
        readonly IBxRepository bxRepository;
        readonly IApiCallManager apiCallManager;
        readonly IDeviceService deviceService;
        readonly ITimeService timeService;
        readonly IConfigService configService;
        readonly IToastService toastService;
        readonly IKeyboardService keyboardService;

        /// <summary>
        /// Record passed as "product"; ShowProduct copies values into this same instance with
        /// SetValues instead of replacing it, and it supplies productno for validation, the single
        /// payload and the local update.
        /// </summary>
        public ObservableDictionary<string, object> Product { get => _product; set => SetProperty(ref _product, value); }
        private ObservableDictionary<string, object> _product = new ObservableDictionary<string, object>();

        /// <summary>
        /// Stays null unless a "batch" parameter arrives, which also sets UpdateBatch; every read
        /// of Batch in this class sits behind UpdateBatch.
        /// </summary>
        public ObservableDictionary<string, object> Batch { get => _batch; set => SetProperty(ref _batch, value); }
        private ObservableDictionary<string, object> _batch;

        /// <summary>
        /// When non-empty, the payload holds one entry per item (or per selected item) instead of
        /// one product entry, and each item acts as both product and batch record.
        /// </summary>
        public List<ObservableDictionary<string, object>> Items { get; set; }

        /// <summary>
        /// True once a batch is passed: location and warehouse then come from the batch, the
        /// payload gets batchid and batchno, and the local Batch table is updated instead of
        /// Product.
        /// </summary>
        public bool UpdateBatch { get; set; } = false;

        /// <summary>
        /// Default 100, replaced by the integer "WarehouseLimit" setting in ApplyConfig.
        /// </summary>
        public int WarehouseLimit { get; set; } = 100;

        /// <summary>
        /// Can be turned off by the "updateBatchDatabase" navigation parameter; together with the
        /// DownloadBatches setting it decides whether the local batch row is written.
        /// </summary>
        public bool UpdateBatchDatabase { get; set; } = true;

        /// <summary>
        /// When true, a completed new location entry, a location returned from the picker or a scan
        /// calls Send without the send button.
        /// </summary>
        public bool AutoCompleteLocationChange { get; set; } = false;

        /// <summary>
        /// Only permits the product list; ShowProductList itself turns on only when SetProducts
        /// finds at least two distinct product numbers.
        /// </summary>
        public bool ShowProductListSetting { get; set; } = true;

        /// <summary>
        /// Preselects every listed product, so Send passes its "no products selected" check without
        /// the user ticking anything.
        /// </summary>
        public bool AutoSelectProductList { get; set; } = true;

        public double ChangeLocationHeaderWidth { get => _changeLocationHeaderWidth; set => SetProperty(ref _changeLocationHeaderWidth, value); }
        private double _changeLocationHeaderWidth = 90;

        /// <summary>
        /// Each setter rebuilds ProductInfo from both parts, e.g. "1001" and "Bolt" give "1001 -
        /// Bolt", so the text is right whichever part is set last.
        /// </summary>
        public string Productno
        {
            get => _productno;
            set
            {
                SetProperty(ref _productno, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }
        private string _productno = "";

        public bool ShowProductno { get => _showProductno; set => SetProperty(ref _showProductno, value); }
        private bool _showProductno = true;

        public string Productname
        {
            get => _productname;
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + Productname;
            }
        }
        private string _productname = "";

        public bool ShowProductname { get => _showProductname; set => SetProperty(ref _showProductname, value); }
        private bool _showProductname = true;

        public string ProductInfo { get => _productInfo; set => SetProperty(ref _productInfo, value); }
        private string _productInfo = "";

        public bool ShowProductInfo { get => _showProductInfo; set => SetProperty(ref _showProductInfo, value); }
        private bool _showProductInfo = false;

        public string Location { get => _location; set => SetProperty(ref _location, value); }
        private string _location;

        public string LocationHeader { get => _locationHeader; set => SetProperty(ref _locationHeader, value); }
        private string _locationHeader;

        public bool ShowLocation { get => _showLocation; set => SetProperty(ref _showLocation, value); }
        private bool _showLocation = true;

        public string Warehouse { get => _warehouse; set => SetProperty(ref _warehouse, value); }
        private string _warehouse;

        public string WarehouseHeader { get => _warehouseHeader; set => SetProperty(ref _warehouseHeader, value); }
        private string _warehouseHeader;

        public bool ShowWarehouse { get => _showWarehouse; set => SetProperty(ref _showWarehouse, value); }
        private bool _showWarehouse = true;

        public bool ShowWarehouseHeader { get => _showWarehouseHeader; set => SetProperty(ref _showWarehouseHeader, value); }
        private bool _showWarehouseHeader = true;

        /// <summary>
        /// Setting true hides both the editable warehouse and the warehouse selection; setting
        /// false does not show them again.
        /// </summary>
        public bool ShowWarehouseLabel
        {
            get => _showWarehouseLabel;
            set
            {
                SetProperty(ref _showWarehouseLabel, value);
                if (value)
                {
                    ShowWarehouse = ShowWarehouseSelection = false;
                }
            }
        }
        private bool _showWarehouseLabel = false;

        /// <summary>
        /// Setting true hides the editable warehouse; setting false leaves ShowWarehouse as it is.
        /// </summary>
        public bool ShowWarehouseSelection
        {
            get => _showWarehouseSelection;
            set
            {
                SetProperty(ref _showWarehouseSelection, value);
                if (value)
                {
                    ShowWarehouse = false;
                }
            }
        }
        private bool _showWarehouseSelection;

        public Keyboard WarehouseKeyboard { get => _warehouseKeyboard; set => SetProperty(ref _warehouseKeyboard, value); }
        private Keyboard _warehouseKeyboard = Keyboard.Default;

        public string WarehouseName { get => _warehouseName; set => SetProperty(ref _warehouseName, value); }
        private string _warehouseName;

        public string WarehouseNameHeader { get => _warehouseNameHeader; set => SetProperty(ref _warehouseNameHeader, value); }
        private string _warehouseNameHeader;

        public bool ShowWarehouseName { get => _showWarehouseName; set => SetProperty(ref _showWarehouseName, value); }
        private bool _showWarehouseName;

        public string NewLocation { get => _newLocation; set => SetProperty(ref _newLocation, value); }
        private string _newLocation;

        public string NewLocationHeader { get => _newLocationHeader; set => SetProperty(ref _newLocationHeader, value); }
        private string _newLocationHeader;

        public bool ShowNewLocation { get => _showNewLocation; set => SetProperty(ref _showNewLocation, value); }
        private bool _showNewLocation = true;

        public bool ShowNewLocationEntry { get => _showNewLocationEntry; set => SetProperty(ref _showNewLocationEntry, value); }
        private bool _showNewLocationEntry = true;

        public bool ShowNewLocationSelection { get => _showNewLocationSelection; set => SetProperty(ref _showNewLocationSelection, value); }
        private bool _showNewLocationSelection;

        /// <summary>
        /// Set to true to ask for focus on the new location entry; this class never sets it back to
        /// false.
        /// </summary>
        public bool NewLocationFocused { get => _newLocationFocused; set => SetProperty(ref _newLocationFocused, value); }
        private bool _newLocationFocused = false;

        /// <summary>
        /// Set to true only by OnScanned, after a scanned value has been written into NewLocation.
        /// </summary>
        public bool UnfocusNewLocation { get => _unfocusNewLocation; set => SetProperty(ref _unfocusNewLocation, value); }
        private bool _unfocusNewLocation;

        public bool ShowProductList { get => _showProductList; set => SetProperty(ref _showProductList, value); }
        private bool _showProductList;

        /// <summary>
        /// Defaults come from GetGridLength, while ApplyConfig assigns parsed doubles through
        /// GridLength's implicit conversion from double.
        /// </summary>
        public GridLength ProductnoColumnWidth { get => _productnoColumnWidth; set => SetProperty(ref _productnoColumnWidth, value); }
        private GridLength _productnoColumnWidth = 30d.GetGridLength();
        public string ProductnoColumnHeader { get => _productnoColumnHeader; set => SetProperty(ref _productnoColumnHeader, value); }
        private string _productnoColumnHeader;

        public GridLength ProductnameColumnWidth { get => _productnameColumnWidth; set => SetProperty(ref _productnameColumnWidth, value); }
        private GridLength _productnameColumnWidth = 70d.GetGridLength();
        public string ProductnameColumnHeader { get => _productnameColumnHeader; set => SetProperty(ref _productnameColumnHeader, value); }
        private string _productnameColumnHeader;

        /// <summary>
        /// Holds the chosen rows as plain objects; Send casts each to ObservableDictionary to read
        /// its productno.
        /// </summary>
        public List<object> SelectedProducts { get => _selectedProducts; set => SetProperty(ref _selectedProducts, value); }
        private List<object> _selectedProducts = new List<object>();

        /// <summary>
        /// One representative item per distinct product number among Items, filled by SetProducts.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Products
        {
            get => _products;
            set => SetProperty(ref _products, value);
        }
        private ObservableCollection<ObservableDictionary<string, object>> _products = new ObservableCollection<ObservableDictionary<string, object>>();

        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }
        private string _backButtonText;

        public bool ShowBackButton { get => _showBackButton; set => SetProperty(ref _showBackButton, value); }
        private bool _showBackButton = true;

        public string SendButtonText { get => _sendButtonText; set => SetProperty(ref _sendButtonText, value); }
        private string _sendButtonText;

        public bool ShowSendButton { get => _showSendButton; set => SetProperty(ref _showSendButton, value); }
        private bool _showSendButton = true;

        /// <summary>
        /// Routine "productlookup" is the settings section read by ApplyConfig, Send and
        /// RunLocationValidation, and it also picks the client UI screen name.
        /// </summary>
        public ProductChangeLocationPageViewModel(
            INavigationService navigationService,
            IDialogService dialogService,
            IBxRepository bxRepository,
            IApiCallManager apiCallManager,
            IDeviceService deviceService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IToastService toastService,
            IKeyboardService keyboardService,
            IDataService dataService,
            IFileService fileService,
            IErrorReportService errorReportService) :
            base(navigationService,
                 apiCallManager,
                 bxRepository,
                 configService,
                 deviceService,
                 dialogService,
                 translationService,
                 dataService,
                 fileService,
                 toastService,
                 errorReportService)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.bxRepository = bxRepository;
            this.apiCallManager = apiCallManager;
            this.deviceService = deviceService;
            this.timeService = timeService;
            this.configService = configService;
            this.toastService = toastService;
            this.keyboardService = keyboardService;

            Routine = "productlookup";
            Screen = "locationchange";
        }

        #region commands

        /// <summary>
        /// A new command is built on every property read; F1 in KeyDown reaches the same RunSend.
        /// </summary>
        public BxCommand SendCommand => new BxCommand(timeService, RunSend);

        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        /// <summary>
        /// Only a value of true counts as a completed entry; null or false runs the lookup part
        /// alone.
        /// </summary>
        public DelegateCommand<bool?> WarehouseUnfocusedCommand => new DelegateCommand<bool?>(completed => WarehouseUnfocused(completed));
        /// <summary>
        /// The key string names the parameter the picker returns, and OnNavigatingTo checks for
        /// that exact key: an int index for "selectedWarehouse" and a dictionary for
        /// "selectedLocation".
        /// </summary>
        public BxCommand SelectWarehouseCommand => new BxCommand(timeService, async () => await RunSelectWarehouse("selectedWarehouse"));
        public DelegateCommand<bool?> NewLocationUnfocusedCommand => new DelegateCommand<bool?>(completed => NewLocationUnfocused(completed));
        public BxCommand SelectNewLocationCommand => new BxCommand(timeService, () => RunSelectLocation("selectedLocation", Warehouse));

        /// <summary>
        /// Exceptions are caught here because the method is async void. IsBusy is raised before
        /// awaiting Send, and Send's finally lowers it again.
        /// </summary>
        async void NewLocationUnfocused(bool? completed)
        {
            try
            {
                if (completed == true && AutoCompleteLocationChange)
                {
                    IsBusy = true;
                    await Send();
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Looks up the typed warehouse only when its name is shown. Lookup failures are swallowed
        /// and treated as not found, which clears WarehouseName. A hit writes back the warehouse
        /// value returned by the lookup.
        /// </summary>
        void WarehouseUnfocused(bool? completed)
        {
            try
            {
                if (ShowWarehouseName)
                {
                    IDictionary<string, object> warehouse = null;
                    try
                    {
                        warehouse = ValidateWarehouse(Warehouse);
                    }
                    catch { }
                    if (!string.IsNullOrWhiteSpace(warehouse?.Get("warehouse")))
                    {
                        Warehouse = warehouse.Get("warehouse");
                        WarehouseName = warehouse.Get("warehousename");
                    }
                    else
                    {
                        WarehouseName = "";
                    }
                }
                // With a hardware keyboard, finishing the warehouse entry moves focus on to the
                // new location entry.
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                {
                    NewLocationFocused = true;
                }
            }
            catch (Exception ex)
            {
                // The alert is not awaited, because this method is synchronous.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Navigation goes through RunOnMainThread, since GoBack is also reached from the key and
        /// barcode handlers set in Activate.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Send runs on a thread-pool task so the caller returns at once. For this reason Send
        /// sends its UI changes through RunOnMainThread.
        /// </summary>
        void RunSend()
        {
            IsBusy = true;
            Task.Run(() => Send());
        }

        public async Task Send()
        {
            try
            {
                // When the list is shown, at least one product must be ticked; this early return
                // still reaches the finally that clears IsBusy.
                if (ShowProductList && SelectedProducts.Count == 0)
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("No products selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }
                // The keyboard is hidden on the main thread because Send may be running on a
                // background task.
                deviceService.RunOnMainThread(() => keyboardService.HideKeyboard());

                // Validation runs only when the setting is exactly "true". On failure nothing is
                // sent and focus goes back to the new location entry so it can be corrected.
                if (configService.GetSetting(Routine, "ValidateLocation") == "true")
                {
                    if (!await RunLocationValidation())
                    {
                        deviceService.RunOnMainThread(() => NewLocationFocused = true);
                        return;
                    }
                }

                // With the list hidden this is normally an empty list, and GetPayload ignores it
                // because ShowProductList is false.
                List<string> selectedProductnos = SelectedProducts?.Select(x => ((ObservableDictionary<string, object>)x).Get("productno")).ToList();
                object payload = GetPayload(selectedProductnos);
                // A failed response becomes a BxException carrying the server error, or the status
                // code when there is none. The catch shows it, and the local database is left
                // untouched.
                var response = await apiCallManager.Put("products", "1.0", payload);
                if (!response.Success)
                {
                    throw new Exceptions.BxException(response.Error ?? response.StatusCode.ToString());
                }

                // The local row changes only after the server has accepted the change.
                UpdateDatabase();

                // The previous page receives the new location, and "updateBatch" marks a batch
                // change.
                NavigationParameters parameters = new NavigationParameters
                {
                    { "changedLocation", NewLocation }
                };
                if (UpdateBatch)
                {
                    parameters.Add("updateBatch", "");
                }
                // A partial selection sends its product numbers, e.g. 2 of 3 listed products. A
                // full selection, or a hidden list with items present, sends "changedAllLocations"
                // instead.
                if (selectedProductnos?.Count > 0 && selectedProductnos.Count != Products.Count)
                {
                    parameters.Add("changedLocationForProductnos", selectedProductnos);
                }
                else if (Items?.Count > 0)
                {
                    parameters.Add("changedAllLocations", true);
                }
                
                // Navigation and the toast run on the main thread, and the toast shows once the
                // back navigation has been awaited.
                deviceService.RunOnMainThread(async () =>
                {
                    await navigationService.GoBackAsync(parameters);
                    toastService.ShowToast(Text("Location changed on server"));
                });
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Runs on every path, including the early returns, so the busy indicator is always
                // cleared.
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Returns a list of dictionaries when Items is non-empty and a single dictionary
        /// otherwise, so the PUT body is either an array or one object.
        /// </summary>
        public object GetPayload(List<string> selectedProductnos)
        {
            if (Items?.Count > 0)
            {
                List<IDictionary<string, object>> payload = new List<IDictionary<string, object>>();
                // With the list shown, every item whose productno was selected is kept. Items
                // A(batch 1), A(batch 2) and B with A selected give two payload entries.
                ICollection<ObservableDictionary<string, object>> _items = ShowProductList
                        ? Items.Where(item => selectedProductnos.Exists(productno => productno == item.Get("productno"))).ToList()
                        : Items;
                foreach (var item in _items)
                {
                    IDictionary<string, object> payloadObject = CreatePayloadItem(item, item);
                    payload.Add(payloadObject);
                }
                return payload;
            }
            else
            {
                return CreatePayloadItem(Product, Batch);
            }
        }

        /// <summary>
        /// fromlocation comes from the batch or product record depending on UpdateBatch. The
        /// warehouse is always the page's Warehouse value, not the record's. Batch keys are added
        /// only for a batch change.
        /// </summary>
        public IDictionary<string, object> CreatePayloadItem(ObservableDictionary<string, object> product, ObservableDictionary<string, object> batch)
        {
            Dictionary<string, object> payloadObject = new Dictionary<string, object>
                    {
                        { "productno", product.Get("productno") },
                        { "productid", product.Get("productid") },
                        { "location", NewLocation },
                        { "fromlocation", GetCurrentLocation(product, batch) },
                        { "warehouse", Warehouse }
                    };
            if (UpdateBatch)
            {
                payloadObject.Add("batchid", batch.Get("batchid"));
                payloadObject.Add("batchno", batch.Get("batchno"));
            }
            return payloadObject;
        }

        /// <summary>
        /// Writes NewLocation locally. For a batch, the Batch row matching productno, batchno and
        /// batchid is written only when UpdateBatchDatabase is on and DownloadBatches is "true",
        /// otherwise nothing is written. Without a batch, the Product row is matched by productno.
        /// Only the page's Product and Batch are written, even when several items were sent.
        /// </summary>
        public void UpdateDatabase()
        {
            IDictionary<string, object> values = new Dictionary<string, object>
                {
                    { "location", NewLocation }
                };
            if (UpdateBatch)
            {
                if (UpdateBatchDatabase && configService.GetSetting("products", "DownloadBatches") == "true")
                {
                    IDictionary<string, object> where = new Dictionary<string, object>
                        {
                            { "productno", Product.Get("productno") },
                            { "batchno", Batch.Get("batchno") },
                            { "batchid", Batch.Get("batchid") }
                        };
                    bxRepository.Update(values, "Batch", where);
                }
            }
            else
            {
                bxRepository.Update(values, "Product", new Dictionary<string, object> { { "productno", Product.Get("productno") } });
            }
        }

        /// <summary>
        /// Checks NewLocation against Warehouse and the product through ValidateLocation; a result
        /// without a "location" value shows an alert and returns false.
        /// </summary>
        public async Task<bool> RunLocationValidation()
        {
            IDictionary<string, object> location = ValidateLocation(Warehouse, NewLocation, Product.Get("productno"));
            if (string.IsNullOrWhiteSpace(location?.Get("location")))
            {
                await dialogService.DisplayAlert(Text("Error"), Text("Location") + " " + NewLocation + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            else
            {
                // On success the location as returned by the lookup replaces NewLocation, so Send
                // puts that form in the payload.
                string valid_location = location.Get("location");
                string validateLocationType = configService.GetSetting(Routine, "ValidateLocationType");
                string locationtype = location.Get("locationtype");
                // Only the settings "warning" or "true" call ValidateLocationType; any other
                // value, unset included, accepts the location type as it is.
                bool valid_location_type = !(validateLocationType == "warning" || validateLocationType == "true");
                if (!valid_location_type)
                {
                    valid_location_type = await ValidateLocationType(Product, valid_location, locationtype, validateLocationType);
                }
                if (valid_location_type)
                {
                    NewLocation = valid_location;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Order matters: Product is filled before location and warehouse are read. Batch and
        /// UpdateBatch were already set by OnNavigatingTo, so GetCurrentLocation picks the right
        /// record. WarehouseUnfocused(false) fills the warehouse name without moving focus.
        /// </summary>
        public void ShowProduct(IDictionary<string, object> product)
        {
            try
            {
                Product.SetValues(product);
                Productno = Product.Get("productno");
                Productname = Product.Get("productname");
                Location = GetCurrentLocation(Product, Batch);
                Warehouse = GetCurrentWarehouse();
                WarehouseUnfocused(false);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// The batch warehouse is used only when the batch has a "warehouse" key, matched
        /// case-insensitively; otherwise the product's warehouse is used.
        /// </summary>
        public string GetCurrentWarehouse()
        {
            string warehouse;
            if (UpdateBatch && Batch.ContainsKeyIgnoreCase("warehouse"))
            {
                warehouse = Batch.Get("warehouse");
            }
            else
            {
                warehouse = Product.Get("warehouse");
            }
            return warehouse;
        }

        /// <summary>
        /// Takes the records as arguments so that item entries, passed as both product and batch,
        /// use the same rule.
        /// </summary>
        public string GetCurrentLocation(ObservableDictionary<string, object> product, ObservableDictionary<string, object> batch)
        {
            return UpdateBatch
                ? batch.Get("location")
                : product.Get("location");
        }

        #endregion

        #region methods

        /// <summary>
        /// With a hardware keyboard the new location entry gets focus at once. IsNavigating is
        /// cleared before RunActivation runs.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            if (CurrentSession.Instance.HardwareKeyboard)
            {
                NewLocationFocused = true;
            }
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Runs on every arrival, including returns from pickers. Errors are shown as alerts
        /// because the method is async void.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // ApplyConfig runs before UpdateBatch is set on the first arrival, which is why
                // the batch branch below repeats the warehouse label switch.
                ApplyConfig();
                TranslateText();
                // A "product" parameter marks the first arrival; without it, the parameters carry
                // a picker result.
                if (parameters.TryGetValue("product", out IDictionary<string, object> product))
                {
                    if (parameters.TryGetValue("batch", out ObservableDictionary<string, object> batch))
                    {
                        Batch = batch;
                        UpdateBatch = true;

                        // For a batch, the warehouse is shown as a read-only label instead of an
                        // entry or selection.
                        if (ShowWarehouse || ShowWarehouseSelection)
                        {
                            ShowWarehouseLabel = true;
                        }
                    }
                    if (parameters.TryGetValue("items", out List<ObservableDictionary<string, object>> items))
                    {
                        Items = items;
                        if (ShowProductListSetting)
                        {
                            SetProducts();
                        }
                    }
                    // The value is taken only when the parameter holds a bool.
                    if (parameters.TryGetValue("updateBatchDatabase", out bool _updateBatchDatabase))
                    {
                        UpdateBatchDatabase = _updateBatchDatabase;
                    }
                    // Called last so that Batch, UpdateBatch and Items are already in place.
                    ShowProduct(product);
                }
                else
                {
                    if (parameters.TryGetValue("selectedWarehouse", out int warehouseIndex))
                    {
                        // The returned index points into the base class's Warehouses list.
                        var _warehouse = Warehouses[warehouseIndex];
                        Warehouse = _warehouse.Get("warehouse");
                        WarehouseName = _warehouse.Get("warehousename");
                    }
                    else if (parameters.TryGetValue("selectedLocation", out IDictionary<string, object> location))
                    {
                        // With auto-complete on, the picked location is sent at once.
                        NewLocation = location.Get("location");
                        if (AutoCompleteLocationChange)
                        {
                            IsBusy = true;
                            await Send();
                        }
                    }
                    else if (parameters.ContainsKey("selectedComboBoxItem"))
                    {
                        ComboBox_ItemSelected(parameters);  
                    }
                }

                // Client UI is added only when navigation mode is New, so returns from pickers do
                // not add it again.
                AddClientUIToPage(parameters);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Groups Items by productno and leaves the list hidden when fewer than two groups exist.
        /// Items A, A and B give two list rows, the first A item and B, and with auto-select both
        /// are ticked. Products is appended to and never cleared here.
        /// </summary>
        private void SetProducts()
        {
            List<IGrouping<string, ObservableDictionary<string, object>>> uniqueProducts = Items.GroupBy(x => x.Get("productno")).ToList();
            if (uniqueProducts.Count < 2)
            {
                return;
            }
            foreach (var product in uniqueProducts)
            {
                Products.Add(product.FirstOrDefault());
            }
            ShowProductList = true;
            if (SelectedProducts == null)
            {
                SelectedProducts = new List<object>();
            }
            if (AutoSelectProductList)
            {
                SelectedProducts.AddRange(Products);
            }
        }

        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // A Routine of "productlookup" in any letter case gives "LocationChange"; any
                    // other routine R gives "R_LocationChange".
                    string screenName = Routine.EqualsIgnoreCase("productLookup") ? "LocationChange" : Routine + "_LocationChange";
                    // The client UI hook is optional, and any exception from it is swallowed.
                    AddClientUI?.Invoke(null, "Product", "Batch", screenName, ChangeLocationHeaderWidth);
                }
            }
            catch { }
        }

        /// <summary>
        /// Defaults are restored first, so each non-blank setting overrides a known starting value.
        /// "true" gives true and any other non-blank text gives false.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            string ShowChangeLocationProductno = configService.GetSetting(Routine, "ShowChangeLocationProductno");
            if (!string.IsNullOrWhiteSpace(ShowChangeLocationProductno))
            {
                ShowProductno = ShowChangeLocationProductno == "true";
            }

            string ShowChangeLocationProductname = configService.GetSetting(Routine, "ShowChangeLocationProductname");
            if (!string.IsNullOrWhiteSpace(ShowChangeLocationProductname))
            {
                ShowProductname = ShowChangeLocationProductname == "true";
            }

            // When both product number and name are visible, they collapse into the single
            // combined ProductInfo line.
            if(ShowProductname && ShowProductno)
            {
                ShowProductno = false;
                ShowProductname = false;
                ShowProductInfo = true;
            }
            else
            {
                ShowProductInfo = false;
            }

            string ShowChangeLocationLocation = configService.GetSetting(Routine, "ShowChangeLocationLocation");
            if (!string.IsNullOrWhiteSpace(ShowChangeLocationLocation))
            {
                ShowLocation = ShowChangeLocationLocation == "true";
            }

            string ShowChangeLocationWarehouse = configService.GetSetting(Routine, "ShowChangeLocationWarehouse");
            if (!string.IsNullOrWhiteSpace(ShowChangeLocationWarehouse))
            {
                ShowWarehouse = ShowChangeLocationWarehouse == "true";
            }

            string ShowChangeLocationWarehouseSelection = configService.GetSetting(Routine, "ShowChangeLocationWarehouseSelection");
            if (!string.IsNullOrWhiteSpace(ShowChangeLocationWarehouseSelection))
            {
                ShowWarehouseSelection = ShowChangeLocationWarehouseSelection == "true";
            }

            // On a return visit with a batch, SetDefaultConfig has just cleared the label, so it
            // is turned back on here.
            if(ShowWarehouse || ShowWarehouseSelection)
            {
                if (UpdateBatch)
                {
                    ShowWarehouseLabel = true;
                }
            }
            // The header stays visible if any of the three warehouse displays is on.
            ShowWarehouseHeader = ShowWarehouse || ShowWarehouseSelection || ShowWarehouseLabel;

            string ShowChangeLocationWarehouseName = configService.GetSetting(Routine, "ShowChangeLocationWarehouseName");
            if (!string.IsNullOrWhiteSpace(ShowChangeLocationWarehouseName))
            {
                ShowWarehouseName = ShowChangeLocationWarehouseName == "true";
            }

            string ShowChangeLocationNewLocation = configService.GetSetting(Routine, "ShowChangeLocationNewLocation");
            if (!string.IsNullOrWhiteSpace(ShowChangeLocationNewLocation))
            {
                // This one setting controls both the new location row and its entry.
                ShowNewLocation = ShowNewLocationEntry = ShowChangeLocationNewLocation == "true";
            }

            string showNewLocationSelection = configService.GetSetting(Routine, "ShowNewLocationSelection");
            if (!string.IsNullOrWhiteSpace(showNewLocationSelection))
            {
                ShowNewLocationSelection = showNewLocationSelection == "true";
            }

            // A selection replaces the typed entry, but the row itself stays visible.
            if (ShowNewLocationSelection)
            {
                ShowNewLocation = true;
                ShowNewLocationEntry = false;
            }

            string autoCompleteLocationChange = configService.GetSetting(Routine, "AutoCompleteLocationChange");
            if (!string.IsNullOrWhiteSpace(autoCompleteLocationChange))
            {
                AutoCompleteLocationChange = autoCompleteLocationChange == "true";
            }

            string showChangeLocationProductList = configService.GetSetting(Routine, "ShowChangeLocationProductList");
            if (!string.IsNullOrWhiteSpace(showChangeLocationProductList))
            {
                ShowProductListSetting = showChangeLocationProductList == "true";
            }

            string ChangeLocationAutoSelectProductList = configService.GetSetting(Routine, "AutoSelectChangeLocationProductList");
            if (!string.IsNullOrWhiteSpace(ChangeLocationAutoSelectProductList))
            {
                AutoSelectProductList = ChangeLocationAutoSelectProductList == "true";
            }

            double widthOuput;

            // Parsed with the invariant culture and only a decimal point allowed, so "90.5" is
            // accepted while "-5", "1,000" or values with spaces keep the current width.
            if (double.TryParse(configService.GetSetting(Routine, "ChangeLocationHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out widthOuput))
            {
                ChangeLocationHeaderWidth = widthOuput;
            }

            if (double.TryParse(configService.GetSetting(Routine, "ChangeLocationProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out widthOuput))
            {
                ProductnoColumnWidth = widthOuput;
            }

            if (double.TryParse(configService.GetSetting(Routine, "ChangeLocationProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out widthOuput))
            {
                ProductnameColumnWidth = widthOuput;
            }

            // Parsed with int.TryParse defaults, so an unparsable or missing value keeps the
            // previous limit.
            if (int.TryParse(configService.GetSetting(Routine, "WarehouseLimit"), out int warehouseLimit))
            {
                WarehouseLimit = warehouseLimit;
            }
        }

        /// <summary>
        /// ShowWarehouseSelection and ShowWarehouseLabel are set to false after ShowWarehouse, and
        /// their setters only hide things on true, so ShowWarehouse stays on. WarehouseLimit and
        /// ShowWarehouseHeader are not reset here.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowLocation = true;
            ShowWarehouse = true;
            ShowWarehouseName = false;
            ShowWarehouseSelection = false;
            ShowWarehouseLabel = false;
            ShowNewLocation = true;
            ShowNewLocationEntry = true;
            ShowNewLocationSelection = false;
            AutoCompleteLocationChange = false;
            ShowProductListSetting = true;
            AutoSelectProductList = true;
            ChangeLocationHeaderWidth = 90;
            ProductnoColumnWidth = 30d.GetGridLength();
            ProductnameColumnWidth = 70d.GetGridLength();
        }

        /// <summary>
        /// Headers and button texts are run through Text, and colons are appended to the field
        /// headers.
        /// </summary>
        public override void TranslateText()
        {
            LocationHeader = Text("Location") + ":";
            WarehouseHeader = Text("Warehouse") + ":";
            WarehouseNameHeader = Text("Name") + ":";
            NewLocationHeader = Text("New Loc") + ":";
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BackButtonText = Text("ABORT");
            SendButtonText = Text("SEND");
        }

        #endregion

        #region Scanner/hotkeys/barcode

        /// <summary>
        /// F1 sends, F9 reloads config and Back goes back. A repeat within 300 ms of the last
        /// handled key is ignored but still reported as handled. Other keys, or an exception,
        /// return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                if (keyCode == KeyCode.F1)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunSend();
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
            catch { }
            return false;
        }

        /// <summary>
        /// Points the shared singleton handlers at this page, so keys, scans and barcode back
        /// commands reach it.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }

        /// <summary>
        /// Clears the singleton handlers so this page stops receiving keys and scans once it is no
        /// longer active.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        /// <summary>
        /// A scanner error is shown as an alert. Otherwise the location comes from the Extra
        /// "location" value, e.g. "A-01", and falls back to the GTIN when that is blank. With
        /// auto-complete on, the scanned location is sent at once.
        /// </summary>
        public async void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new Exceptions.BxException(scannerData.Error);
                }
                string location = !string.IsNullOrWhiteSpace(scannerData?.Extra?.Get("location")) 
                        ? scannerData.Extra.Get("location") 
                        : scannerData.GTIN;
                if (string.IsNullOrWhiteSpace(location))
                {
                    throw new Exceptions.BxException("No location in input");
                }
                NewLocation = location;
                UnfocusNewLocation = true;
                if (AutoCompleteLocationChange)
                {
                    IsBusy = true;
                    await Send();
                }
            }
            catch (Exception ex)
            {
                // The alert is sent to the main thread, since the scan callback may not be on it.
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        #endregion
    }
}
