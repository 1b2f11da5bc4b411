using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Lists the batches that StockCountPage hands in ("batches", or the scan's "filteredBatches")
    /// for one product, or for a location when it browses without a product. A chosen batch goes
    /// back as "selectedBatch" ("selectedBrowsedBatch" without a product); a typed new batch as
    /// "addBatch".
    /// </summary>
    public class StockCountBatchPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IKeyboardService keyboardService;

        #region Variables
        private string _productno = "";
        private bool _showProductno = true;
        private string _productname = "";
        private bool _showProductname = true;
        private string _productInfo = "";
        private bool _showProductInfo;
        private string _searchBarPlaceholder = "";
        private string _searchText = "";
        private bool _searchFocused;
        private bool _showAddBatchButton;
        private ObservableDictionary<string, object> _selectedItem;
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        /// <summary>
        /// The productno and batchid columns start hidden (width 0) until configuration or location
        /// browsing widens them.
        /// </summary>
        private GridLength _productnoColumnWidth = 0d.GetGridLength();
        private string _productnoColumnHeader = "";
        private GridLength _locationColumnWidth = 25d.GetGridLength();
        private string _locationColumnHeader = "";
        private GridLength _batchnoColumnWidth = 40d.GetGridLength();
        private string _batchnoColumnHeader = "";
        private GridLength _batchidColumnWidth = 0d.GetGridLength();
        private string _batchidColumnHeader = "";
        private GridLength _expiryDateColumnWidth = 20d.GetGridLength();
        private string _expiryDateColumnHeader = "";
        private GridLength _expectedQuantityColumnWidth = 15d.GetGridLength();
        private string _expectedQuantityColumnHeader = "";
        private string _backButtonText = "";
        private bool _showBackButton = true;
        private string _refreshButtonText = "";
        private bool _showRefreshButton = true;
        /// <summary>
        /// This is the same color SetItems uses for a full list.
        /// </summary>
        private Color _refreshButtonColor = Color.FromHex("1A237E");
        private string _selectBatchButtonText = "";
        private bool _showSelectBatchButton = true;
        private string _dialogName;
        private string _dialogInput;
        private string _dialogPlaceholder;
        private bool _dialogVisible;
        private bool _dialogEntryFocus;
        private bool _unfocusDialogEntry;
        private string _dialogCancelButtonText;
        private string _dialogOkButtonText;
        #endregion

        #region Properties
        public IDictionary<string, object> Product { get; set; }
        public bool UseSerialno { get; set; }
        public List<ObservableDictionary<string, object>> Batches { get; set; } = new List<ObservableDictionary<string, object>>();

        /// <summary>
        /// ProductInfo is rebuilt on every change of either part, e.g. "P1" and "Bolt" give "P1 -
        /// Bolt".
        /// </summary>
        public string Productno { get => _productno; set { SetProperty(ref _productno, value); ProductInfo = Productno + " - " + Productname; } }
        public bool ShowProductno { get => _showProductno; set => SetProperty(ref _showProductno, value); }
        public string Productname { get => _productname; set { SetProperty(ref _productname, value); ProductInfo = Productno + " - " + Productname; } }
        public bool ShowProductname { get => _showProductname; set => SetProperty(ref _showProductname, value); }
        public string ProductInfo { get => _productInfo; set => SetProperty(ref _productInfo, value); }
        public bool ShowProductInfo { get => _showProductInfo; set => SetProperty(ref _showProductInfo, value); }
        public string SearchBarPlaceholder { get => _searchBarPlaceholder; set => SetProperty(ref _searchBarPlaceholder, value); }
        public string SearchText { get => _searchText; set => SetProperty(ref _searchText, value); }
        public bool SearchFocused { get => _searchFocused; set => SetProperty(ref _searchFocused, value); }
        public bool ShowAddBatchButton { get => _showAddBatchButton; set => SetProperty(ref _showAddBatchButton, value); }
        public ObservableDictionary<string, object> SelectedItem { get => _selectedItem; set => SetProperty(ref _selectedItem, value); }
        public ObservableCollection<ObservableDictionary<string, object>> Items { get => _items; set => SetProperty(ref _items, value); }
        public GridLength ProductnoColumnWidth { get => _productnoColumnWidth; set => SetProperty(ref _productnoColumnWidth, value); }
        public string ProductnoColumnHeader { get => _productnoColumnHeader; set => SetProperty(ref _productnoColumnHeader, value); }
        public GridLength LocationColumnWidth { get => _locationColumnWidth; set => SetProperty(ref _locationColumnWidth, value); }
        public string LocationColumnHeader { get => _locationColumnHeader; set => SetProperty(ref _locationColumnHeader, value); }
        public GridLength BatchnoColumnWidth { get => _batchnoColumnWidth; set => SetProperty(ref _batchnoColumnWidth, value); }
        public string BatchnoColumnHeader { get => _batchnoColumnHeader; set => SetProperty(ref _batchnoColumnHeader, value); }
        public GridLength BatchidColumnWidth { get => _batchidColumnWidth; set => SetProperty(ref _batchidColumnWidth, value); }
        public string BatchidColumnHeader { get => _batchidColumnHeader; set => SetProperty(ref _batchidColumnHeader, value); }
        public GridLength ExpiryDateColumnWidth { get => _expiryDateColumnWidth; set => SetProperty(ref _expiryDateColumnWidth, value); }
        public string ExpiryDateColumnHeader { get => _expiryDateColumnHeader; set => SetProperty(ref _expiryDateColumnHeader, value); }
        public GridLength ExpectedQuantityColumnWidth { get => _expectedQuantityColumnWidth; set => SetProperty(ref _expectedQuantityColumnWidth, value); }
        public string ExpectedQuantityColumnHeader { get => _expectedQuantityColumnHeader; set => SetProperty(ref _expectedQuantityColumnHeader, value); }
        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }
        public bool ShowBackButton { get => _showBackButton; set => SetProperty(ref _showBackButton, value); }
        public string RefreshButtonText { get => _refreshButtonText; set => SetProperty(ref _refreshButtonText, value); }
        public bool ShowRefreshButton { get => _showRefreshButton; set => SetProperty(ref _showRefreshButton, value); }
        public Color RefreshButtonColor { get => _refreshButtonColor; set => SetProperty(ref _refreshButtonColor, value); }
        public string SelectBatchButtonText { get => _selectBatchButtonText; set => SetProperty(ref _selectBatchButtonText, value); }
        public bool ShowSelectBatchButton { get => _showSelectBatchButton; set => SetProperty(ref _showSelectBatchButton, value); }
        public string DialogName { get => _dialogName; set => SetProperty(ref _dialogName, value); }
        public string DialogInput { get => _dialogInput; set => SetProperty(ref _dialogInput, value); }
        public string DialogPlaceholder { get => _dialogPlaceholder; set => SetProperty(ref _dialogPlaceholder, value); }
        public bool DialogVisible { get => _dialogVisible; set => SetProperty(ref _dialogVisible, value); }
        public bool DialogEntryFocus { get => _dialogEntryFocus; set => SetProperty(ref _dialogEntryFocus, value); }
        public bool UnfocusDialogEntry { get => _unfocusDialogEntry; set => SetProperty(ref _unfocusDialogEntry, value); }
        public string DialogCancelButtonText { get => _dialogCancelButtonText; set => SetProperty(ref _dialogCancelButtonText, value); }
        public string DialogOkButtonText { get => _dialogOkButtonText; set => SetProperty(ref _dialogOkButtonText, value); }

        /// <summary>
        /// A product count answers "selectedBatch"; browsing a location (no product) answers
        /// "selectedBrowsedBatch", which StockCountPage turns into a new line of the batch's product.
        /// </summary>
        public string ReturnParameterName => Product == null ? "selectedBrowsedBatch" : "selectedBatch";
        #endregion

        public StockCountBatchPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IDataService dataService,
            IFileService fileService,
            IKeyboardService keyboardService,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.keyboardService = keyboardService;
            Routine = "stockcount";
            Screen = "stockcountbatch";
        }

        #region Commands
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand SearchCommand => new BxCommand(timeService, () => Search(new ScannerData { GTIN = SearchText }, false));
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack(null));
        public BxCommand RefreshCommand => new BxCommand(timeService, () => SetItems(Batches, true));
        public BxCommand SelectBatchCommand => new BxCommand(timeService, () => SelectItem(SelectedItem));
        public BxCommand AddBatchCommand => new BxCommand(timeService, AddBatch);
        public BxCommand DialogCancelCommand => new BxCommand(timeService, DialogCancel);
        public BxCommand DialogOkCommand => new BxCommand(timeService, DialogOk);
        #endregion

        #region Methods
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            // Reassigning only on change avoids a needless property notification before selecting.
            if (item != SelectedItem)
            {
                SelectedItem = item;
            }
            if (SelectedItem != null)
            {
                SelectItem(SelectedItem);
            }
        }

        public void SelectItem(ObservableDictionary<string, object> item)
        {
            if (item == null)
            {
                // Sound plays unless the system setting is exactly "false".
                dialogService.DisplayAlert(Text("Error"), Text("No batch selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            GoBack(new NavigationParameters { { ReturnParameterName, item } });
        }

        public void GoBack(NavigationParameters parameters)
        {
            // GoBack is reached from scanner, key and barcode-command callbacks, so navigation is
            // marshalled to the main thread.
            deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
        }

        private void AddBatch()
        {
            DialogName = UseSerialno ? Text("Add serialno") : Text("Add batch");
            DialogVisible = true;
            DialogEntryFocus = true;
            // While the dialog is open a scan fills the input and confirms it.
            ScannerService.Instance.Scanned = scannerData =>
            {
                // This uses the same preference as FindBatches, with the GTIN as the last resort
                // so a plain barcode still fills the input.
                DialogInput = (UseSerialno ? scannerData.Serialno ?? scannerData.Batchno : scannerData.Batchno ?? scannerData.Serialno) ?? scannerData.GTIN;
                // Confirming restores OnScanned, so only the first scan goes into the dialog.
                DialogOk();
            };
        }

        private void DialogCancel()
        {
            DialogInput = "";
            DialogVisible = false;
            // The list's own scan handling, replaced while the dialog was open, is put back.
            ScannerService.Instance.Scanned = OnScanned;
        }

        private void DialogOk()
        {
            // The input is trimmed before any check, so "  B1 " is matched and sent back as "B1".
            // A null input ends the dialog without effect.
            var batchno = DialogInput?.Trim();
            DialogVisible = false;
            UnfocusDialogEntry = true;
            keyboardService.HideKeyboard();
            // The list's scan handler is restored before the early returns, so an empty input
            // still leaves scanning working.
            ScannerService.Instance.Scanned = OnScanned;

            if (string.IsNullOrWhiteSpace(batchno))
            {
                return;
            }

            // A batch already in the list is selected rather than added again.
            var existing = Batches.FirstOrDefault(b => b.Get("batchno").EqualsIgnoreCase(batchno));
            if (existing != null)
            {
                SelectItem(existing);
                return;
            }

            // The batchno is not in Batches, even ignoring case, so StockCountPage receives the
            // trimmed text to create it.
            GoBack(new NavigationParameters { { "addBatch", batchno } });
        }

        /// <summary>
        /// A scan must match a batchno, location or batchid whole; typed text also matches part of
        /// a batchno. One hit is returned at once, several narrow the list.
        /// </summary>
        public List<ObservableDictionary<string, object>> FindBatches(ScannerData scannerData, bool scanned)
        {
            // A serial-numbered product prefers the scan's Serialno, others its Batchno, each
            // falling back to the other.
            string batchno = UseSerialno ? scannerData.Serialno ?? scannerData.Batchno : scannerData.Batchno ?? scannerData.Serialno;
            // When the scan carries a batch or serial number, only an exact batchno match counts,
            // with no fallback to location, batchid or GTIN.
            if (!string.IsNullOrWhiteSpace(batchno))
            {
                return Batches.Where(b => b.Get("batchno").EqualsIgnoreCase(batchno)).ToList();
            }

            var text = scannerData.GTIN;
            // The tiers are exclusive. The first kind of field with any exact hit decides the
            // result, so a text equal to a location never also lists batches with that batchno as
            // a substring.
            var batches = Batches.Where(b => b.Get("batchno").EqualsIgnoreCase(text)).ToList();
            if (batches.Count == 0)
            {
                batches = Batches.Where(b => b.Get("location").EqualsIgnoreCase(text)).ToList();
            }
            if (batches.Count == 0)
            {
                batches = Batches.Where(b => b.Get("batchid").EqualsIgnoreCase(text)).ToList();
            }
            if (batches.Count == 0 && !scanned)
            {
                // Only typed text falls back to a substring match. A scan that matches nothing
                // exactly reports "not found".
                batches = Batches.Where(b => b.Get("batchno").ContainsIgnoreCase(text)).ToList();
            }
            return batches;
        }

        public void Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(scannerData.Batchno) && string.IsNullOrWhiteSpace(scannerData.Serialno))
                {
                    // With nothing to search for, the full list is restored and the refresh button
                    // turns back to its normal color.
                    SetItems(Batches, true);
                    return;
                }

                var batches = FindBatches(scannerData, scanned);
                if (batches.Count == 0)
                {
                    // The message shows the first non-null of Batchno, Serialno and GTIN,
                    // whichever field the search used.
                    var searched = scannerData.Batchno ?? scannerData.Serialno ?? scannerData.GTIN;
                    dialogService.DisplayAlert(Text("Batch not found"), Text("Could not find batch that matches the search") + ": " + searched, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    // Focus returns to the search bar after a typed search, or after a scan when a
                    // hardware keyboard is attached.
                    SearchFocused = !scanned || CurrentSession.Instance.HardwareKeyboard;
                }
                else if (batches.Count == 1)
                {
                    // A single hit is returned straight away without showing the list.
                    SelectedItem = batches[0];
                    SelectItem(SelectedItem);
                }
                else
                {
                    // Clearing the text means the next Enter selects the highlighted batch instead
                    // of searching again.
                    SearchText = "";
                    SetItems(batches, false);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void SetItems(List<ObservableDictionary<string, object>> batches, bool refreshed)
        {
            Items = new ObservableCollection<ObservableDictionary<string, object>>(batches);
            // The first row is preselected so SELECT or Enter works at once. An empty list leaves
            // nothing selected, and SELECT then shows "No batch selected".
            SelectedItem = Items.FirstOrDefault();
            // The refresh button turns red while the list shows only part of the batches.
            RefreshButtonColor = refreshed ? Color.FromHex("1A237E") : Color.FromHex("FF0000");
        }
        #endregion

        #region Navigation
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // A routine set on the session overrides "stockcount", so settings and texts are
                // read for that routine.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                // ApplyConfig reads settings under Routine, so it must run after the session
                // routine is taken over above.
                ApplyConfig();
                TranslateText();

                Product = parameters.ContainsKey("product") ? parameters.GetValue<IDictionary<string, object>>("product") : null;
                Productno = Product?.Get("productno");
                Productname = Product?.Get("productname");
                // Only a product whose serial setting is "1" uses serial numbers. Browsing without
                // a product always lists batch numbers.
                UseSerialno = Product != null && GetUseSerialnoString(Product) == "1";
                // This must come after TranslateText, which always sets the header back to
                // "Batchno".
                BatchnoColumnHeader = UseSerialno ? Text("Serialno") : Text("Batchno");
                if (Product == null)
                {
                    // Browsing a location lists the batches of several products.
                    ProductnoColumnWidth = 25d.GetGridLength();
                }

                if (parameters.ContainsKey("batches"))
                {
                    // Without "batches" the previous list stays, which on first navigation is the
                    // empty initial list.
                    Batches = parameters.GetValue<List<IDictionary<string, object>>>("batches").Select(b => b.ToObservable()).ToList();
                }
                var filteredBatches = parameters.ContainsKey("filteredBatches") ? parameters.GetValue<List<IDictionary<string, object>>>("filteredBatches") : null;
                if (filteredBatches?.Count > 0)
                {
                    // The same dictionaries as in Batches, so a selection from either list is one
                    // batch.
                    SetItems(Batches.Where(b => filteredBatches.Any(f => f.Get("batchno") == b.Get("batchno") && f.Get("batchid") == b.Get("batchid") && f.Get("location") == b.Get("location"))).ToList(), false);
                }
                else
                {
                    SetItems(Batches, true);
                }

                // A scanned batchno that was not in the list is offered in the add dialog.
                DialogInput = parameters.ContainsKey("batchno") ? parameters.GetValue<string>("batchno") : "";
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            // With a hardware keyboard, typing goes straight to the search bar.
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
            }

            IsNavigating = false;
            RunActivation(true);
        }

        public override void ApplyConfig()
        {
            ShowProductno = configService.GetSetting(Routine, "ShowProductno") != "false";
            ShowProductname = configService.GetSetting(Routine, "ShowProductname") != "false";
            // When both are shown they are merged into one "productno - productname" line and the
            // separate ones are hidden.
            ShowProductInfo = ShowProductno && ShowProductname;
            if (ShowProductInfo)
            {
                ShowProductno = false;
                ShowProductname = false;
            }

            // The add button needs AddNewBatches set to exactly "true". The other buttons show
            // unless their setting is "false".
            ShowAddBatchButton = configService.GetSetting(Routine, "AddNewBatches") == "true" && configService.GetSetting(Routine, "ShowAddBatchButton") != "false";
            ShowBackButton = configService.GetSetting(Routine, "ShowBackButton") != "false";
            ShowRefreshButton = configService.GetSetting(Routine, "ShowRefreshButton") != "false";
            ShowSelectBatchButton = configService.GetSetting(Routine, "ShowSelectBatchButton") != "false";

            // Widths parse only digits and a decimal point in invariant culture. "12.5" works,
            // while "-5", "1,000" or a missing setting fail and keep the current width.
            if (double.TryParse(configService.GetSetting(Routine, "BatchListProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width))
                ProductnoColumnWidth = width.GetGridLength();
            if (double.TryParse(configService.GetSetting(Routine, "BatchListLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                LocationColumnWidth = width.GetGridLength();
            if (double.TryParse(configService.GetSetting(Routine, "BatchListBatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                BatchnoColumnWidth = width.GetGridLength();
            if (double.TryParse(configService.GetSetting(Routine, "BatchListBatchidColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                BatchidColumnWidth = width.GetGridLength();
            if (double.TryParse(configService.GetSetting(Routine, "BatchListExpiryDateColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                ExpiryDateColumnWidth = width.GetGridLength();
            if (double.TryParse(configService.GetSetting(Routine, "BatchListExpectedQuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
                ExpectedQuantityColumnWidth = width.GetGridLength();
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            ProductnoColumnHeader = Text("Productno");
            LocationColumnHeader = Text("Loc");
            BatchnoColumnHeader = Text("Batchno");
            BatchidColumnHeader = Text("Id");
            ExpiryDateColumnHeader = Text("Exp");
            ExpectedQuantityColumnHeader = Text("Exp. qty");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            SelectBatchButtonText = Text("SELECT");
            DialogPlaceholder = Text("Batchno");
            DialogCancelButtonText = Text("CANCEL");
            DialogOkButtonText = Text("OK");
        }

        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    // A scanner error is thrown so it shows in the same alert as other failures.
                    throw new BxException(scannerData.Error);
                }
                // Search changes bound properties and shows alerts, so it is moved onto the main
                // thread.
                deviceService.RunOnMainThread(() => Search(scannerData, true));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            // IndexOf gives -1 when nothing is selected, so DpadDown then picks the first row and
            // DpadUp does nothing. The index is captured before the main-thread callbacks run.
            int index = Items.IndexOf(SelectedItem);
            switch (keyCode)
            {
                case KeyCode.DpadUp:
                    if (index > 0) deviceService.RunOnMainThread(() => SelectedItem = Items[index - 1]);
                    return true;
                case KeyCode.DpadDown:
                    if (Items.Count > index + 1) deviceService.RunOnMainThread(() => SelectedItem = Items[index + 1]);
                    return true;
                case KeyCode.Enter:
                    // Enter is passed on (false) while the search bar holds text, so the search
                    // bar runs the search instead of selecting the highlighted row. Clearing
                    // SearchText after a multi-hit search is what lets the next Enter select.
                    if (!DialogVisible && !string.IsNullOrWhiteSpace(SearchText)) break;
                    // Enter and Back share LastKeyDown, so a second key within 300 ms of either is
                    // swallowed but still reported as handled.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        // While the add dialog is open, Enter confirms it instead of selecting a
                        // row.
                        if (DialogVisible) DialogOk();
                        else SelectItem(SelectedItem);
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                case KeyCode.Back:
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        GoBack(null);
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
            }
            return false;
        }

        public override void Activate()
        {
            // AddBatch replaces Scanned only while its dialog is open. Every dialog exit sets it
            // back to OnScanned.
            KeyEventHandler.Instance.KeyDown = KeyDown;
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = () => GoBack(null);
        }

        public override void Deactivate()
        {
            // Handlers are cleared so keys and scans no longer reach this page once it is
            // inactive.
            KeyEventHandler.Instance.KeyDown = null;
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.GoBack = null;
        }
        #endregion
    }
}
