using PelleRix.Exceptions;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// What the pages that split one line of PickingOrderPage share: its batches (PickingBatchPage)
    /// and its locations (PickingLocationPage). Both show the package button and the multi-pick box
    /// of PickingOrderPage and take its "order", "packageAssignment" and "currentPackageId". The
    /// package button moves on to the next package of the order (PackageListPage on a long press)
    /// and puts the page's part of the line (PackageTarget) in it; going back hands
    /// "currentPackageId" to PickingOrderPage. A multi-pick box asks for the box to be scanned
    /// (the dialog) whenever the line is picked more. The line's product, the search, the quantities,
    /// the toolbar, the keys and the scans are the same on both; a scan goes to the page's Search.
    /// </summary>
    public abstract class PickingLineSplitViewModel : BxViewModel
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;

        #region Variables
        private string _productno = "";
        private string _productname = "";
        private string _productInfo = "";
        private string _searchBarPlaceholder;
        private string _searchText = "";
        private string _totalQuantityHeader;
        private string _totalQuantity;
        private string _quantityHeader;
        private string _quantity = "";
        private string _quantityPlaceholder;
        private string _locationColumnHeader;
        private string _quantityColumnHeader;
        private string _backButtonText;
        private string _confirmButtonText;
        private bool _showProductno;
        private bool _showProductname;
        private bool _showProductInfo = true;
        private bool _searchFocused;
        private bool _quantityFocused;
        private bool _quantityEnabled = true;
        private bool _showBackButton = true;
        private bool _showTotalQuantity = true;
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        private bool _packageAssignment;
        private string _packageButtonText = "1";
        private Color _packageButtonColor = Color.FromHex("000000");
        private bool _multiPickBoxConfirmation;
        private string _multiPickBoxId;
        private bool _dialogVisible;
        private string _dialogName;
        private string _dialogProductInfo;
        private string _dialogMessage;
        private string _dialogOkButtonText;
        #endregion

        #region Properties
        public ObservableDictionary<string, object> Line { get; set; }
        public ObservableDictionary<string, object> Order { get; set; }
        public int CurrentPackageId { get; set; } = 1;
        public bool ShowPackageName { get; set; }

        public bool PackageAssignment { get => _packageAssignment; set => SetProperty(ref _packageAssignment, value); }
        public string PackageButtonText { get => _packageButtonText; set => SetProperty(ref _packageButtonText, value); }
        public Color PackageButtonColor { get => _packageButtonColor; set => SetProperty(ref _packageButtonColor, value); }
        public bool MultiPickBoxConfirmation { get => _multiPickBoxConfirmation; set => SetProperty(ref _multiPickBoxConfirmation, value); }
        public string MultiPickBoxId { get => _multiPickBoxId; set => SetProperty(ref _multiPickBoxId, value); }
        public bool DialogVisible { get => _dialogVisible; set => SetProperty(ref _dialogVisible, value); }
        public string DialogName { get => _dialogName; set => SetProperty(ref _dialogName, value); }
        public string DialogProductInfo { get => _dialogProductInfo; set => SetProperty(ref _dialogProductInfo, value); }
        public string DialogMessage { get => _dialogMessage; set => SetProperty(ref _dialogMessage, value); }
        public string DialogOkButtonText { get => _dialogOkButtonText; set => SetProperty(ref _dialogOkButtonText, value); }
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
        public string LocationColumnHeader { get => _locationColumnHeader; set => SetProperty(ref _locationColumnHeader, value); }
        public string QuantityColumnHeader { get => _quantityColumnHeader; set => SetProperty(ref _quantityColumnHeader, value); }
        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }
        public bool ShowBackButton { get => _showBackButton; set => SetProperty(ref _showBackButton, value); }
        public string ConfirmButtonText { get => _confirmButtonText; set => SetProperty(ref _confirmButtonText, value); }
        public ObservableCollection<ObservableDictionary<string, object>> Items { get => _items; set => SetProperty(ref _items, value); }

        /// <summary>The part of the line that the package button puts in a package.</summary>
        protected abstract IDictionary<string, object> PackageTarget { get; }
        #endregion

        protected PickingLineSplitViewModel(INavigationService navigationService, ITimeService timeService, IApiCallManager apiCallManager, IBxRepository bxRepository, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, ITranslationService translationService, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
        }

        #region Commands
        public BxCommand PackageCommand => new BxCommand(timeService, Package);
        public BxCommand PackageLongPressCommand => new BxCommand(timeService, PackageLongPress);
        public BxCommand DialogOkCommand => new BxCommand(timeService, DialogOk);
        public BxCommand ConfirmCommand => new BxCommand(timeService, Confirm);
        public BxCommand GoBackCommand => new BxCommand(timeService, Confirm);
        #endregion

        #region Line
        /// <summary>A scanned or typed code: a batch or serial number, or a location.</summary>
        public abstract void Search(ScannerData scannerData);

        /// <summary>
        /// A scan carrying an error is shown and not searched. Otherwise the page's Search runs on
        /// the main thread.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                ShowError(new BxException(scannerData.Error));
                return;
            }
            deviceService.RunOnMainThread(() => Search(scannerData));
        }

        /// <summary>
        /// Confirm and going back are the same: PickingOrderPage gets the line's current quantity.
        /// </summary>
        private void Confirm()
        {
            deviceService.RunOnMainThread(() => navigationService.GoBackAsync(GetBackParameters(Line.Get<double>("quantity"))));
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // With a hardware keyboard the search field takes the focus.
            if (CurrentSession.Instance.HardwareKeyboard)
                SearchFocused = true;
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Back and F1 confirm at most once every 300 ms. A second press after 200 ms returns false
        /// and is not handled here.
        /// </summary>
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

        /// <summary>
        /// Hooks the keys, scans and barcode commands to this page. Deactivate unhooks them.
        /// </summary>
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

        #region Packages
        /// <summary>
        /// Reads the order, its package assignment and current package, and its multi-pick box.
        /// </summary>
        public void ReadOrder(NavigationParameters parameters)
        {
            // Without "order" the order is null. Without "packageAssignment" it is false, and
            // without "currentPackageId" the current package stays as it was (1 at first).
            Order = parameters.TryGetValue("order", out ObservableDictionary<string, object> order) ? order : null;
            PackageAssignment = parameters.ContainsKey("packageAssignment") && parameters.GetValue<bool>("packageAssignment");
            if (parameters.ContainsKey("currentPackageId"))
                CurrentPackageId = parameters.GetValue<int>("currentPackageId");
            ShowPackageName = configService.GetSetting(Routine, "ShowPackageName") == "true";
            // The button shows the current package's name from the order, when it has one.
            SetPackageButtonText(GetPackageFromOrder(CurrentPackageId)?.Get("name"));
            MultiPickBoxConfirmation = configService.GetSetting(Routine, "MultiPickBoxConfirmation") == "true";
            MultiPickBoxId = Order?.Get("multiPickBoxId");
        }

        /// <summary>
        /// The next package of the order, a new one after the last (the first package has id 1),
        /// takes the page's part of the line, as PickingOrderPage's package button does.
        /// </summary>
        private async void Package()
        {
            try
            {
                // With nothing to package, neither the warning nor a new package happens.
                if (PackageTarget == null)
                    return;
                if (configService.GetSetting(Routine, "WarnAddPackage") == "true" && !await dialogService.DisplayAlert(Text("Add?"), Text("Add package?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false"))
                    return;
                var packageList = Order.GetDictList("packagelist") ?? new List<IDictionary<string, object>>();
                var packageName = "";
                // Package ids are taken to be positions in the list counted from 1. From the last
                // package, or beyond it, a new unnamed one is appended. With 2 packages and
                // current 2, package 3 is made.
                if (packageList.Count == 0 || CurrentPackageId >= packageList.Count)
                {
                    CurrentPackageId = packageList.Count + 1;
                    packageList.Add(new Dictionary<string, object> { { "id", CurrentPackageId } });
                    Order["packagelist"] = packageList;
                }
                else
                {
                    // Otherwise the next one is used. With 3 packages and current 1, package 2 is
                    // taken with the name at packageList[1].
                    CurrentPackageId++;
                    packageName = packageList[CurrentPackageId - 1].Get("name");
                }
                SetPackage(PackageTarget, packageName);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Lists the order's packages for choosing one. Without packages it shows an error instead.
        /// </summary>
        private void PackageLongPress()
        {
            var packageList = Order.GetDictList("packagelist");
            if (packageList == null || !packageList.Any())
            {
                ShowError(new BxException("No packages found"));
                return;
            }
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PackageListPage", new NavigationParameters
            {
                { "packagelist", packageList },
                { "productno", PackageTarget?.Get("productno") },
                { "productname", PackageTarget?.Get("productname") }
            }));
        }

        /// <summary>PackageListPage's "selectedPackage" becomes the current package.</summary>
        public void PackageSelected(IDictionary<string, object> package)
        {
            // The chosen package is taken as is, without checking it against the order's list.
            CurrentPackageId = package.Get<int>("id");
            SetPackage(PackageTarget, package.Get("name"));
        }

        /// <summary>
        /// Puts target (with its quantity) in the current package only, and shows it on the button.
        /// </summary>
        public void SetPackage(IDictionary<string, object> target, string packageName)
        {
            if (target != null)
            {
                // Holds the target's quantity at this moment. Later changes to the quantity are
                // not carried into it here.
                var package = new Dictionary<string, object> { { "id", CurrentPackageId }, { "quantity", target.Get<double>("quantity") } };
                if (ShowPackageName && !string.IsNullOrWhiteSpace(packageName))
                    package["name"] = packageName;
                // Replaces any earlier list, so the target is in exactly one package.
                target["packagelist"] = new List<IDictionary<string, object>> { package };
            }
            SetPackageButtonText(packageName);
        }

        /// <summary>
        /// The name is shown only with ShowPackageName and a non-blank name. Otherwise the id
        /// number is shown, for example "2".
        /// </summary>
        public void SetPackageButtonText(string packageName)
        {
            PackageButtonText = ShowPackageName && !string.IsNullOrWhiteSpace(packageName) ? packageName : CurrentPackageId.ToString();
        }

        /// <summary>
        /// Null when there is no order, no package list or no package with that id.
        /// </summary>
        public IDictionary<string, object> GetPackageFromOrder(int packageId) =>
            Order?.GetDictList("packagelist")?.FirstOrDefault(p => p.Get<int?>("id") == packageId);

        /// <summary>What going back hands PickingOrderPage: the line's quantity and the package.</summary>
        public NavigationParameters GetBackParameters(double quantity)
        {
            // "quantityChanged" is always handed back. "currentPackageId" is handed back only with
            // package assignment.
            var parameters = new NavigationParameters { { "quantityChanged", quantity } };
            if (PackageAssignment)
                parameters.Add("currentPackageId", CurrentPackageId);
            return parameters;
        }
        #endregion

        #region Multi-pick box
        /// <summary>
        /// With multi-pick boxes, the box of the line's order is to be scanned before the next pick.
        /// </summary>
        public void ShowMultiPickBoxConfirmationDialog(IDictionary<string, object> line)
        {
            if (!MultiPickBoxConfirmation)
                return;
            DialogName = Text("Confirm box");
            DialogProductInfo = line.Get("productno") + " - " + line.Get("productname");
            // For example, "3/5 pcs".
            DialogMessage = $"{line.Get<double>("quantity")}/{line.Get<double>("pickingquantity")} {line.Get("unitname")}";
            // The OK button shows the box id that is expected.
            DialogOkButtonText = MultiPickBoxId;
            DialogVisible = true;
            // Scans go to the dialog until DialogOk runs Activate, which puts OnScanned back.
            ScannerService.Instance.Scanned = ScannedInDialog;
        }

        /// <summary>
        /// Only the order's own box closes the dialog. Any other scan leaves it open with an error.
        /// </summary>
        private void ScannedInDialog(ScannerData scannerData)
        {
            // The box id comes from the scan's extra data, or else from the whole code.
            var scanned = scannerData.Extra?.Get("multiPickBoxId") ?? scannerData.GTIN;
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
                ShowError(new BxException(scannerData.Error));
            else if (scanned.EqualsIgnoreCase(MultiPickBoxId))
                deviceService.RunOnMainThread(DialogOk);
            else
                ShowError(new BxException(Text("Scanned value") + ": " + scanned + " " + Text("does not match box") + ": " + MultiPickBoxId));
        }

        private void DialogOk()
        {
            // Hides the dialog and rehooks the keys and scans to the page.
            DialogVisible = false;
            Activate();
        }
        #endregion
    }
}
