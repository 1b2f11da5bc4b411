/*
 * Backs a stock count line detail page that shows one product line's fields and lets the user edit
 * or lock its warehouse, download stock count products, clear the local count, print labels for
 * every line and go back. OnNavigatingTo first syncs Routine from the session, reapplies the
 * per-routine settings and header texts, then handles whichever parameter arrived: a product, a
 * picked warehouse, a line status index or a combo box item. Storage names derive from Routine:
 * the temp line table is StockCountLine for the stockcount routine and Routine plus "Line"
 * otherwise, with matching JSON files for the locked warehouse and the selected list. The
 * warehouse lock persists in that JSON file, so the file is written, rewritten and deleted
 * alongside the WarehouseLocked flag. LineCount drives CanPrintAll and, with ShowList set,
 * disables receiving. Long operations set IsBusy and clear it on the main thread in finally
 * blocks.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Unity;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using PelleRix.Exceptions;
using PelleRix.Views;
using ZXing;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model for one stock count line; also a Prism INavigationAware so it receives
    /// OnNavigatingTo with the incoming parameters.
    /// </summary>
    public class StockCountLineInfoPageViewModel : BxViewModel, INavigationAware
    {
        /// <summary>
        /// Service references kept for this class's own use; several are also handed to the base
        /// constructor.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDataService dataService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly ITempRepository tempRepository;
        private readonly IFileService fileService;
        private readonly IKeyboardService keyboardService;
        private readonly IStockCountRepository stockCountRepository;

        public StockCountLineInfoPageViewModel(
            INavigationService navigationService,
            ITranslationService translationService,
            ITimeService timeService,
            IConfigService configService,
            IDataService dataService,
            IDeviceService deviceService,
            IDialogService dialogService,
            ITempRepository tempRepository,
            IFileService fileService,
            IApiCallManager apiCallManager,
            IKeyboardService keyboardService,
            IStockCountRepository stockCountRepository,
            IBxRepository bxRepository,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService,
                deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            // Routine and Screen start as the stockcount defaults; OnNavigatingTo replaces Routine
            // when the session names a different routine.
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.dataService = dataService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.tempRepository = tempRepository;
            this.fileService = fileService;
            this.keyboardService = keyboardService;
            this.stockCountRepository = stockCountRepository;
            Routine = "stockcount";
            Screen = "stockcountlineinfo";
        }

        /// <summary>
        /// Observable copy of the displayed line, built in ShowProduct; WarehouseUnfocused reads
        /// its "pk" to find the row to update.
        /// </summary>
        private ObservableDictionary<string, object> _product;

        public ObservableDictionary<string, object> Product
        {
            get { return _product; }
            set { SetProperty(ref _product, value); }
        }

        /// <summary>
        /// Number of lines already counted, supplied through the "lineCount" navigation parameter
        /// and reset to 0 by DeleteCount.
        /// </summary>
        private int _lineCount;

        public int LineCount
        {
            get { return _lineCount; }
            // Also derives print availability: 0 gives CanPrintAll false and the disabled color, 3
            // gives true and the enabled color.
            set { SetProperty(ref _lineCount, value); CanPrintAll = value > 0; }
        }

        /// <summary>
        /// When true the download is filtered by warehouse, the warehouse must be picked from a
        /// page instead of typed, and the lock is disabled.
        /// </summary>
        private bool _filterOnWarehouse;
        public bool FilterOnWarehouse
        {
            get { return _filterOnWarehouse; }
            set { SetProperty(ref _filterOnWarehouse, value); }
        }
        /// <summary>
        /// Set only by ApplyConfig; when true the download may be filtered by a selected list and
        /// the first receive opens the list page.
        /// </summary>
        public bool UseLists { get; set; }

        /// <summary>
        /// Raw status chosen on the status page; GoBack passes it back as "changedLineStatus" when
        /// it is not blank.
        /// </summary>
        public string SelectedLineStatus { get; set; }

        private double _infoHeaderWidth;

        /// <summary>
        /// Setting this also rebuilds GridLengthHeaderWidth as an absolute width, so a configured
        /// 120 gives a 120-unit header column.
        /// </summary>
        public double InfoHeaderWidth
        {
            get { return _infoHeaderWidth; }
            set 
            { 
                SetProperty(ref _infoHeaderWidth, value);
                GridLengthHeaderWidth = new GridLength(value, GridUnitType.Absolute);
            }
        }

        /// <summary>
        /// Starts at 90 through Extensions.GetGridLength; SetDefaultConfig also sets
        /// InfoHeaderWidth to 90, which replaces it with an absolute GridLength.
        /// </summary>
        private GridLength _gridLengthHeaderWidth = Extensions.GetGridLength(90, true);

        public GridLength GridLengthHeaderWidth
        {
            get { return _gridLengthHeaderWidth; }
            set { SetProperty(ref _gridLengthHeaderWidth, value); }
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

        /// <summary>
        /// Show flags hold defaults here, but SetDefaultConfig and ApplyConfig reassign them on
        /// every navigation.
        /// </summary>
        private bool _showProductno = true;

        public bool ShowProductno
        {
            get { return _showProductno; }
            set { SetProperty(ref _showProductno, value); }
        }


        private string _productname;

        public string Productname
        {
            get { return _productname; }
            set { SetProperty(ref _productname, value); }
        }

        private string _productnameHeader;

        public string ProductnameHeader
        {
            get { return _productnameHeader; }
            set { SetProperty(ref _productnameHeader, value); }
        }

        private bool _showProductname = true;

        public bool ShowProductname
        {
            get { return _showProductname; }
            set { SetProperty(ref _showProductname, value); }
        }

        private string _gtin;

        public string GTIN
        {
            get { return _gtin; }
            set { SetProperty(ref _gtin, value); }
        }

        private string _gtinHeader;

        public string GTINHeader
        {
            get { return _gtinHeader; }
            set { SetProperty(ref _gtinHeader, value); }
        }

        private bool _showGTIN = true;

        public bool ShowGTIN
        {
            get { return _showGTIN; }
            set { SetProperty(ref _showGTIN, value); }
        }

        private string _unitcost;

        public string Unitcost
        {
            get { return _unitcost; }
            set { SetProperty(ref _unitcost, value); }
        }

        private string _unitcostHeader;

        public string UnitcostHeader
        {
            get { return _unitcostHeader; }
            set { SetProperty(ref _unitcostHeader, value); }
        }

        /// <summary>
        /// Cost is hidden unless the routine's ShowUnitcost setting is "true".
        /// </summary>
        private bool _showUnitcost = false;

        public bool ShowUnitcost
        {
            get { return _showUnitcost; }
            set { SetProperty(ref _showUnitcost, value); }
        }

        private string _price;

        public string Price
        {
            get { return _price; }
            set { SetProperty(ref _price, value); }
        }

        private string _priceHeader;

        public string PriceHeader
        {
            get { return _priceHeader; }
            set { SetProperty(ref _priceHeader, value); }
        }

        private bool _showPrice = true;

        public bool ShowPrice
        {
            get { return _showPrice; }
            set { SetProperty(ref _showPrice, value); }
        }

        private string _expectedQuantity;

        public string ExpectedQuantity
        {
            get { return _expectedQuantity; }
            set { SetProperty(ref _expectedQuantity, value); }
        }

        private string _expectedQuantityHeader;

        public string ExpectedQuantityHeader
        {
            get { return _expectedQuantityHeader; }
            set { SetProperty(ref _expectedQuantityHeader, value); }
        }

        private bool _showExpectedQuantity = true;

        public bool ShowExpectedQuantity
        {
            get { return _showExpectedQuantity; }
            set { SetProperty(ref _showExpectedQuantity, value); }
        }


        private string _batchid;

        public string Batchid
        {
            get { return _batchid; }
            set { SetProperty(ref _batchid, value); }
        }

        private string _batchidHeader;

        public string BatchidHeader
        {
            get { return _batchidHeader; }
            set { SetProperty(ref _batchidHeader, value); }
        }

        /// <summary>
        /// Batch id is hidden unless the routine's ShowBatchid setting is "true".
        /// </summary>
        private bool _showBatchid = false;

        public bool ShowBatchid
        {
            get { return _showBatchid; }
            set { SetProperty(ref _showBatchid, value); }
        }


        private string _warehouse;

        public string Warehouse
        {
            get { return _warehouse; }
            set { SetProperty(ref _warehouse, value); }
        }

        private string _warehouseHeader;

        public string WarehouseHeader
        {
            get { return _warehouseHeader; }
            set { SetProperty(ref _warehouseHeader, value); }
        }

        private string _warehousePlaceholder;

        public string WarehousePlaceholder
        {
            get { return _warehousePlaceholder; }
            set { SetProperty(ref _warehousePlaceholder, value); }
        }

        private bool _showWarehouse = true;

        public bool ShowWarehouse
        {
            get { return _showWarehouse; }
            set { SetProperty(ref _showWarehouse, value); }
        }

        /// <summary>
        /// Icon name mirrors WarehouseLocked and is only changed through its setter.
        /// </summary>
        private string _warehouseLockIcon = "fas-lock-open";

        public string WarehouseLockIcon
        {
            get { return _warehouseLockIcon; }
            set { SetProperty(ref _warehouseLockIcon, value); }
        }

        private bool _warehouseLocked;

        /// <summary>
        /// The setter keeps the icon in step: true shows "fas-lock", false shows "fas-lock-open".
        /// </summary>
        public bool WarehouseLocked
        {
            get { return _warehouseLocked; }
            set 
            { 
                SetProperty(ref _warehouseLocked, value);
                WarehouseLockIcon = value == true ? "fas-lock" : "fas-lock-open";
            }
        }

        private bool _showWarehouseLock = true;

        public bool ShowWarehouseLock
        {
            get { return _showWarehouseLock; }
            set { SetProperty(ref _showWarehouseLock, value); }
        }

        /// <summary>
        /// Turned off by ApplyConfig when FilterOnWarehouse is on, since the warehouse then comes
        /// from a selection page.
        /// </summary>
        private bool _warehouseLockEnabled = true;

        public bool WarehouseLockEnabled
        {
            get { return _warehouseLockEnabled; }
            set { SetProperty(ref _warehouseLockEnabled, value); }
        }

        /// <summary>
        /// Turned off by InitializeProduct when filtering on warehouse, or when lists are used and
        /// the line's bxStatus is not "new".
        /// </summary>
        private bool _warehouseEnabled = true;

        public bool WarehouseEnabled
        {
            get { return _warehouseEnabled; }
            set { SetProperty(ref _warehouseEnabled, value); }
        }

        /// <summary>
        /// Each read of a command property builds a new command instance; can-execute lambdas read
        /// the current property values when evaluated.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        /// <summary>
        /// Set to true before navigating to the warehouse page so the view can drop focus from the
        /// warehouse field.
        /// </summary>
        private bool _unfocusWarehouse;

        public bool UnfocusWarehouse
        {
            get { return _unfocusWarehouse; }
            set { SetProperty(ref _unfocusWarehouse, value); }
        }

        private string _lineStatus;

        public string LineStatus
        {
            get { return _lineStatus; }
            set { SetProperty(ref _lineStatus, value); }
        }

        private string _lineStatusHeader;

        public string LineStatusHeader
        {
            get { return _lineStatusHeader; }
            set { SetProperty(ref _lineStatusHeader, value); }
        }

        /// <summary>
        /// When true the line status can be chosen through SelectLineStatusCommand; its default is
        /// false.
        /// </summary>
        private bool _lineStatusSelection;

        public bool LineStatusSelection
        {
            get { return _lineStatusSelection; }
            set { SetProperty(ref _lineStatusSelection, value); }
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

        private string _deleteCountButtonText;

        public string DeleteCountButtonText
        {
            get { return _deleteCountButtonText; }
            set { SetProperty(ref _deleteCountButtonText, value); }
        }

        private bool _showDeleteCountButton = true;

        public bool ShowDeleteCountButton
        {
            get { return _showDeleteCountButton; }
            set { SetProperty(ref _showDeleteCountButton, value); }
        }

        private string _receiveButtonText;

        public string ReceiveButtonText
        {
            get { return _receiveButtonText; }
            set { SetProperty(ref _receiveButtonText, value); }
        }

        private bool _showReceiveButton = true;

        public bool ShowReceiveButton
        {
            get { return _showReceiveButton; }
            set { SetProperty(ref _showReceiveButton, value); }
        }

        private bool _receiveButtonEnabled = true;

        /// <summary>
        /// Also swaps ReceiveButtonColor between the enabled and disabled colors; ReceiveCommand's
        /// can-execute reads this flag.
        /// </summary>
        public bool ReceiveButtonEnabled
        {
            get { return _receiveButtonEnabled; }
            set { SetProperty(ref _receiveButtonEnabled, value); ReceiveButtonColor = value == true ? Color.FromHex("#1A237E") : Color.FromHex("#D2D3D6"); }
        }

        private Color _receiveButtonColor = Color.FromHex("1A237E");

        public Color ReceiveButtonColor
        {
            get { return _receiveButtonColor; }
            set { SetProperty(ref _receiveButtonColor, value); }
        }

        /// <summary>
        /// Runs GetStockCountProducts, which asks for confirmation before downloading.
        /// </summary>
        public BxCommand ReceiveCommand => new BxCommand(timeService, async () => await GetStockCountProducts(), () => ReceiveButtonEnabled);


        private string _printAllButtonText;

        public string PrintAllButtonText
        {
            get { return _printAllButtonText; }
            set { SetProperty(ref _printAllButtonText, value); }
        }

        private bool _showPrintAllButton = true;

        public bool ShowPrintAllButton
        {
            get { return _showPrintAllButton; }
            set { SetProperty(ref _showPrintAllButton, value); }
        }

        private bool _canPrintAll;

        public bool CanPrintAll
        {
            get { return _canPrintAll; }
            // PrintAllButtonColor follows this flag the same way ReceiveButtonColor follows
            // ReceiveButtonEnabled.
            set { SetProperty(ref _canPrintAll, value); PrintAllButtonColor = value == true ? Color.FromHex("#1A237E") : Color.FromHex("#D2D3D6"); }
        }

        private Color _printAllButtonColor = Color.FromHex("1A237E");

        public Color PrintAllButtonColor
        {
            get { return _printAllButtonColor; }
            set { SetProperty(ref _printAllButtonColor, value); }
        }

        /// <summary>
        /// PrintAll can only run while CanPrintAll is true, which LineCount keeps equal to
        /// LineCount &gt; 0.
        /// </summary>
        public BxCommand PrintAllCommand => new BxCommand(timeService, PrintAll, () => CanPrintAll);

        public BxCommand DeleteCountCommand => new BxCommand(timeService, async () => await DeleteCount());

        /// <summary>
        /// Saving a typed warehouse on unfocus only applies when the warehouse is typed, that is
        /// when FilterOnWarehouse is false.
        /// </summary>
        public DelegateCommand WarehouseUnfocusedCommand => new DelegateCommand(WarehouseUnfocused, () => !FilterOnWarehouse);

        public BxCommand WarehouseLockCommand => new BxCommand(timeService, WarehouseLock, () => !FilterOnWarehouse);

        /// <summary>
        /// Picking a warehouse from a page is only possible when FilterOnWarehouse is true, the
        /// opposite of the two commands above.
        /// </summary>
        public BxCommand SelectWarehouseCommand => new BxCommand(timeService, SelectWarehouse, () => FilterOnWarehouse);

        public BxCommand SelectLineStatusCommand => new BxCommand(timeService, () => SelectLineStatus(Product, false), () => LineStatusSelection);

        /// <summary>
        /// Opens the warehouse selection page and passes LineCount so it can come back; the chosen
        /// value returns as "selectedWarehouse".
        /// </summary>
        private void SelectWarehouse()
        {
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    // Drops focus and hides the keyboard before leaving so it does not stay open
                    // over the next page.
                    UnfocusWarehouse = true;
                    keyboardService.HideKeyboard();
                    var parameters = new NavigationParameters
                    {
                        { "lineCount", LineCount },
                    };
                    navigationService.NavigateAsync("StockCountWarehousePage", parameters);
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });
        }

        /// <summary>
        /// Toggles the lock: when unlocked it saves the current Warehouse to the lock file, when
        /// locked it deletes the file.
        /// </summary>
        private void WarehouseLock()
        {
            try
            {
                // For Routine "stockcount" (any case) the file is StockCountLockedWarehouse.json;
                // for a routine "inventory" it would be inventoryLockedWarehouse.json.
                string filename = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedWarehouse.json" : Routine + "LockedWarehouse.json";

                if (WarehouseLocked == false)
                {
                    fileService.WriteFile(filename, JsonConvert.SerializeObject(new Dictionary<string, object>() { { "warehouse", Warehouse } }));
                }
                else
                {
                    fileService.DeleteFile(filename);
                }

                // The flag flips only after the file write or delete succeeds; if either throws,
                // the error alert shows and the state is unchanged.
                WarehouseLocked = !WarehouseLocked;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Saves a typed warehouse to the line's temp table row and, when locked, to the lock file,
        /// so the lock follows the latest entry.
        /// </summary>
        private void WarehouseUnfocused()
        {
            try
            {
                // update warehouse in temp table
                try
                {
                    // The row is found by the line's "pk"; any failure here, including a missing
                    // Product, is swallowed so the lock file update below still runs.
                    var pk = Product.Get<int>("pk");
                    var updAttributes = new Dictionary<string, object>
                    {
                        { "warehouse", Warehouse },
                    };

                    var updPrimaryKeys = new Dictionary<string, object>
                    {
                        { "pk", pk },
                    };

                    // Same table naming as elsewhere: StockCountLine for stockcount, otherwise
                    // Routine plus "Line".
                    var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
                    tempRepository.Update(updAttributes, tableName, updPrimaryKeys);
                }
                catch
                {
                }

                // Rewriting the file keeps the locked value equal to what was just typed; unlocked
                // edits only change the current row.
                if (WarehouseLocked == true)
                {
                    string filename = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedWarehouse.json" : Routine + "LockedWarehouse.json";
                    fileService.WriteFile(filename, JsonConvert.SerializeObject(new Dictionary<string, object>() { { "warehouse", Warehouse } }));
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// After a YES confirmation, drops the local line table and returns the page to the
        /// no-lines state so receiving is possible again.
        /// </summary>
        private async Task DeleteCount()
        {
            try
            {
                // ConfigureAwait(false) lets the rest continue off the UI thread, which is why the
                // catch and finally go through RunOnMainThread.
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete count?"), Text("YES"), Text("NO"), sound: false).ConfigureAwait(false))
                {
                    IsBusy = true;
                    string tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
                    tempRepository.DropTable(tableName);
                    CanPrintAll = false;
                    ReceiveButtonEnabled = true;
                    // Setting LineCount to 0 also sets CanPrintAll false again through its setter.
                    LineCount = 0;

                    // With duplicate barcode control on, the barcode table for this routine is
                    // reinitialized so old scans do not block new ones.
                    if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
                    {
                        dataService.InitializeBlacklistedBarcodeTable(Routine, true);
                    }
                }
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
                // Runs whether the user confirmed or not, so IsBusy is always cleared.
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Loads every row of the line table and opens the label page with the routine's default
        /// layout and printer.
        /// </summary>
        private void PrintAll()
        {
            try
            {
                var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
                var products = tempRepository.GetItems(tableName);
                var defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
                var defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);

                var parameters = new NavigationParameters
                {
                    { "products", products },
                    { "defaultLayout", defaultLayout },
                    { "defaultPrinter", defaultPrinter }
                };
                deviceService.RunOnMainThread(() =>
                {
                    // Navigation is marshalled to the main thread; the product rows are passed as
                    // the "products" parameter.
                    navigationService.NavigateAsync("PrintLabelPage", parameters);
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Downloads stock count products after confirmation, or, on a first receive with lists
        /// enabled, opens the list page instead.
        /// </summary>
        public async Task GetStockCountProducts()
        {
            try
            {
                // The BxException thrown here is shown by the catch below as an error alert, so no
                // download starts without a warehouse.
                if (FilterOnWarehouse && string.IsNullOrWhiteSpace(Warehouse))
                {
                    throw new BxException(Text("Warehouse must be entered"));
                }

                if (await dialogService.DisplayAlert(Text("Data"), Text("Receive stockcountproducts?"), Text("YES"), Text("NO"), sound: false).ConfigureAwait(false))
                {
                    IsBusy = true;

                    // show list items matching importId
                    if (LineCount == 0 && UseLists)
                    {
                        await Task.Run(() => NavigateToListPage());
                        return;
                    }

                    // urlParams may be null, meaning no filter; see GetUrlParams.
                    var urlParams = GetUrlParams();
                    var response = await dataService.GetStockCountDatabase(urlParams);
                    var message = GetStockCountDownloadCompleteMessage(response);

                    // With no counted lines the old line table is dropped; with counted lines it
                    // is kept and only widened to the product table's columns.
                    if (LineCount == 0)
                    {
                        var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
                        tempRepository.DropTable(tableName);
                        CanPrintAll = false;
                    }
                    else
                    {
                        AddMissingColumnsToLineTable();
                    }

                    deviceService.RunOnMainThread(() =>
                    {
                        // Shown on the main thread because the confirmation await used
                        // ConfigureAwait(false).
                        dialogService.DisplayAlert(Text("Download complete"), message, Text("OK"), sound: false);
                    });
                }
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
        /// Opens the list page on the main thread; called from a Task.Run in GetStockCountProducts.
        /// </summary>
        public void NavigateToListPage()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("StockCountListPage");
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
        /// Chooses at most one filter: warehouse first when FilterOnWarehouse and Warehouse is set,
        /// otherwise the selected list's import id when UseLists; else null.
        /// </summary>
        public IDictionary<string, object> GetUrlParams()
        {
            IDictionary<string, object> urlParams = null;

            // A blank warehouse gives no filter here, but GetStockCountProducts has already
            // rejected that case when FilterOnWarehouse is on.
            if (FilterOnWarehouse && !string.IsNullOrWhiteSpace(Warehouse))
            {
                urlParams = new Dictionary<string, object>()
                {
                    { "filter", BuildFilter("warehouse", Warehouse) },
                };
            }
            else if (UseLists)
            {
                var importid = GetSelectedImportId();

                // A missing selection file returns "" and a null document returns null; either
                // gives no filter.
                if (!string.IsNullOrWhiteSpace(importid))
                {
                    urlParams = new Dictionary<string, object>()
                    {
                        { "filter", BuildFilter("importidhead", importid) },
                    };
                }
            }

            return urlParams;
        }

        /// <summary>
        /// Produces a one-element JSON array; BuildFilter("warehouse", "A1") gives
        /// [{"property":"warehouse","value":"A1","operator":"="}].
        /// </summary>
        private static string BuildFilter(string property, string value)
        {
            return JsonConvert.SerializeObject(new[]
            {
                new Dictionary<string, object> { { "property", property }, { "value", value }, { "operator", "=" } }
            });
        }

        /// <summary>
        /// Reads importId from StockCountSelectedList.json, or Routine plus "SelectedList.json" for
        /// other routines.
        /// </summary>
        public string GetSelectedImportId()
        {
            var importid = "";
            var filename = Routine.EqualsIgnoreCase("stockcount") ? "StockCountSelectedList.json" : Routine + "SelectedList.json";

            if (fileService.FileExists(filename))
            {
                var selectedListAsJson = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile(filename));
                importid = selectedListAsJson?.Get("importId");
            }

            return importid;
        }

        /// <summary>
        /// Widens the line table so it can hold every StockCountProduct column before new products
        /// arrive.
        /// </summary>
        public void AddMissingColumnsToLineTable()
        {
            var tableName = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLine" : Routine + "Line";
            var tableColumns = tempRepository.GetColumnDefinitions(tableName);

            // Names compare case-insensitively: line columns pk and ProductNo against product
            // columns productno and price add only price.
            var stockCountColumns = stockCountRepository.GetColumnDefinitions("StockCountProduct")
                .Where(x => !tableColumns.Any(c => c.Name.EqualsIgnoreCase(x.Name))).ToList();

            // Nothing is altered when every product column already exists.
            if (stockCountColumns.Any())
            {
                tempRepository.AddColumnsToTable(tableName, stockCountColumns);
            }
        }

        /// <summary>
        /// Returns to the previous page, passing "changedLineStatus" only when a status was picked
        /// here.
        /// </summary>
        public void GoBack()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(SelectedLineStatus))
                {
                    var parameters = new NavigationParameters
                    {
                        { "changedLineStatus", SelectedLineStatus },
                    };
                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.GoBackAsync(parameters);
                    });
                }
                else
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.GoBackAsync();
                    });
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies the line into Product and the per-field properties the page binds to, then
        /// derives the status text.
        /// </summary>
        public void ShowProduct(IDictionary<string, object> product)
        {
            Product = product.ToObservable();
            Productno = Product.Get("productno");
            Productname = Product.Get("productname");
            Price = Product.Get("price");
            GTIN = Product.Get("gtin");
            Unitcost = Product.Get("unitcost");
            ExpectedQuantity = Product.Get("expectedquantity");
            Batchid = Product.Get("batchid");
            Warehouse = Product.Get("warehouse");
            LineStatus = GetLineStatus();
        }

        private string GetLineStatus()
        {
            // A bxLineStatus of "Confirmed" in any case gives the Confirmed text; any other value
            // gives Default.
            var lineStatus = Text("Default");
            var bxLineStatus = Product.Get("bxLineStatus");

            if (bxLineStatus.EqualsIgnoreCase("Confirmed"))
            {
                lineStatus = Text("Confirmed");
            }

            return lineStatus;
        }

        /// <summary>
        /// async void so it can await the error alert; exceptions are caught here because none can
        /// reach a caller.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Adopts the session's routine when it is set and differs, so later settings,
                // table names and files use it.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                // ApplyConfig must run before InitializeProduct, which reads ShowWarehouseLock,
                // FilterOnWarehouse, UseLists and InfoHeaderWidth.
                ApplyConfig();
                TranslateText();

                // Only the first matching key is handled; a return from a sub-page carries one of
                // these instead of a product.
                if (parameters.ContainsKey("product"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("product");
                    InitializeProduct(product);
                }
                else if (parameters.ContainsKey("selectedWarehouse"))
                {
                    Warehouse = parameters.GetValue<string>("selectedWarehouse");
                    // A warehouse picked from the selection page is always locked and saved to the
                    // lock file.
                    WarehouseLocked = true;
                    var filename = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedWarehouse.json" : Routine + "LockedWarehouse.json";
                    fileService.WriteFile(filename, JsonConvert.SerializeObject(new Dictionary<string, object>() { { "warehouse", Warehouse } }));
                }
                else if (parameters.ContainsKey("selectedLineStatus"))
                {
                    // The value is an index into LineStatuses; an index out of range throws and
                    // shows the error alert.
                    var index = parameters.GetValue<int>("selectedLineStatus");
                    LineStatusSelected(LineStatuses[index]);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }

                // Read independently of the branches above, so any navigation can update the line
                // count.
                if (parameters.ContainsKey("lineCount"))
                {
                    LineCount = parameters.GetValue<int>("lineCount");
                }

                // With ShowList set and lines already counted, receiving is disabled; nothing here
                // enables it again, only DeleteCount does.
                if (configService.GetSetting(Routine, "ShowList") == "true" && LineCount > 0)
                {
                    ReceiveButtonEnabled = false;
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Restores the saved warehouse lock, shows the product, builds the configured client UI
        /// and decides whether the warehouse can be edited.
        /// </summary>
        public void InitializeProduct(IDictionary<string, object> product)
        {
            // initialize locked warehouse
            var filename = Routine.EqualsIgnoreCase("stockcount") ? "StockCountLockedWarehouse.json" : Routine + "LockedWarehouse.json";
            var fileExists = fileService.FileExists(filename);
            IDictionary<string, object> lockedWarehouse = null;
            // Locked only when the file exists and the lock is visible; ApplyConfig hides the lock
            // when UseLists is on.
            WarehouseLocked = fileExists && ShowWarehouseLock;

            if (fileExists)
            {
                // With the lock hidden, a leftover lock file is deleted so it cannot apply later.
                if (!ShowWarehouseLock)
                {
                    fileService.DeleteFile(filename);
                }
                else
                {
                    lockedWarehouse = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile(filename));
                    Warehouse = lockedWarehouse?.Get("warehouse");
                }
            }

            if (product != null)
            {
                if (lockedWarehouse != null)
                {
                    // The locked warehouse overrides the line's own value and is written into the
                    // caller's dictionary before ShowProduct copies it.
                    product["warehouse"] = lockedWarehouse.Get("warehouse");
                }

                ShowProduct(product);
                // The comparison ignores case, so "stockCount" matches the "stockcount" routine
                // like the other checks.
                var bxType = Routine.EqualsIgnoreCase("stockCount") ? "StockCountLineInfo" : Routine + "_StockCountLineInfo";
                // AddClientUI is invoked only when set, with the current header width.
                AddClientUI?.Invoke(null, "Product", null, bxType, InfoHeaderWidth);
                
                if (FilterOnWarehouse || (UseLists && Product.Get("bxStatus") != "new" ))
                {
                    WarehouseEnabled = false;
                }
            }
        }

        /// <summary>
        /// Stores the raw status for GoBack and shows its Text form on the page.
        /// </summary>
        public void LineStatusSelected(string lineStatus)
        {
            SelectedLineStatus = lineStatus;
            LineStatus = Text(lineStatus);
        }

        /// <summary>
        /// Rebuilds every setting from defaults, then lets each non-blank routine setting override
        /// its default.
        /// </summary>
        public override void ApplyConfig()
        {
            // Resetting first keeps values from a previous routine from surviving when the new
            // routine leaves a setting blank.
            SetDefaultConfig();

            var showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductno))
            {
                // The comparison is case-sensitive, so only exactly "true" enables; "True" or
                // "yes" disables.
                ShowProductno = showProductno == "true";
            }

            var showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductname))
            {
                ShowProductname = showProductname == "true";
            }

            var showGTIN = configService.GetSetting(Routine, "ShowGTIN");
            if (!string.IsNullOrWhiteSpace(showGTIN))
            {
                ShowGTIN = showGTIN == "true";
            }

            var showUnitcost = configService.GetSetting(Routine, "ShowUnitcost");
            if (!string.IsNullOrWhiteSpace(showUnitcost))
            {
                ShowUnitcost = showUnitcost == "true";
            }

            var showPrice = configService.GetSetting(Routine, "ShowPrice");
            if (!string.IsNullOrWhiteSpace(showPrice))
            {
                ShowPrice = showPrice == "true";
            }

            var showExpectedQuantity = configService.GetSetting(Routine, "ShowExpectedQuantity");
            if (!string.IsNullOrWhiteSpace(showExpectedQuantity))
            {
                ShowExpectedQuantity = showExpectedQuantity == "true";
            }

            var showBatchid = configService.GetSetting(Routine, "ShowBatchid");
            if (!string.IsNullOrWhiteSpace(showBatchid))
            {
                ShowBatchid = showBatchid == "true";
            }

            var showWarehouse = configService.GetSetting(Routine, "ShowWarehouse");
            if (!string.IsNullOrWhiteSpace(showWarehouse))
            {
                ShowWarehouse = showWarehouse == "true";
            }

            var showWarehouseLock = configService.GetSetting(Routine, "ShowWarehouseLock");
            if (!string.IsNullOrWhiteSpace(showWarehouseLock))
            {
                ShowWarehouseLock = showWarehouseLock == "true";
            }

            var useLists = configService.GetSetting(Routine, "UseLists");
            if (!string.IsNullOrWhiteSpace(useLists))
            {
                UseLists = useLists == "true";
            }

            // Lists take precedence over the ShowWarehouseLock setting read above, so the lock is
            // always hidden with lists.
            if (UseLists)
            {
                ShowWarehouseLock = false;
            }
            
            var lineStatusSelection = configService.GetSetting(Routine, "LineStatusSelection");
            if (!string.IsNullOrWhiteSpace(lineStatusSelection))
            {
                LineStatusSelection = lineStatusSelection == "true";
            }

            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showDeleteCountButton = configService.GetSetting(Routine, "ShowDeleteCountButton");
            if (!string.IsNullOrWhiteSpace(showDeleteCountButton))
            {
                ShowDeleteCountButton = showDeleteCountButton == "true";
            }

            var showReceiveButton = configService.GetSetting(Routine, "ShowReceiveButton");
            if (!string.IsNullOrWhiteSpace(showReceiveButton))
            {
                ShowReceiveButton = showReceiveButton == "true";
            }

            var showPrintAllButton = configService.GetSetting(Routine, "ShowPrintAllButton");
            if (!string.IsNullOrWhiteSpace(showPrintAllButton))
            {
                ShowPrintAllButton = showPrintAllButton == "true";
            }

            var filterOnWarehouse = configService.GetSetting(Routine, "FilterOnWarehouse");
            if (!string.IsNullOrWhiteSpace(filterOnWarehouse))
            {
                FilterOnWarehouse = filterOnWarehouse == "true";
            }

            // The warehouse comes from the selection page when filtering, so the manual lock
            // button is disabled.
            if (FilterOnWarehouse)
            {
                WarehouseLockEnabled = false;
            }

            var infoHeaderWidth = configService.GetSetting(Routine, "InfoHeaderWidth");
            // Invariant parse with only a decimal point allowed: "120.5" gives 120.5, while "-5"
            // or "1,000" fail and leave the default of 90.
            if (double.TryParse(infoHeaderWidth, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double w))
            {
                InfoHeaderWidth = w;
            }
        }

        /// <summary>
        /// Defaults applied before each ApplyConfig.
        /// </summary>
        private void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowGTIN = true;
            ShowUnitcost = false;
            ShowPrice = true;
            ShowExpectedQuantity = true;
            ShowBatchid = false;
            ShowWarehouse = true;
            ShowWarehouseLock = true;
            WarehouseLockEnabled = true;
            LineStatusSelection = false;
            ShowBackButton = true;
            ShowDeleteCountButton = true;
            ShowReceiveButton = true;
            ShowPrintAllButton = true;
            FilterOnWarehouse = false;
            UseLists = false;
            InfoHeaderWidth = 90;
        }

        /// <summary>
        /// Header texts get a trailing colon; the placeholder and button texts do not.
        /// </summary>
        public override void TranslateText()
        {
            ProductnoHeader = Text("Productno") + ":";
            ProductnameHeader = Text("Descr") + ":";
            GTINHeader = Text("GTIN") + ":";
            UnitcostHeader = Text("Cost") + ":";
            PriceHeader = Text("Price") + ":";
            ExpectedQuantityHeader = Text("In Stock") + ":";
            BatchidHeader = Text("Batchid") + ":";
            WarehouseHeader = Text("Warehouse") + ":";
            WarehousePlaceholder = Text("Warehouse");
            LineStatusHeader = Text("Line Status") + ":";
            BackButtonText = Text("BACK");
            DeleteCountButtonText = Text("COUNT");
            ReceiveButtonText = Text("RECEIVE");
            PrintAllButtonText = Text("ALL");
        }

        /// <summary>
        /// Clears IsNavigating and hands activation to the base class's RunActivation after the
        /// base handling.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        #region keydown & activate & deactivate

        /// <summary>
        /// Handles hardware keys: Back goes back and F9 runs RunGetConfig, each at most once per
        /// 300 ms.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.Back:
                        // A Back press 200 ms after the last handled key is ignored but still
                        // returns true, so the key is consumed.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            GoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                }
            }
            catch
            {
            }

            // Unhandled keys, and any exception in the handlers, return false.
            return false;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode back handlers at this instance; Deactivate
        /// must clear them when the page goes inactive.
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
        /// Clears the shared handlers so events no longer reach this page.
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

        #endregion

        #region scan

        /// <summary>
        /// Registered as the scanner callback in Activate; its body is empty, so a scan on this
        /// page produces no action.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
        }

        #endregion
    }
}
