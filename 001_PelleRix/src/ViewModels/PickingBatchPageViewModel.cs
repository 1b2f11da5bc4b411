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
    /// The batches (or serial numbers) picked on one line of PickingOrderPage, which hands in
    /// "lines" and the line's "index", with the scan that opened the page ("scannerData"). A scan or
    /// a typed batchno adds to that batch's quantity; with nothing typed the pickable batches are
    /// listed on PickingBatchListPage ("selectedBatch" comes back). The batches are kept on the line
    /// itself (its "batches", the line quantity their sum); going back hands "quantityChanged".
    /// </summary>
    public class PickingBatchPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IErrorReportService errorReportService;

        #region Variables
        private string _productno = "", _productname = "", _productInfo = "", _searchBarPlaceholder, _searchText = "", _totalQuantityHeader,
            _totalQuantity, _quantityHeader, _quantity = "", _quantityPlaceholder, _batchnoHeader, _batchno = "", _batchnoColumnHeader,
            _locationColumnHeader, _quantityColumnHeader, _backButtonText, _confirmButtonText, _deleteLineButtonText;
        private bool _showProductno, _showProductname, _showProductInfo = true, _searchFocused, _quantityFocused, _quantityEnabled = true,
            _showBackButton = true, _showDeleteLineButton = true, _showTotalQuantity = true, _showBatchQuantity = true, _showBatchno = true;
        private GridLength _batchnoColumnWidth = 50d.GetGridLength(), _locationColumnWidth = 25d.GetGridLength(), _quantityColumnWidth = 25d.GetGridLength();
        private ObservableDictionary<string, object> _selectedItem;
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        #endregion

        #region Properties
        public ObservableDictionary<string, object> Line { get; set; }
        public bool UseSerialno { get; set; }

        public string Productno { get => _productno; set => SetProperty(ref _productno, value); }
        public bool ShowProductno { get => _showProductno; set => SetProperty(ref _showProductno, value); }
        public string Productname { get => _productname; set => SetProperty(ref _productname, value); }
        public bool ShowProductname { get => _showProductname; set => SetProperty(ref _showProductname, value); }
        public string ProductInfo { get => _productInfo; set => SetProperty(ref _productInfo, value); }
        public bool ShowProductInfo { get => _showProductInfo; set => SetProperty(ref _showProductInfo, value); }
        public string SearchBarPlaceholder { get => _searchBarPlaceholder; set => SetProperty(ref _searchBarPlaceholder, value); }
        public string SearchText { get => _searchText; set => SetProperty(ref _searchText, value); }
        public bool SearchFocused { get => _searchFocused; set => SetProperty(ref _searchFocused, value); }
        public string TotalQuantityHeader { get => _totalQuantityHeader; set => SetProperty(ref _totalQuantityHeader, value); }
        public string TotalQuantity { get => _totalQuantity; set => SetProperty(ref _totalQuantity, value); }
        public bool ShowTotalQuantity { get => _showTotalQuantity; set => SetProperty(ref _showTotalQuantity, value); }
        public string QuantityHeader { get => _quantityHeader; set => SetProperty(ref _quantityHeader, value); }
        public string Quantity { get => _quantity; set => SetProperty(ref _quantity, value); }
        public string QuantityPlaceholder { get => _quantityPlaceholder; set => SetProperty(ref _quantityPlaceholder, value); }
        public bool QuantityFocused { get => _quantityFocused; set => SetProperty(ref _quantityFocused, value); }
        public bool QuantityEnabled { get => _quantityEnabled; set => SetProperty(ref _quantityEnabled, value); }
        public bool ShowBatchQuantity { get => _showBatchQuantity; set => SetProperty(ref _showBatchQuantity, value); }
        public string BatchnoHeader { get => _batchnoHeader; set => SetProperty(ref _batchnoHeader, value); }
        public string Batchno { get => _batchno; set => SetProperty(ref _batchno, value); }
        public bool ShowBatchno { get => _showBatchno; set => SetProperty(ref _showBatchno, value); }
        public string BatchnoColumnHeader { get => _batchnoColumnHeader; set => SetProperty(ref _batchnoColumnHeader, value); }
        public GridLength BatchnoColumnWidth { get => _batchnoColumnWidth; set => SetProperty(ref _batchnoColumnWidth, value); }
        public string LocationColumnHeader { get => _locationColumnHeader; set => SetProperty(ref _locationColumnHeader, value); }
        public GridLength LocationColumnWidth { get => _locationColumnWidth; set => SetProperty(ref _locationColumnWidth, value); }
        public string QuantityColumnHeader { get => _quantityColumnHeader; set => SetProperty(ref _quantityColumnHeader, value); }
        public GridLength QuantityColumnWidth { get => _quantityColumnWidth; set => SetProperty(ref _quantityColumnWidth, value); }
        public double BatchOverviewHeaderWidth => 90d;
        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }
        public bool ShowBackButton { get => _showBackButton; set => SetProperty(ref _showBackButton, value); }
        public string ConfirmButtonText { get => _confirmButtonText; set => SetProperty(ref _confirmButtonText, value); }
        public string DeleteLineButtonText { get => _deleteLineButtonText; set => SetProperty(ref _deleteLineButtonText, value); }
        public bool ShowDeleteLineButton { get => _showDeleteLineButton; set => SetProperty(ref _showDeleteLineButton, value); }
        public ObservableDictionary<string, object> SelectedItem { get => _selectedItem; set { SetProperty(ref _selectedItem, value); Batchno = value?.Get("batchno"); Quantity = value?.Get("quantity") ?? ""; } }
        public ObservableCollection<ObservableDictionary<string, object>> Items { get => _items; set => SetProperty(ref _items, value); }
        #endregion

        public PickingBatchPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.errorReportService = errorReportService;
            Routine = "pickinglist";
            Screen = "pickingbatch";
        }

        #region Commands
        public BxCommand AddBatchCommand => new BxCommand(timeService, () => Search(new ScannerData { GTIN = SearchText?.Trim() }, false));
        public BxCommand QuantityUnfocusedCommand => new BxCommand(timeService, QuantityUnfocused);
        public BxCommand DeleteLineCommand => new BxCommand(timeService, DeleteBatch);
        public BxCommand ConfirmCommand => new BxCommand(timeService, Confirm);
        public BxCommand GoBackCommand => new BxCommand(timeService, Confirm);
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(item => SelectedItem = item);
        #endregion

        #region Methods
        /// <summary>
        /// A scanned batchno (or the whole code when the scan holds none) is added to; a code of the
        /// line's own product without a batchno only asks for the batch. Nothing typed lists the
        /// pickable batches.
        /// </summary>
        public void Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                var batchno = (UseSerialno ? scannerData.Serialno ?? scannerData.Batchno : scannerData.Batchno ?? scannerData.Serialno) ?? scannerData.GTIN;
                if (string.IsNullOrWhiteSpace(batchno))
                {
                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PickingBatchListPage", new NavigationParameters { { "line", Line } }));
                    return;
                }
                var isProductCode = string.IsNullOrWhiteSpace(scannerData.Batchno) && string.IsNullOrWhiteSpace(scannerData.Serialno) &&
                    (Line.Get("gtin").EqualsIgnoreCase(scannerData.GTIN) || Line.GetDictList("units").Exists(u => u.Get("gtin").EqualsIgnoreCase(scannerData.GTIN)));
                if (isProductCode)
                    throw new BxException(UseSerialno ? Text("Scan the serialno") : Text("Scan the batchno"));

                AddToBatch(batchno, GetBatchIncrement(scannerData, Line, null, Line.Get<double>("quantity"), Line.Get<double>("pickingQuantity"), FindBatch(batchno)), null);
                SearchText = "";
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private IDictionary<string, object> FindBatch(string batchno) =>
            Line.GetDictList("batches").FirstOrDefault(b => b.Get("batchno").EqualsIgnoreCase(batchno));

        /// <summary>
        /// Adds increment to the line's batch with that batchno, which is made when the line has
        /// none (a serial number only once); the line's quantity is the sum of its batches.
        /// </summary>
        public void AddToBatch(string batchno, double increment, IDictionary<string, object> pickableBatch)
        {
            var batches = Line.GetDictList("batches");
            var batch = FindBatch(batchno);
            if (batch != null && UseSerialno && batch.Get<double>("quantity") > 0)
                throw new BxException(Text("Serialno already picked") + ": " + batchno);
            if (batch == null)
            {
                // A batch made for package assignment before any batchno was known is taken over.
                batch = batches.FirstOrDefault(b => string.IsNullOrWhiteSpace(b.Get("batchno")) && b.Get<double>("quantity") == 0);
                if (batch == null)
                {
                    batch = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "productno", Line.Get("productno") }, { "batchguid", Guid.NewGuid().ToString() }, { "quantity", 0d } };
                    batches.Add(batch);
                }
                batch["batchno"] = batchno;
                batch["bxbatchindex"] = batches.IndexOf(batch);
                batch["location"] = pickableBatch?.Get("location") ?? Line.Get("location");
                if (pickableBatch?.ContainsKeyIgnoreCase("batchid") == true)
                    batch["batchid"] = pickableBatch.Get("batchid");
            }
            batch["quantity"] = batch.Get<double>("quantity") + (UseSerialno ? 1 : increment);
            Line["batches"] = batches;
            SetLineQuantity();
            SelectedItem = Items.FirstOrDefault(i => i.Get("batchguid") == batch.Get("batchguid"));
        }

        private void SetLineQuantity()
        {
            var batches = Line.GetDictList("batches");
            Line["quantity"] = Math.Round(batches.Sum(b => b.Get<double>("quantity")), 4);
            Line.SetEmployeeOnLine();
            Items = new ObservableCollection<ObservableDictionary<string, object>>(batches.Where(b => !string.IsNullOrWhiteSpace(b.Get("batchno"))).Select(b => b.ToObservable()));
            TotalQuantity = Line.Get<double>("quantity").ToString(CultureInfo.InvariantCulture) + " / " + Line.Get<double>("pickingQuantity").ToString(CultureInfo.InvariantCulture);
        }

        private void QuantityUnfocused()
        {
            try
            {
                if (SelectedItem == null || !double.TryParse(Quantity?.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var quantity))
                    return;
                if (quantity < 0 || (UseSerialno && quantity > 1))
                    throw new BxException(Text("Invalid quantity") + ": " + Quantity);
                var batch = FindBatch(SelectedItem.Get("batchno"));
                batch["quantity"] = quantity;
                SetLineQuantity();
                SelectedItem = Items.FirstOrDefault(i => i.Get("batchguid") == batch.Get("batchguid"));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void DeleteBatch()
        {
            if (SelectedItem == null) return;
            var batches = Line.GetDictList("batches");
            batches.RemoveAll(b => b.Get("batchguid") == SelectedItem.Get("batchguid"));
            Line["batches"] = batches;
            SetLineQuantity();
            SelectedItem = Items.FirstOrDefault();
        }

        private void Confirm()
        {
            deviceService.RunOnMainThread(() => navigationService.GoBackAsync(new NavigationParameters { { "quantityChanged", Line.Get<double>("quantity") } }));
        }
        #endregion

        #region Navigation
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                if (parameters.TryGetValue("lines", out ObservableCollection<ObservableDictionary<string, object>> lines) && parameters.TryGetValue("index", out int index))
                {
                    ApplyConfig();
                    Line = lines[index];
                    UseSerialno = GetUseSerialnoString(Line) != "0" && !string.IsNullOrWhiteSpace(GetUseSerialnoString(Line));
                    TranslateText();
                    Productno = Line.Get("productno");
                    Productname = Line.Get("productname");
                    ProductInfo = GetProductInfo(Productno, Productname);
                    SetLineQuantity();
                    SelectedItem = Items.FirstOrDefault();
                    if (parameters.TryGetValue("scannerData", out ScannerData scannerData) && (!string.IsNullOrWhiteSpace(scannerData.Batchno) || !string.IsNullOrWhiteSpace(scannerData.Serialno)))
                        Search(scannerData, true);
                }
                else if (parameters.TryGetValue("selectedBatch", out IDictionary<string, object> batch) && batch != null)
                {
                    AddToBatch(batch.Get("batchno"), 1, batch);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                errorReportService.CaptureException(ex);
            }
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            if (CurrentSession.Instance.HardwareKeyboard)
                SearchFocused = true;
            IsNavigating = false;
            RunActivation(true);
        }

        public override void ApplyConfig()
        {
            ShowBackButton = configService.GetSetting(Routine, "ShowBackButton") != "false";
            ShowDeleteLineButton = configService.GetSetting(Routine, "ShowDeleteBatchButton") != "false";
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = UseSerialno ? Text("Serialno") : Text("Batchno");
            TotalQuantityHeader = Text("Total");
            QuantityHeader = Text("Quantity");
            QuantityPlaceholder = Text("Quantity");
            BatchnoHeader = UseSerialno ? Text("Serialno") : Text("Batchno");
            BatchnoColumnHeader = BatchnoHeader;
            LocationColumnHeader = Text("Location");
            QuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            ConfirmButtonText = Text("OK");
            DeleteLineButtonText = Text("DELETE");
        }

        public void OnScanned(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                ShowError(new BxException(scannerData.Error));
                return;
            }
            deviceService.RunOnMainThread(() => Search(scannerData, true));
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            if ((keyCode == KeyCode.Back || keyCode == KeyCode.F1) && (DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
            {
                Confirm();
                LastKeyDown = DateTime.Now;
                return true;
            }
            return false;
        }

        public override void Activate()
        {
            KeyEventHandler.Instance.KeyDown = KeyDown;
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = Confirm;
        }

        public override void Deactivate()
        {
            KeyEventHandler.Instance.KeyDown = null;
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.GoBack = null;
        }
        #endregion
    }
}
