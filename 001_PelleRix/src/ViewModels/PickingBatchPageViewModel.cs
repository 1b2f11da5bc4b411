using PelleRix.Exceptions;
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
    /// The batches (or serial numbers) picked on one line of PickingOrderPage, which hands in
    /// "lines" and the line's "index", with the scan that opened the page ("scannerData"). A scan or
    /// a typed batchno adds to that batch's quantity; with nothing typed the pickable batches are
    /// listed on PickingBatchListPage ("selectedBatch" comes back). The batches are kept on the line
    /// itself (its "batches", the line quantity their sum); going back hands "quantityChanged".
    /// The line is picked no further than its picking quantity (ExceedQuantity), as the goods
    /// receipt batch page receives. The selected batch shows its batchno, expiry date, location,
    /// price and unit factor, the typed ones are taken; LINE prints its label and the package
    /// button puts it in a package.
    /// </summary>
    public class PickingBatchPageViewModel : PickingLineSplitViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IErrorReportService errorReportService;

        #region Variables
        private string _batchnoHeader;
        private string _batchno = "";
        private string _batchnoColumnHeader;
        private string _deleteLineButtonText;
        private string _batchExpiryDateHeader;
        private string _batchExpiryDate;
        private string _batchLocationHeader;
        private string _batchLocation;
        private string _priceHeader;
        private string _price;
        private string _unitFactorHeader;
        private string _unitFactor;
        private string _printLineButtonText;
        private bool _showDeleteLineButton = true;
        private bool _showBatchQuantity = true;
        private bool _showBatchno = true;
        private bool _batchnoFocused;
        private bool _showBatchExpiryDate;
        private bool _showBatchLocation;
        private bool _showBatchPrice;
        private bool _showUnitFactor;
        private bool _showPrintLineButton = true;
        private Color _deleteLineButtonColor = Color.FromHex("d2d3d6");
        private GridLength _batchnoColumnWidth = 50d.GetGridLength();
        private GridLength _locationColumnWidth = 25d.GetGridLength();
        private GridLength _quantityColumnWidth = 25d.GetGridLength();
        private ObservableDictionary<string, object> _selectedItem;
        #endregion

        #region Properties
        public bool UseSerialno { get; set; }

        public bool ShowBatchQuantity { get => _showBatchQuantity; set => SetProperty(ref _showBatchQuantity, value); }
        public string BatchnoHeader { get => _batchnoHeader; set => SetProperty(ref _batchnoHeader, value); }
        public string Batchno { get => _batchno; set => SetProperty(ref _batchno, value); }
        public bool BatchnoFocused { get => _batchnoFocused; set => SetProperty(ref _batchnoFocused, value); }
        public string BatchExpiryDateHeader { get => _batchExpiryDateHeader; set => SetProperty(ref _batchExpiryDateHeader, value); }
        public string BatchExpiryDate { get => _batchExpiryDate; set => SetProperty(ref _batchExpiryDate, value); }
        public bool ShowBatchExpiryDate { get => _showBatchExpiryDate; set => SetProperty(ref _showBatchExpiryDate, value); }
        public string BatchLocationHeader { get => _batchLocationHeader; set => SetProperty(ref _batchLocationHeader, value); }
        public string BatchLocation { get => _batchLocation; set => SetProperty(ref _batchLocation, value); }
        public bool ShowBatchLocation { get => _showBatchLocation; set => SetProperty(ref _showBatchLocation, value); }
        public bool BatchLocationEnabled => false;
        public string PriceHeader { get => _priceHeader; set => SetProperty(ref _priceHeader, value); }
        public string Price { get => _price; set => SetProperty(ref _price, value); }
        public bool ShowBatchPrice { get => _showBatchPrice; set => SetProperty(ref _showBatchPrice, value); }
        public string UnitFactorHeader { get => _unitFactorHeader; set => SetProperty(ref _unitFactorHeader, value); }
        public string UnitFactor { get => _unitFactor; set => SetProperty(ref _unitFactor, value); }
        public bool ShowUnitFactor { get => _showUnitFactor; set => SetProperty(ref _showUnitFactor, value); }
        public bool ShowBatchno { get => _showBatchno; set => SetProperty(ref _showBatchno, value); }
        public string BatchnoColumnHeader { get => _batchnoColumnHeader; set => SetProperty(ref _batchnoColumnHeader, value); }
        public GridLength BatchnoColumnWidth { get => _batchnoColumnWidth; set => SetProperty(ref _batchnoColumnWidth, value); }
        public GridLength LocationColumnWidth { get => _locationColumnWidth; set => SetProperty(ref _locationColumnWidth, value); }
        public GridLength QuantityColumnWidth { get => _quantityColumnWidth; set => SetProperty(ref _quantityColumnWidth, value); }
        public double BatchOverviewHeaderWidth => 90d;
        public string DeleteLineButtonText { get => _deleteLineButtonText; set => SetProperty(ref _deleteLineButtonText, value); }
        public bool ShowDeleteLineButton { get => _showDeleteLineButton; set => SetProperty(ref _showDeleteLineButton, value); }
        public Color DeleteLineButtonColor { get => _deleteLineButtonColor; set => SetProperty(ref _deleteLineButtonColor, value); }
        public string PrintLineButtonText { get => _printLineButtonText; set => SetProperty(ref _printLineButtonText, value); }
        public bool ShowPrintLineButton { get => _showPrintLineButton; set => SetProperty(ref _showPrintLineButton, value); }
        /// <summary>
        /// Every assignment, null included, refills the edit fields from the batch through
        /// ShowBatch. Setting null clears them.
        /// </summary>
        public ObservableDictionary<string, object> SelectedItem { get => _selectedItem; set { SetProperty(ref _selectedItem, value); ShowBatch(value); } }
        #endregion

        public PickingBatchPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, timeService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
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
        /// <summary>
        /// The typed text goes in as a GTIN. An empty field therefore lists the pickable batches,
        /// and the line's own product code is refused rather than taken as a batchno.
        /// </summary>
        public BxCommand AddBatchCommand => new BxCommand(timeService, () => Search(new ScannerData { GTIN = SearchText?.Trim() }));
        public BxCommand QuantityUnfocusedCommand => new BxCommand(timeService, QuantityUnfocused);
        public DelegateCommand<bool?> BatchnoUnfocusedCommand => new DelegateCommand<bool?>(BatchnoUnfocused);
        public BxCommand PriceUnfocusedCommand => new BxCommand(timeService, () => SetOnSelectedBatch("price", Price));
        public BxCommand UnitFactorUnfocusedCommand => new BxCommand(timeService, () => SetOnSelectedBatch("unitfactor", UnitFactor));
        public BxCommand PrintLineCommand => new BxCommand(timeService, PrintLine);
        public BxCommand DeleteLineCommand => new BxCommand(timeService, DeleteBatch);
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(item => SelectedItem = item);
        #endregion

        #region Methods
        /// <summary>
        /// A scanned batchno (or the whole code when the scan holds none) is added to; a code of the
        /// line's own product without a batchno only asks for the batch. Nothing typed lists the
        /// pickable batches.
        /// </summary>
        public override async void Search(ScannerData scannerData)
        {
            try
            {
                // With serial numbers the serialno wins over the batchno, otherwise the reverse.
                // When the scan holds neither, the whole code is the batchno. For example, a scan
                // with Batchno "A1" and no Serialno gives "A1" either way.
                var batchno = (UseSerialno ? scannerData.Serialno ?? scannerData.Batchno : scannerData.Batchno ?? scannerData.Serialno) ?? scannerData.GTIN;
                if (string.IsNullOrWhiteSpace(batchno))
                {
                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PickingBatchListPage", new NavigationParameters { { "line", Line } }));
                    return;
                }
                // Only a code without any batch or serial part can be a product code. It counts as
                // one when it matches the line's GTIN or the GTIN of one of its units.
                var isProductCode = string.IsNullOrWhiteSpace(scannerData.Batchno) && string.IsNullOrWhiteSpace(scannerData.Serialno) &&
                    (Line.Get("gtin").EqualsIgnoreCase(scannerData.GTIN) || Line.GetDictList("units").Exists(u => u.Get("gtin").EqualsIgnoreCase(scannerData.GTIN)));
                if (isProductCode)
                    throw new BxException(UseSerialno ? Text("Scan the serialno") : Text("Scan the batchno"));

                // The batch already on the line, if any, goes to GetBatchIncrement with the line's
                // quantity and picking quantity. SearchText is cleared only after the add
                // succeeds, so a refused code stays in the field.
                await AddToBatch(batchno, GetBatchIncrement(scannerData, Line, null, Line.Get<double>("quantity"), Line.Get<double>("pickingQuantity"), FindBatch(batchno)), null);
                SearchText = "";
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Batchnos compare case-insensitively, and the first match wins.
        /// </summary>
        private IDictionary<string, object> FindBatch(string batchno) =>
            Line.GetDictList("batches").FirstOrDefault(b => b.Get("batchno").EqualsIgnoreCase(batchno));

        /// <summary>
        /// Adds increment to the line's batch with that batchno, which is made when the line has
        /// none (a serial number only once); the line's quantity is the sum of its batches. A new
        /// batch goes in the current package.
        /// </summary>
        public async Task AddToBatch(string batchno, double increment, IDictionary<string, object> pickableBatch)
        {
            var batches = Line.GetDictList("batches");
            var batch = FindBatch(batchno);
            // A serial number can be picked again only while its batch is at quantity 0, for
            // example after its quantity was set to 0.
            if (batch != null && UseSerialno && batch.Get<double>("quantity") > 0)
                throw new BxException(Text("Serialno already picked") + ": " + batchno);
            // Forced to 1 before the exceed check, so the check sees the real increment.
            if (UseSerialno)
                increment = 1;
            // Runs before anything is changed, so a refused add leaves the line's batches
            // untouched.
            if (await HandleExceedQuantity(increment))
                return;
            if (batch == null)
            {
                // A batch made for package assignment before any batchno was known is taken over.
                batch = batches.FirstOrDefault(b => string.IsNullOrWhiteSpace(b.Get("batchno")) && b.Get<double>("quantity") == 0);
                if (batch == null)
                {
                    // Keys are case-insensitive. The batchguid is the batch's identity from here
                    // on: reselection and deletion go by it, not by batchno.
                    batch = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "productno", Line.Get("productno") }, { "batchguid", Guid.NewGuid().ToString() }, { "quantity", 0d } };
                    batches.Add(batch);
                }
                batch["batchno"] = batchno;
                // This is the batch's position in the list when it is made.
                batch["bxbatchindex"] = batches.IndexOf(batch);
                // The pickable batch's location comes first, then the line's own.
                batch["location"] = pickableBatch?.Get("location") ?? Line.Get("location");
                if (pickableBatch?.ContainsKeyIgnoreCase("batchid") == true)
                    batch["batchid"] = pickableBatch.Get("batchid");
                if (pickableBatch?.ContainsKeyIgnoreCase("expirydate") == true)
                    batch["expirydate"] = pickableBatch.Get("expirydate");
            }
            batch["quantity"] = batch.Get<double>("quantity") + increment;
            // A batch already in a package keeps it. Only one without a packagelist goes in the
            // current package.
            if (PackageAssignment && batch.GetDictList("packagelist") == null)
                SetPackage(batch, GetPackageFromOrder(CurrentPackageId)?.Get("name"));
            // Written back so the line holds the list as changed above.
            Line["batches"] = batches;
            // SetLineQuantity rebuilds Items with new objects, so the selection has to be found
            // again by batchguid after it.
            SetLineQuantity();
            SelectedItem = Items.FirstOrDefault(i => i.Get("batchguid") == batch.Get("batchguid"));
            ShowMultiPickBoxConfirmationDialog(Line);
        }

        /// <summary>
        /// The line may be picked up to its picking quantity (or ExceedQuantity): beyond it the
        /// increment is refused, or asked about with WarnExceedQuantity when exceeding is allowed.
        /// </summary>
        public async Task<bool> HandleExceedQuantity(double increment)
        {
            // A line the user added (bxstatus "new") has no upper limit.
            if (Line.Get("bxstatus") == "new")
                return false;
            var (exceedAllowed, maxQuantity) = GetExceedQuantitySetting(Line, "pickingQuantity");
            // Rounding to 4 decimals keeps float noise from counting as an excess. For example,
            // 0.1 + 0.2 gives 0.30000000000000004, which rounds to 0.3 and so is not above 0.3.
            if (Math.Round(Line.Get<double>("quantity") + increment, 4) <= maxQuantity)
                return false;
            // True means the increment is refused. When exceeding is not allowed, the alert states
            // the limit.
            var sound = configService.GetSetting("system", "sounds") != "false";
            if (!exceedAllowed)
            {
                await dialogService.DisplayAlert(Text("Quantity exceeded"), $"{Text("Cannot exceed quantity")} {maxQuantity}", Text("OK"), sound);
                return true;
            }
            // When exceeding is allowed, the increment is refused only if WarnExceedQuantity
            // (default true) asks and the answer is NO.
            return GetLineSetting(Line, "WarnExceedQuantity", true).EqualsIgnoreCase("true") &&
                !await dialogService.DisplayAlert(Text("Warning"), Text("Quantity exceeded") + ". " + Text("Add anyway?"), Text("YES"), Text("NO"), sound);
        }

        /// <summary>
        /// Recomputes the line quantity from its batches and rebuilds the list and the total shown.
        /// </summary>
        private void SetLineQuantity()
        {
            var batches = Line.GetDictList("batches");
            // Rounded to 4 decimals like the exceed check, so batches of 0.1 and 0.2 give 0.3.
            Line["quantity"] = Math.Round(batches.Sum(b => b.Get<double>("quantity")), 4);
            Line.SetEmployeeOnLine();
            // Batches without a batchno, such as one made for a package only, are not listed.
            Items = new ObservableCollection<ObservableDictionary<string, object>>(batches.Where(b => !string.IsNullOrWhiteSpace(b.Get("batchno"))).Select(b => b.ToObservable()));
            // Shown in invariant culture as "picked / to pick", for example "3 / 5".
            TotalQuantity = Line.Get<double>("quantity").ToString(CultureInfo.InvariantCulture) + " / " + Line.Get<double>("pickingQuantity").ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets the selected batch to the typed quantity.
        /// </summary>
        private async void QuantityUnfocused()
        {
            try
            {
                // A comma counts as the decimal point, so "1,5" is 1.5. Text that does not parse,
                // or no selection, is ignored without a message.
                if (SelectedItem == null || !double.TryParse(Quantity?.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var quantity))
                    return;
                // A serial number may be 0 or 1, never more.
                if (quantity < 0 || (UseSerialno && quantity > 1))
                    throw new BxException(Text("Invalid quantity") + ": " + Quantity);
                var batch = FindBatch(SelectedItem.Get("batchno"));
                // Only the difference is checked, so lowering a quantity that is within the limit
                // always passes. On refusal the field shows the stored quantity again.
                if (await HandleExceedQuantity(quantity - batch.Get<double>("quantity")))
                {
                    Quantity = batch.Get("quantity");
                    return;
                }
                batch["quantity"] = quantity;
                SetLineQuantity();
                SelectedItem = Items.FirstOrDefault(i => i.Get("batchguid") == batch.Get("batchguid"));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// A batchno typed for the selected batch renames it (a serial number only once on the
        /// line); with none selected the typed batch is added.
        /// </summary>
        private void BatchnoUnfocused(bool? completed)
        {
            try
            {
                var batchno = Batchno?.Trim();
                // Blank text, or the batch's own batchno, changes nothing.
                if (string.IsNullOrWhiteSpace(batchno) || batchno.EqualsIgnoreCase(SelectedItem?.Get("batchno")))
                    return;
                if (SelectedItem == null)
                {
                    // Sent with both parts set, so Search takes it as a batch or serial number
                    // whatever UseSerialno is, and never as a product code.
                    Search(new ScannerData { Batchno = batchno, Serialno = batchno });
                    return;
                }
                // Renaming onto a batchno already on the line is refused for batches as well as
                // serial numbers.
                if (FindBatch(batchno) != null)
                    throw new BxException((UseSerialno ? Text("Serialno already picked") : Text("Batchno already picked")) + ": " + batchno);
                var batch = FindBatch(SelectedItem.Get("batchno"));
                batch["batchno"] = batchno;
                SetLineQuantity();
                SelectedItem = Items.FirstOrDefault(i => i.Get("batchguid") == batch.Get("batchguid"));
            }
            catch (Exception ex)
            {
                // On failure the field shows the selected batch's batchno again.
                Batchno = SelectedItem?.Get("batchno");
                ShowError(ex);
            }
            finally
            {
                // Pressing Enter on a hardware keyboard moves focus back to the search field.
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
            }
        }

        /// <summary>A typed price or unit factor of the selected batch (a number) is kept on it.</summary>
        private void SetOnSelectedBatch(string key, string text)
        {
            var batch = SelectedItem == null ? null : FindBatch(SelectedItem.Get("batchno"));
            // Text that does not parse is ignored. The value is stored as a double.
            if (batch == null || !double.TryParse(text?.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var value))
                return;
            batch[key] = value;
            Line["batches"] = Line.GetDictList("batches");
        }

        /// <summary>
        /// Fills the edit fields from batch, or clears them when it is null.
        /// </summary>
        private void ShowBatch(IDictionary<string, object> batch)
        {
            Batchno = batch?.Get("batchno");
            Quantity = batch?.Get("quantity") ?? "";
            BatchExpiryDate = batch?.Get("expirydate");
            BatchLocation = batch?.Get("location");
            Price = batch?.Get("price");
            UnitFactor = batch?.Get("unitfactor");
            // The delete button's colour shows whether there is a batch to delete.
            DeleteLineButtonColor = batch != null ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            // A batch in a package makes that package the current one. Without a package, the
            // current package stays as it was.
            var package = batch?.GetDictList("packagelist")?.FirstOrDefault();
            if (package != null)
            {
                CurrentPackageId = package.Get<int>("id");
                SetPackageButtonText(package.Get("name"));
            }
        }

        /// <summary>
        /// PrintLabelPage with the line as its product, holding the selected batch's values.
        /// </summary>
        private void PrintLine()
        {
            // A case-insensitive copy of the line without its batches, so the line itself is not
            // changed by printing.
            var product = Line.Where(kvp => !kvp.Key.EqualsIgnoreCase("batches")).ToDictionary(kvp => kvp.Key, kvp => kvp.Value, StringComparer.OrdinalIgnoreCase);
            if (SelectedItem != null)
            {
                // Each of these keys comes from the selected batch. A key the batch lacks becomes
                // null instead of keeping the line's value.
                foreach (var key in new[] { "batchno", "quantity", "location", "expirydate" })
                    product[key] = SelectedItem.TryGetValue(key, out var value) ? value : null;
            }
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PrintLabelPage", new NavigationParameters
            {
                { "product", product },
                { "defaultLayout", configService.GetSetting(Routine, "DefaultLayout") },
                { "defaultPrinter", configService.GetSetting(Routine, "DefaultPrinter") }
            }));
        }

        /// <summary>
        /// With nothing selected this is null, and the package button does nothing.
        /// </summary>
        protected override IDictionary<string, object> PackageTarget => SelectedItem == null ? null : FindBatch(SelectedItem.Get("batchno"));

        /// <summary>
        /// Removes the selected batch and selects the first one left, or nothing.
        /// </summary>
        private void DeleteBatch()
        {
            if (SelectedItem == null) return;
            var batches = Line.GetDictList("batches");
            // Goes by batchguid, so renaming a batch does not affect which entry is removed.
            batches.RemoveAll(b => b.Get("batchguid") == SelectedItem.Get("batchguid"));
            Line["batches"] = batches;
            SetLineQuantity();
            SelectedItem = Items.FirstOrDefault();
        }
        #endregion

        #region Navigation
        /// <summary>
        /// The page is entered from PickingOrderPage, or returned to from PickingBatchListPage or
        /// PackageListPage.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The routine in use overrides "pickinglist", so settings are read from it.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                if (parameters.TryGetValue("lines", out ObservableCollection<ObservableDictionary<string, object>> lines) && parameters.TryGetValue("index", out int index))
                {
                    // ApplyConfig must come first. The serial-number limits below narrow its
                    // settings, and running it later would switch expiry date and location back
                    // on.
                    ApplyConfig();
                    ReadOrder(parameters);
                    Line = lines[index];
                    // Serial numbers are used when the setting is neither "0" nor blank.
                    UseSerialno = GetUseSerialnoString(Line) != "0" && !string.IsNullOrWhiteSpace(GetUseSerialnoString(Line));
                    ShowBatchExpiryDate &= !UseSerialno;
                    ShowBatchLocation &= !UseSerialno;
                    // Must follow UseSerialno, since the placeholder and headers depend on it.
                    TranslateText();
                    Productno = Line.Get("productno");
                    Productname = Line.Get("productname");
                    ProductInfo = GetProductInfo(Productno, Productname);
                    SetLineQuantity();
                    SelectedItem = Items.FirstOrDefault();
                    // Only a scan carrying a batch or serial part is added. A plain product scan
                    // just opens the page.
                    if (parameters.TryGetValue("scannerData", out ScannerData scannerData) && (!string.IsNullOrWhiteSpace(scannerData.Batchno) || !string.IsNullOrWhiteSpace(scannerData.Serialno)))
                        Search(scannerData);
                }
                else if (parameters.TryGetValue("selectedBatch", out IDictionary<string, object> batch) && batch != null)
                {
                    // A batch picked from the list adds 1. For a new batch, its location, batchid
                    // and expiry date are taken over.
                    await AddToBatch(batch.Get("batchno"), 1, batch);
                }
                else if (parameters.TryGetValue("selectedPackage", out IDictionary<string, object> package) && package != null)
                {
                    PackageSelected(package);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Settings shown by default turn off only on "false", and those hidden by default turn on
        /// only on "true".
        /// </summary>
        public override void ApplyConfig()
        {
            ShowBackButton = configService.GetSetting(Routine, "ShowBackButton") != "false";
            ShowDeleteLineButton = configService.GetSetting(Routine, "ShowDeleteBatchButton") != "false";
            ShowPrintLineButton = configService.GetSetting(Routine, "ShowBatchPrintLineButton") != "false";
            ShowBatchLocation = configService.GetSetting(Routine, "ShowBatchLocation") == "true";
            ShowBatchExpiryDate = configService.GetSetting(Routine, "ShowBatchExpiryDate") == "true";
            ShowBatchPrice = configService.GetSetting(Routine, "ShowBatchPrice") == "true";
            ShowUnitFactor = configService.GetSetting(Routine, "ShowUnitFactor") == "true";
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
            PrintLineButtonText = Text("LINE");
            BatchExpiryDateHeader = Text("Exp") + ":";
            BatchLocationHeader = Text("Loc") + ":";
            PriceHeader = Text("Price") + ":";
            UnitFactorHeader = Text("Fac") + ":";
        }
        #endregion
    }
}
