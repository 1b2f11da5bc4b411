/*
 * Lets the user edit a product's storage location as an ordered list of location strings and send
 * it back to the server. On navigation in, OnNavigatingTo applies config, then splits the
 * product's "location" value on SmartLocationSeparator into Items. The user then adds, changes,
 * deletes and reorders entries through one shared input dialog, the scanner or hardware keys. Send
 * joins Items with the separator, PUTs the result to the "products" API, updates the local Product
 * row and navigates back with "changedLocation". ScannerService.Instance.Scanned is switched to
 * ScannedInDialog while the dialog is open and back to OnScanned when it closes. Activate and
 * Deactivate register and clear the global key, scanner and barcode back handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Implements INavigationAware so Prism calls OnNavigatingTo before OnNavigatedTo. Product data
    /// arrives in the first and the selection is set up in the second.
    /// </summary>
    public class SmartLocationPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IApiCallManager apiCallManager;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;
        private readonly IConfigService configService;
        private readonly IKeyboardService keyboardService;
        private readonly IToastService toastService;
        private readonly IBxRepository bxRepository;

        /// <summary>
        /// The default of 80 is restored by SetDefaultConfig and can be replaced by the
        /// "SmartLocationHeaderWidth" setting in ApplyConfig.
        /// </summary>
        private double _smartLocationHeaderWidth = 80;
        public double SmartLocationHeaderWidth { get { return _smartLocationHeaderWidth; } set { SetProperty(ref _smartLocationHeaderWidth, value); } }
        private string _locationListHeader = "";
        public string LocationListHeader { get { return _locationListHeader; } set { SetProperty(ref _locationListHeader, value); } }
        private string _productno = "";
        /// <summary>
        /// Both Productno and Productname rebuild ProductInfo, so it stays consistent in either
        /// setting order; with Productno "123" and Productname "Bolt" it reads "123 - Bolt", and
        /// while the name is still "" it reads "123 - ".
        /// </summary>
        public string Productno { get { return _productno; } set { SetProperty(ref _productno, value); ProductInfo = Productno + " - " + Productname; } }
        private string _productname = "";
        public string Productname { get { return _productname; } set { SetProperty(ref _productname, value); ProductInfo = Productno + " - " + Productname; } }
        private string _productInfo = "";
        public string ProductInfo { get { return _productInfo; } set { SetProperty(ref _productInfo, value); } }
        private bool _showProductInfo = true;
        public bool ShowProductInfo { get { return _showProductInfo; } set { SetProperty(ref _showProductInfo, value); } }

        private string _warehouse = "";
        public string Warehouse { get { return _warehouse; } set { SetProperty(ref _warehouse, value); } }
        private string _warehouseHeader = "";
        public string WarehouseHeader { get { return _warehouseHeader; } set { SetProperty(ref _warehouseHeader, value); } }
        private bool _showWarehouse = true;
        public bool ShowWarehouse { get { return _showWarehouse; } set { SetProperty(ref _showWarehouse, value); } }
        private bool _showWarehouseHeader = true;
        public bool ShowWarehouseHeader { get { return _showWarehouseHeader; } set { SetProperty(ref _showWarehouseHeader, value); } }
        private bool _showWarehouseSelection = false;
        public bool ShowWarehouseSelection
        {
            get { return _showWarehouseSelection; }
            set
            {
                // Setting this to true also hides the plain warehouse field, but setting it to
                // false does not show it again; SetDefaultConfig therefore sets ShowWarehouse
                // explicitly.
                SetProperty(ref _showWarehouseSelection, value);
                if (value)
                    ShowWarehouse = false;
            }
        }
        private Keyboard _warehouseKeyboard = Keyboard.Default;
        public Keyboard WarehouseKeyboard { get { return _warehouseKeyboard; } set { SetProperty(ref _warehouseKeyboard, value); } }
        private bool _warehouseFocused = false;
        public bool WarehouseFocused { get { return _warehouseFocused; } set { SetProperty(ref _warehouseFocused, value); } }
        private string _warehouseName;
        public string WarehouseName { get { return _warehouseName; } set { SetProperty(ref _warehouseName, value); } }
        private string _warehouseNameHeader;
        public string WarehouseNameHeader { get { return _warehouseNameHeader; } set { SetProperty(ref _warehouseNameHeader, value); } }
        private bool _showWarehouseName = false;
        public bool ShowWarehouseName { get { return _showWarehouseName; } set { SetProperty(ref _showWarehouseName, value); } }

        private ObservableDictionary<string, object> _selectedItem;
        /// <summary>
        /// Every assignment also recomputes CanDelete, which in turn recolours the delete button,
        /// so the delete state always follows whether an item is selected.
        /// </summary>
        public ObservableDictionary<string, object> SelectedItem { get { return _selectedItem; } set { SetProperty(ref _selectedItem, value); CanDelete = value != null; } }
        /// <summary>
        /// Holds a copy of the "product" navigation parameter. Its "warehouse" entry is overwritten
        /// by edits, while its "location" entry keeps the value the page was opened with.
        /// </summary>
        public IDictionary<string, object> Product { get; set; } = new Dictionary<string, object>();
        /// <summary>
        /// Each entry is a dictionary with a single "location" key. The list order is the order in
        /// which Send joins the locations.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items { get { return _items; } set { SetProperty(ref _items, value); } }

        /// <summary>
        /// Each getter read builds a new command object around the handler; the handlers themselves
        /// keep no per-command state.
        /// </summary>
        public BxCommand GoBackCommand { get { return new BxCommand(timeService, GoBack); } }
        public BxCommand DeleteCommand { get { return new BxCommand(timeService, async () => await Delete()); } }
        public BxCommand ChangeCommand { get { return new BxCommand(timeService, Change); } }
        public BxCommand AddCommand { get { return new BxCommand(timeService, Add); } }
        public BxCommand SendCommand { get { return new BxCommand(timeService, RunSend); } }
        public BxCommand DialogCancelCommand { get { return new BxCommand(timeService, DialogCancel); } }
        public BxCommand DialogOkCommand { get { return new BxCommand(timeService, DialogOk); } }
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand { get { return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);} }
        public BxCommand MoveDownCommand { get { return new BxCommand(timeService, MoveDown); } }
        public BxCommand MoveUpCommand { get { return new BxCommand(timeService, MoveUp); } }

        public DelegateCommand WarehouseUnfocusedCommand { get { return new DelegateCommand(WarehouseUnfocused); } }
        /// <summary>
        /// The key "selectedWarehouse" matches the parameter that OnNavigatingTo reads when the
        /// page is returned to, where it is used as an index into Warehouses.
        /// </summary>
        public BxCommand SelectWarehouseCommand { get { return new BxCommand(timeService, async () => await RunSelectWarehouse("selectedWarehouse")); } }

        /// <summary>
        /// Called when the warehouse entry loses focus and once from OnNavigatingTo after a product
        /// is loaded. Product["warehouse"] is set from Warehouse on every path that does not throw.
        /// </summary>
        private void WarehouseUnfocused()
        {
            try
            {
                // Lookup happens only when the warehouse name is shown. Otherwise the typed text
                // is stored unchecked.
                if (ShowWarehouseName)
                {
                    IDictionary<string, object> warehouse = null;
                    // Validation errors are swallowed here so that an unknown warehouse only
                    // blanks WarehouseName instead of raising an alert.
                    try
                    {
                        warehouse = ValidateWarehouse(Warehouse);
                    }
                    catch
                    {
                    }
                    // warehouse stays null when validation threw, and the ?. keeps the test false,
                    // so that path falls through to clearing the name.
                    if (!string.IsNullOrWhiteSpace(warehouse?.Get("warehouse")))
                    {
                        // Replaces the typed text with the code returned by validation, so the
                        // field and Product hold the same value.
                        Warehouse = warehouse.Get("warehouse");
                        WarehouseName = warehouse.Get("warehousename");
                    }
                    else
                    {
                        WarehouseName = "";
                    }
                }

                Product["warehouse"] = Warehouse;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                // Compared by reference, so tapping the already selected row does not raise a
                // property change.
                if (item != SelectedItem)
                    SelectedItem = item;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private void MoveUp()
        {
            try
            {
                // IndexOf returns -1 when nothing is selected and 0 for the top row; both fail the
                // test. For a selected row at index 2, rows 2 and 1 swap and SelectedItem keeps
                // pointing at the moved object.
                var oldItemIndex = Items.IndexOf(SelectedItem);
                if (oldItemIndex > 0)
                    SwapItems(oldItemIndex, oldItemIndex - 1);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private void MoveDown()
        {
            try
            {
                var index = Items.IndexOf(SelectedItem);
                // The index >= 0 check stops a swap when nothing is selected. For Count 3 and
                // index 2, 3 > 3 is false, so the last row stays put.
                if (Items.Count > (index + 1) && index >= 0)
                    SwapItems(index, index + 1);               
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Clears the input so the next Add dialog starts empty, and points scans back at OnScanned
        /// so they are ignored while the dialog is closed.
        /// </summary>
        private void DialogCancel()
        {
            try
            {
                DialogInput = "";
                DialogVisible = false;
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Confirms the shared dialog for both Add and Change. It is called from the OK button, the
        /// Enter key and ScannedInDialog.
        /// </summary>
        private void DialogOk()
        {
            try
            {
                // The UI changes and the list edit are marshalled to the main thread because
                // ScannedInDialog can call this method from the scanner callback.
                deviceService.RunOnMainThread(() =>
                {
                    DialogVisible = false;
                    UnfocusDialogEntry = true;
                    keyboardService.HideKeyboard();
                    // DialogName holds the translated label set by Add or Change, so it is
                    // compared against Text("ADD") and Text("CHANGE") rather than against fixed
                    // strings.
                    if (DialogName == Text("ADD"))
                        AddItem(DialogInput);
                    else if (DialogName == Text("CHANGE"))
                        SelectedItem["location"] = DialogInput;
                    // Cleared after use so a later Add opens with an empty entry.
                    DialogInput = "";
                });
                // Runs on the calling thread, so the scanner handler is reset without waiting for
                // the marshalled block.
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Appends at the end and selects the new row, which also enables delete through the
        /// SelectedItem setter.
        /// </summary>
        private void AddItem(string location)
        {
            Items.Add(new ObservableDictionary<string, object>() { { "location", location } });
            SelectedItem = Items.Last();
        }

        public void GoBack()
        {
            try
            {
                // Navigation is dispatched to the main thread so that GoBack can be called from
                // key and barcode handlers.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private async Task Delete()
        {
            try
            {
                // With ConfigureAwait(false) the code after the confirmation may resume off the UI
                // thread. That is why the removal below is marshalled through RunOnMainThread.
                if (await dialogService.DisplayAlert(Text("Delete?"), Text("Delete location?"), Text("YES"), Text("NO"), false).ConfigureAwait(false))
                {
                    if (SelectedItem != null)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            try
                            {
                                // After removal the previous row is selected, or the new first row
                                // if the first was deleted. For [A,B,C], deleting B selects A and
                                // deleting A selects B. Deleting the only row leaves Count 0 and
                                // sets SelectedItem to null, which disables delete.
                                var idx = Items.IndexOf(SelectedItem);
                                Items.RemoveAt(idx);
                                if (idx > 0)
                                    idx--;
                                if (idx < Items.Count && idx >= 0)
                                    SelectedItem = Items[idx];
                                else
                                    SelectedItem = null;
                            }
                            catch (Exception ex)
                            {
                                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                            }
                        });
                    }
                    else
                        deviceService.RunOnMainThread(() =>
                        {
                            dialogService.DisplayAlert(Text("Error"), Text("No location selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                        });
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Does nothing when no row is selected. Otherwise it opens the shared dialog prefilled
        /// with the selected location.
        /// </summary>
        private void Change()
        {
            try
            {
                if (SelectedItem == null)
                    return;
                DialogName = Text("CHANGE");
                DialogPlaceholder = Text("Location");
                deviceService.RunOnMainThread(() =>
                {
                    DialogInput = SelectedItem.Get("location");
                    DialogVisible = true;
                    // The entry gets focus only with a hardware keyboard attached.
                    if (CurrentSession.Instance.HardwareKeyboard)
                        DialogEntryFocus = true;
                });
                // While the dialog is open, a scan fills and confirms it through ScannedInDialog.
                ScannerService.Instance.Scanned = ScannedInDialog;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }

        }

        /// <summary>
        /// Opens the same dialog as Change. DialogInput is not prefilled; it holds whatever the
        /// previous OK or Cancel left, which is "".
        /// </summary>
        private void Add()
        {
            try
            {
                DialogName = Text("ADD");
                DialogPlaceholder = Text("Location");
                deviceService.RunOnMainThread(() =>
                {
                    DialogVisible = true;
                    if (CurrentSession.Instance.HardwareKeyboard)
                        DialogEntryFocus = true;
                });
                ScannerService.Instance.Scanned = ScannedInDialog;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Handles scans while the Add or Change dialog is open.
        /// </summary>
        public void ScannedInDialog(ScannerData scannerData)
        {
            try
            {
                // A scanner error is turned into an exception so it reaches the alert in the catch
                // block.
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                    throw new BxException(scannerData.Error);

                // Prefers a "location" value from the scan's extra data and falls back to the
                // GTIN. A null value becomes "".
                if (scannerData.Extra != null && scannerData.Extra.ContainsKeyIgnoreCase("location"))
                    DialogInput = scannerData.Extra.Get("location") ?? "";
                else
                    DialogInput = scannerData.GTIN ?? "";

                // Confirms straight away, so one scan both fills and applies the dialog for
                // whichever action opened it.
                DialogOk();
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
        /// Used twice with different semantics. OnNavigatingTo splits on each character of this
        /// string, while Send joins with the whole string. With ";" the value "A;B" becomes rows A
        /// and B and is sent back as "A;B".
        /// </summary>
        public string SmartLocationSeparator { get; set; } = " ";

        /// <summary>
        /// Sets IsBusy before the work starts and runs Send on the thread pool. Send clears IsBusy
        /// in its finally block.
        /// </summary>
        private async void RunSend()
        {
            IsBusy = true;
            await Task.Run(() => Send());
        }
        public async Task Send()
        {
            try
            {
                // With rows A and B and separator " ", the location sent is "A B". With no rows
                // the location is "".
                string location = string.Join(SmartLocationSeparator, Items.Select((l) => l.Get("location")));

                var product = PrepareProductToSend(location);

                // A failed response throws below, so the local update and back navigation only
                // happen after the server accepted the change.
                var response = await apiCallManager.Put("products", "1.0", product);

                if (!response.Success)
                    throw new BxException(response.Error ?? response.StatusCode.ToString());

                toastService.ShowToast(Text("Location changed on server"));

                var updateProduct = new Dictionary<string, object>() { { "location", location } };
                // Updates the local "Product" row whose productno matches, so later lookups on the
                // device show the new location.
                bxRepository.Update(updateProduct, "Product", new Dictionary<string, object>() { { "productno", Productno } });

                var parameters = new NavigationParameters();
                // The previous page receives the new location string under "changedLocation".
                parameters.Add("changedLocation", location);
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Runs after success and after failure alike, so the busy state set by RunSend is
                // always cleared on the main thread.
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Builds the PUT body. "fromlocation" comes from Product["location"], which is never
        /// overwritten in this class and so still holds the location the page was opened with.
        /// "warehouse" reflects any edit made in WarehouseUnfocused or by warehouse selection.
        /// </summary>
        public IDictionary<string, object> PrepareProductToSend(string location)
        {
            return new Dictionary<string, object>()
            {
                {"productno", Product.Get("productno")},
                {"productid",Product.Get("productid") },
                {"location",location },
                {"fromlocation",Product.Get("location")},
                {"warehouse",Product.Get("warehouse")}
            };
        }

        /// <summary>
        /// Swaps two rows through the indexer on the main thread. An out-of-range index is reported
        /// in an alert because the caller's try block has already returned by then.
        /// </summary>
        public void SwapItems(int index1, int index2)
        {
            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    var item = Items[index1];
                    Items[index1] = Items[index2];
                    Items[index2] = item;
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });
        }

        public string DialogName { get => _dialogName; set => SetProperty(ref _dialogName, value); }
        public string DialogInput { get => _dialogInput; set => SetProperty(ref _dialogInput, value); }
        public bool DialogVisible { get => _dialogVisible; set => SetProperty(ref _dialogVisible, value); }
        public string DialogPlaceholder { get => _dialogPlaceholder; set => SetProperty(ref _dialogPlaceholder, value); }
        public bool DialogEntryFocus { get => _dialogEntryFocus; set => SetProperty(ref _dialogEntryFocus, value); }
        public bool UnfocusDialogEntry { get => _unfocusDialogEntry; set => SetProperty(ref _unfocusDialogEntry, value); }
        public string DialogCancelButtonText { get => _dialogCancelButtonText; set => SetProperty(ref _dialogCancelButtonText, value); }
        public string DialogOkButtonText { get => _dialogOkButtonText; set => SetProperty(ref _dialogOkButtonText, value); }
        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }
        private bool _showBackButton = true;
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }
        public string DeleteButtonText { get => _deleteButtonText; set => SetProperty(ref _deleteButtonText, value); }
        private bool _showDeleteButton = true;
        public bool ShowDeleteButton { get { return _showDeleteButton; } set { SetProperty(ref _showDeleteButton, value); } }
        private bool _canDelete = false;
        /// <summary>
        /// Every change recolours the delete button, switching between two fixed colours for the
        /// enabled and disabled states.
        /// </summary>
        public bool CanDelete { get { return _canDelete; } set { SetProperty(ref _canDelete, value); DeleteButtonColor = value ? Xamarin.Forms.Color.FromHex("#1A237E") : Xamarin.Forms.Color.FromHex("#d2d3d6"); } }
        private Xamarin.Forms.Color _deleteButtonColor = Color.FromHex("1A237E");
        public Xamarin.Forms.Color DeleteButtonColor { get => _deleteButtonColor; set => SetProperty(ref _deleteButtonColor, value); }
        public string ChangeButtonText { get => _changeButtonText; set => SetProperty(ref _changeButtonText, value); }
        private bool _showChangeButton = true;
        public bool ShowChangeButton { get { return _showChangeButton; } set { SetProperty(ref _showChangeButton, value); } }
        public string AddButtonText { get => _addButtonText; set => SetProperty(ref _addButtonText, value); }
        private bool _showAddButton = true;
        public bool ShowAddButton { get { return _showAddButton; } set { SetProperty(ref _showAddButton, value); } }
        public string SendButtonText { get => _sendButtonText; set => SetProperty(ref _sendButtonText, value); }
        private bool _showSendButton = true;
        public bool ShowSendButton { get { return _showSendButton; } set { SetProperty(ref _showSendButton, value); } }

        private string _dialogName;
        private string _dialogInput;
        private bool _dialogVisible;
        private string _dialogPlaceholder;
        private bool _dialogEntryFocus;
        private bool _unfocusDialogEntry;
        private string _dialogCancelButtonText;
        private string _dialogOkButtonText;
        private string _backButtonText;
        private string _deleteButtonText;
        private string _changeButtonText;
        private string _addButtonText;
        private string _sendButtonText;

        /// <summary>
        /// Keeps its own references to the services it uses directly and passes the shared ones to
        /// the base class.
        /// </summary>
        public SmartLocationPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IApiCallManager apiCallManager
            , IDialogService dialogService, IDeviceService deviceService, IConfigService configService, IKeyboardService keyboardService, IToastService toastService, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.apiCallManager = apiCallManager;
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.configService = configService;
            this.keyboardService = keyboardService;
            this.toastService = toastService;
            this.bxRepository = bxRepository;

            // Routine names the config section that ApplyConfig reads all of its settings from.
            Routine = "productlookup";
            Screen = "locationchange";
        }
        /// <summary>
        /// Runs after OnNavigatingTo, so Items is already filled from the product.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            deviceService.RunOnMainThread(() =>
            {
                try
                {
                    // On first entry, the first row is selected. When returning to the page with a
                    // row still selected, the same row is selected again.
                    if (SelectedItem != null && Items?.Any() == true)
                        SelectedItem = Items[Items.IndexOf(SelectedItem)];
                    else if (Items?.Any() == true)
                        SelectedItem = Items.First();
                    else
                        SelectedItem = null;

                    // Focuses the warehouse entry only with a hardware keyboard and only when the
                    // plain warehouse field is shown.
                    if (CurrentSession.Instance.HardwareKeyboard && ShowWarehouse)
                        WarehouseFocused = true;
                }
                catch (Exception ex)
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            });

            IsNavigating = false;

            RunActivation(true);
        }

        /// <summary>
        /// Sets up the page when it is first opened with a "product" parameter, or when it is
        /// returned to from warehouse selection with "selectedWarehouse".
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // ApplyConfig must run before the split below because it sets
                // SmartLocationSeparator.
                ApplyConfig();
                TranslateText();
                if (parameters.ContainsKey("product"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("product");
                    // ToDictionary makes a new dictionary, so writing Product["warehouse"] later
                    // does not change the dictionary held by the caller.
                    Product = product.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                    Productno = Product.Get("productno");
                    Productname = Product.Get("productname");

                    Warehouse = Product.Get("warehouse");
                    // Validates the incoming warehouse and fills WarehouseName when that field is
                    // shown.
                    WarehouseUnfocused();

                    var locations = Product?.Get("location")?.Split(SmartLocationSeparator.ToCharArray()).ToList();

                    // The empty check matters because splitting "" yields a single empty string;
                    // without it an empty location would add one blank row.
                    if (locations != null && locations.Any() && !string.IsNullOrEmpty(Product?.Get("location")))
                    {
                        // Rows are appended to any that Items already holds.
                        if (Items == null)
                            Items = new ObservableCollection<ObservableDictionary<string, object>>();
                        foreach (var location in locations)
                            Items.Add(new ObservableDictionary<string, object>() { { "location", location } });
                    }
                }
                else if (parameters.ContainsKey("selectedWarehouse"))
                {
                    // The returned value is an index into the base class's Warehouses list. The
                    // chosen code is written to both the field and Product so that Send uses it.
                    var warehouseId = parameters.GetValue<int>("selectedWarehouse");
                    var selectedWarehouse = Warehouses[warehouseId];
                    Product["warehouse"] = Warehouse = selectedWarehouse.Get("warehouse");
                    WarehouseName = selectedWarehouse.Get("warehousename");
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// The button labels set here are the same translated strings that DialogOk compares
        /// DialogName against.
        /// </summary>
        public override void TranslateText()
        {
            WarehouseHeader = Text("Warehouse") + ":";
            WarehouseNameHeader = Text("Name") + ":";
            LocationListHeader = Text("Locations");
            BackButtonText = Text("ABORT");
            DeleteButtonText = Text("DELETE");
            ChangeButtonText = Text("CHANGE");
            AddButtonText = Text("ADD");
            SendButtonText = Text("SEND");
            DialogCancelButtonText = Text("CANCEL");
            DialogOkButtonText = Text("OK");
        }
        /// <summary>
        /// Resets every configurable value before ApplyConfig reads settings, so a setting removed
        /// from config falls back to its default instead of keeping an old value.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowProductInfo = true;
            ShowWarehouse = true;
            ShowWarehouseName = false;
            ShowWarehouseSelection = false;
            ShowBackButton = true;
            ShowDeleteButton = true;
            ShowChangeButton = true;
            ShowAddButton = true;
            ShowSendButton = true;
            SmartLocationSeparator = " ";
            SmartLocationHeaderWidth = 80;
        }

        /// <summary>
        /// A setting overrides its default only when it is non-blank. For the Show settings, any
        /// value other than "true" means false.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            var showSmartLocationProductInfo = configService.GetSetting(Routine, "ShowSmartLocationProductInfo");
            if (!string.IsNullOrWhiteSpace(showSmartLocationProductInfo))
                ShowProductInfo = showSmartLocationProductInfo == "true";
            var showWarehouse = configService.GetSetting(Routine, "ShowChangeLocationWarehouse");
            if (!string.IsNullOrWhiteSpace(showWarehouse))
                ShowWarehouse = showWarehouse == "true";

            // Applied after ShowWarehouse, so "true" here hides the plain warehouse field even if
            // ShowChangeLocationWarehouse is "true".
            var showWarehouseSelection = configService.GetSetting(Routine, "ShowChangeLocationWarehouseSelection");
            if (!string.IsNullOrWhiteSpace(showWarehouseSelection))
                ShowWarehouseSelection = showWarehouseSelection == "true";

            // Computed only after both warehouse settings are known, so the header shows when
            // either field is visible.
            ShowWarehouseHeader = ShowWarehouse || ShowWarehouseSelection;

            var showWarehouseName = configService.GetSetting(Routine, "ShowChangeLocationWarehouseName");
            if (!string.IsNullOrWhiteSpace(showWarehouseName))
                ShowWarehouseName = showWarehouseName == "true";


            var showBackButton = configService.GetSetting(Routine, "ShowSmartLocationBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
                ShowBackButton = showBackButton == "true";

            var showDeleteButton = configService.GetSetting(Routine, "ShowSmartLocationDeleteButton");
            if (!string.IsNullOrWhiteSpace(showDeleteButton))
                ShowDeleteButton = showDeleteButton == "true";

            var showChangeButton = configService.GetSetting(Routine, "ShowSmartLocationChangeButton");
            if (!string.IsNullOrWhiteSpace(showChangeButton))
                ShowChangeButton = showChangeButton == "true";

            var showAddButton = configService.GetSetting(Routine, "ShowSmartLocationAddButton");
            if (!string.IsNullOrWhiteSpace(showAddButton))
                ShowAddButton = showAddButton == "true";

            var showSendButton = configService.GetSetting(Routine, "ShowSmartLocationSendButton");
            if (!string.IsNullOrWhiteSpace(showSendButton))
                ShowSendButton = showSendButton == "true";

            var smartLocationSeparator = configService.GetSetting(Routine, "SmartLocationSeparator");
            // A separator made only of whitespace is ignored, so config cannot replace the default
            // single space with, for example, a tab.
            if (!string.IsNullOrWhiteSpace(smartLocationSeparator))
                SmartLocationSeparator = smartLocationSeparator;

            double smartLocationHeaderWidth = 0;
            // Parsed with the invariant culture and only a decimal point allowed, so "92.5" gives
            // 92.5. A blank, signed or comma-formatted value fails and keeps the default of 80.
            if (double.TryParse(configService.GetSetting(Routine, "SmartLocationHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out smartLocationHeaderWidth))
                SmartLocationHeaderWidth = smartLocationHeaderWidth;
        }

        /// <summary>
        /// Returns true when the key was consumed and false to let other handling proceed. With the
        /// dialog open, the D-pad keys fall through to false so the entry can use them.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index = 0;
            try
            {
                index = 0;

                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        if (!DialogVisible)
                        {
                            // IndexOf gives -1 with no selection, which fails the test. The index
                            // is taken here, before the selection change is marshalled to the main
                            // thread.
                            index = Items.IndexOf(SelectedItem);
                            if (index > 0)
                            {
                                deviceService.RunOnMainThread(() =>
                                {
                                    try
                                    {
                                        SelectedItem = Items[index - 1];
                                    }
                                    catch { }
                                });
                            }
                            return true;
                        }
                        break;
                    case KeyCode.DpadDown:
                        if (!DialogVisible)
                        {
                            index = Items.IndexOf(SelectedItem);
                            // With no selection, index is -1, so any non-empty list selects its
                            // first row. At the last row, Count > index + 1 fails and the key is
                            // still consumed.
                            if (Items.Count > (index + 1))
                            {
                                deviceService.RunOnMainThread(() =>
                                {
                                    try
                                    {
                                        SelectedItem = Items[index + 1];
                                    }
                                    catch { }
                                });
                            }
                            return true;
                        }
                        break;
                    // Left and Right move the selected row up and down in the list, while Up and
                    // Down only move the selection.
                    case KeyCode.DpadLeft:
                        if (!DialogVisible)
                        {
                            MoveUp();
                            return true;
                        }
                        break;
                    case KeyCode.DpadRight:
                        if (!DialogVisible)
                        {
                            MoveDown();
                            return true;
                        }
                        break;
                    case KeyCode.F1:
                        // F1, F9, Enter and Back are ignored within 300 ms of the last accepted
                        // press. F1 is consumed even when the dialog is open and no send happens.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && !DialogVisible)
                        {
                            RunSend();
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
                    case KeyCode.Enter:
                        // Enter is handled only while the dialog is open, where it confirms it.
                        if (DialogVisible)
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                DialogOk();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        break;
                    case KeyCode.Back:
                        // Back cancels the dialog when it is open, otherwise it leaves the page
                        // without sending.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            if (DialogVisible)
                                DialogCancel();
                            else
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
        /// Chooses the scanner handler by dialog state, so reactivating the page with the dialog
        /// open keeps scans going into the dialog.
        /// </summary>
        public override void Activate()
        {
            try
            {
                if (DialogVisible)
                    ScannerService.Instance.Scanned = ScannedInDialog;
                else
                    ScannerService.Instance.Scanned = OnScanned;
                KeyEventHandler.Instance.KeyDown = KeyDown;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }

        /// <summary>
        /// The handlers are process-wide singletons, so clearing them stops this page from reacting
        /// to keys, scans or barcode back commands while it is inactive.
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
        /// Scans received while no dialog is open are ignored.
        /// </summary>
        public void OnScanned(ScannerData scannerData) { }
    }
}
