using PelleRix.Exceptions;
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
    /// The shipment of an order before it is sent: delivery method, delivery services and its
    /// packages, one tab each (type, name, content, weight and measures). Picking and delivery hand
    /// in the "order" and get "send" back; transport ("transportModule") sends the order itself.
    /// Everything is written onto the order handed in, its packages under "packagelist".
    /// </summary>
    public class PickingShipmentPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IApiCallManager apiCallManager;
        private readonly IBxRepository bxRepository;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IDataService dataService;
        private readonly IToastService toastService;
        private readonly IErrorReportService errorReportService;

        #region Variables
        private string _deliveryMethodHeader;
        private string _deliveryMethod;
        private string _deliveryServicesHeader;
        private string _deliveryServices;
        private string _packagesHeader;
        private string _packages;
        private string _totalWeightHeader;
        private string _totalWeight;
        private string _packageTypeHeader;
        private string _packageType;
        private string _packageNameHeader;
        private string _packageName;
        private string _contentHeader;
        private string _content;
        private string _weightHeader;
        private string _weight;
        private string _heightHeader;
        private string _height;
        private string _lengthHeader;
        private string _length;
        private string _widthHeader;
        private string _width;
        private string _loadMeterHeader;
        private string _loadMeter;
        private string _volumeHeader;
        private string _volume;
        private string _backButtonText;
        private string _addressButtonText;
        private string _receiveButtonText;
        private string _sendButtonText;
        private bool _showDeliveryMethod;
        private bool _showDeliveryServices;
        private bool _showPackages = true;
        private bool _showTotalWeight = true;
        private bool _showPackageType = true;
        private bool _showPackageName = true;
        private bool _showContent = true;
        private bool _showWeight = true;
        private bool _showHeight = true;
        private bool _showLength = true;
        private bool _showWidth = true;
        private bool _showLoadMeter;
        private bool _showVolume;
        private bool _showBackButton = true;
        private bool _showAddressButton = true;
        private bool _showReceiveButton = true;
        private bool _showSendButton = true;
        private bool _packagesEnabled = true;
        private int _currentIndex;
        private GridLength _shipmentHeaderWidth = 120d.GetGridLength(true);
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        #endregion

        #region Properties
        public ObservableDictionary<string, object> Order { get; set; }
        public bool TransportModule { get; set; }
        public List<IDictionary<string, object>> DeliveryMethods { get; set; }
        public List<IDictionary<string, object>> PackageTypes { get; set; }

        public string DeliveryMethodHeader { get => _deliveryMethodHeader; set => SetProperty(ref _deliveryMethodHeader, value); }
        public string DeliveryMethod { get => _deliveryMethod; set => SetProperty(ref _deliveryMethod, value); }
        public bool ShowDeliveryMethod { get => _showDeliveryMethod; set => SetProperty(ref _showDeliveryMethod, value); }
        public string DeliveryServicesHeader { get => _deliveryServicesHeader; set => SetProperty(ref _deliveryServicesHeader, value); }
        public string DeliveryServices { get => _deliveryServices; set => SetProperty(ref _deliveryServices, value); }
        public bool ShowDeliveryServices { get => _showDeliveryServices; set => SetProperty(ref _showDeliveryServices, value); }
        public int DeliveryServicesMaxLines => 3;
        public string PackagesHeader { get => _packagesHeader; set => SetProperty(ref _packagesHeader, value); }
        public string Packages { get => _packages; set => SetProperty(ref _packages, value); }
        public bool ShowPackages { get => _showPackages; set => SetProperty(ref _showPackages, value); }
        public bool PackagesEnabled { get => _packagesEnabled; set => SetProperty(ref _packagesEnabled, value); }
        public string TotalWeightHeader { get => _totalWeightHeader; set => SetProperty(ref _totalWeightHeader, value); }
        /// <summary>
        /// Setting the total also writes the order's "weight", as a number or as null when the text
        /// does not parse. The null check covers sets made before any order is handed in.
        /// </summary>
        public string TotalWeight { get => _totalWeight; set { SetProperty(ref _totalWeight, value); if (Order != null) Order["weight"] = ToDouble(value); } }
        public bool ShowTotalWeight { get => _showTotalWeight; set => SetProperty(ref _showTotalWeight, value); }
        public bool ShowPackageDetailsSplit => ShowPackageType || ShowPackageName || ShowContent || ShowWeight;
        /// <summary>
        /// Tabs show only when there are at least two packages.
        /// </summary>
        public bool ShowPackageBoxes => Items.Count > 1;

        public string PackageTypeHeader { get => _packageTypeHeader; set => SetProperty(ref _packageTypeHeader, value); }
        public string PackageType { get => _packageType; set => SetProperty(ref _packageType, value); }
        public bool ShowPackageType { get => _showPackageType; set => SetProperty(ref _showPackageType, value); }
        public bool PackageTypeEnabled => true;
        public string PackageNameHeader { get => _packageNameHeader; set => SetProperty(ref _packageNameHeader, value); }
        public string PackageName { get => _packageName; set { SetProperty(ref _packageName, value); SetOnPackage("name", value); } }
        public bool ShowPackageName { get => _showPackageName; set => SetProperty(ref _showPackageName, value); }
        public bool PackageNameEnabled => true;
        public string ContentHeader { get => _contentHeader; set => SetProperty(ref _contentHeader, value); }
        public string Content { get => _content; set { SetProperty(ref _content, value); SetOnPackage("content", value); } }
        public bool ShowContent { get => _showContent; set => SetProperty(ref _showContent, value); }
        public bool ContentEnabled => true;
        public string WeightHeader { get => _weightHeader; set => SetProperty(ref _weightHeader, value); }
        public string Weight { get => _weight; set { SetProperty(ref _weight, value); SetOnPackage("weight", ToDouble(value)); } }
        public bool ShowWeight { get => _showWeight; set => SetProperty(ref _showWeight, value); }
        public bool WeightEnabled => true;
        public string HeightHeader { get => _heightHeader; set => SetProperty(ref _heightHeader, value); }
        public string Height { get => _height; set { SetProperty(ref _height, value); SetOnPackage("height", ToDouble(value)); } }
        public bool ShowHeight { get => _showHeight; set => SetProperty(ref _showHeight, value); }
        public bool HeightEnabled => true;
        public string LengthHeader { get => _lengthHeader; set => SetProperty(ref _lengthHeader, value); }
        public string Length { get => _length; set { SetProperty(ref _length, value); SetOnPackage("length", ToDouble(value)); } }
        public bool ShowLength { get => _showLength; set => SetProperty(ref _showLength, value); }
        public bool LengthEnabled => true;
        public string WidthHeader { get => _widthHeader; set => SetProperty(ref _widthHeader, value); }
        public string Width { get => _width; set { SetProperty(ref _width, value); SetOnPackage("width", ToDouble(value)); } }
        public bool ShowWidth { get => _showWidth; set => SetProperty(ref _showWidth, value); }
        public bool WidthEnabled => true;
        public string LoadMeterHeader { get => _loadMeterHeader; set => SetProperty(ref _loadMeterHeader, value); }
        public string LoadMeter { get => _loadMeter; set { SetProperty(ref _loadMeter, value); SetOnPackage("loadmeter", ToDouble(value)); } }
        public bool ShowLoadMeter { get => _showLoadMeter; set => SetProperty(ref _showLoadMeter, value); }
        public bool LoadMeterEnabled => true;
        public string VolumeHeader { get => _volumeHeader; set => SetProperty(ref _volumeHeader, value); }
        public string Volume { get => _volume; set { SetProperty(ref _volume, value); SetOnPackage("volume", ToDouble(value)); } }
        public bool ShowVolume { get => _showVolume; set => SetProperty(ref _showVolume, value); }
        public bool VolumeEnabled => true;
        public GridLength ShipmentHeaderWidth { get => _shipmentHeaderWidth; set => SetProperty(ref _shipmentHeaderWidth, value); }
        /// <summary>
        /// The toolbar is 120 high when tabs show and 60 when they do not.
        /// </summary>
        public double ToolbarBoxViewHeight => ShowPackageBoxes ? 120 : 60;

        public string BackButtonText { get => _backButtonText; set => SetProperty(ref _backButtonText, value); }
        public bool ShowBackButton { get => _showBackButton; set => SetProperty(ref _showBackButton, value); }
        public string AddressButtonText { get => _addressButtonText; set => SetProperty(ref _addressButtonText, value); }
        public bool ShowAddressButton { get => _showAddressButton; set => SetProperty(ref _showAddressButton, value); }
        public string ReceiveButtonText { get => _receiveButtonText; set => SetProperty(ref _receiveButtonText, value); }
        public bool ShowReceiveButton { get => _showReceiveButton; set => SetProperty(ref _showReceiveButton, value); }
        public string SendButtonText { get => _sendButtonText; set => SetProperty(ref _sendButtonText, value); }
        public bool ShowSendButton { get => _showSendButton; set => SetProperty(ref _showSendButton, value); }

        /// <summary>The packages, one tab each; the page follows this collection.</summary>
        public ObservableCollection<ObservableDictionary<string, object>> Items { get => _items; set => SetProperty(ref _items, value); }
        /// <summary>The package in the fields below the tabs.</summary>
        public int CurrentIndex { get => _currentIndex; set => SetProperty(ref _currentIndex, value); }
        /// <summary>Set by the page: colours a tab.</summary>
        public Action<int> ColorItemAction { get; set; }
        /// <summary>
        /// Null when the index is out of range, including when there are no packages.
        /// </summary>
        public ObservableDictionary<string, object> CurrentPackage => CurrentIndex >= 0 && CurrentIndex < Items.Count ? Items[CurrentIndex] : null;
        #endregion

        public PickingShipmentPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.apiCallManager = apiCallManager;
            this.bxRepository = bxRepository;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.dataService = dataService;
            this.toastService = toastService;
            this.errorReportService = errorReportService;
            Routine = "pickinglist";
            Screen = "pickingshipment";
        }

        #region Commands
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack(null));
        public BxCommand SendCommand => new BxCommand(timeService, RunSend);
        public BxCommand AddressCommand => new BxCommand(timeService, () => Navigate("ShipmentAddressPage", new NavigationParameters { { "order", Order } }));
        public BxCommand ReceiveCommand => new BxCommand(timeService, RunReceive);
        public BxCommand SelectDeliveryMethodCommand => new BxCommand(timeService, SelectDeliveryMethodFromList);
        public BxCommand SelectDeliveryServicesCommand => new BxCommand(timeService, RunSelectDeliveryServices);
        public BxCommand SelectPackageTypeCommand => new BxCommand(timeService, RunSelectPackageType);
        /// <summary>
        /// The package count is applied when the field loses focus, not on each keystroke.
        /// </summary>
        public BxCommand PackagesUnfocusedCommand => new BxCommand(timeService, () => SetPackageCount(Packages));
        /// <summary>
        /// The page has already set CurrentIndex to the pressed tab.
        /// </summary>
        public BxCommand TabPressedCommand => new BxCommand(timeService, () => ShowPackage(CurrentIndex));
        public BxCommand LastEntryCompletedCommand => new BxCommand(timeService, () => { });
        #endregion

        #region Packages
        /// <summary>
        /// A comma counts as the decimal point, so "1,5" and "1.5" both give 1.5. Null, empty or
        /// unparseable text gives null.
        /// </summary>
        private static double? ToDouble(string value) =>
            double.TryParse(value?.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var number) ? number : (double?)null;

        private static string ToText(double? value) => value?.ToString(CultureInfo.InvariantCulture) ?? "";

        /// <summary>
        /// While ShowPackage loads a package into the fields, this flag stops the field setters
        /// from writing back into it. Without it, loading would add keys such as "height" with null
        /// to packages that lacked them, and would re-sum the weights once per field.
        /// </summary>
        private bool showingPackage;

        private void SetOnPackage(string key, object value)
        {
            var package = CurrentPackage;
            // Edits made while no package is current, or while a package is being loaded, go
            // nowhere.
            if (package == null || showingPackage)
                return;
            package[key] = value;
            if (key == "weight")
                SumPackageWeights();
        }

        /// <summary>The order's total weight follows its packages' weights, once any has one.</summary>
        private void SumPackageWeights()
        {
            // The sum is rounded to two decimals: 1.25 + 2.333 = 3.583, which shows as "3.58".
            var weight = Math.Round(Items.Sum(p => p.Get<double>("weight", true)), 2);
            // A sum of 0 leaves the total as it was, so a weight handed in on the order survives
            // packages that have no weights.
            if (weight > 0)
                TotalWeight = ToText(weight);
        }

        /// <summary>
        /// Packages as many as count: new ones get the next id, surplus ones at the end go.
        /// </summary>
        public void SetPackageCount(string count)
        {
            // A count that does not parse, or is below 1, puts the current count back into the
            // field and leaves the packages as they are.
            if (!int.TryParse(count, out var packages) || packages < 1)
            {
                Packages = Items.Count.ToString();
                return;
            }
            while (Items.Count < packages)
                Items.Add(new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "id", Items.Count + 1 }, { "name", "" } });
            while (Items.Count > packages)
                Items.RemoveAt(Items.Count - 1);
            SumPackageWeights();
            SavePackages();
            // This keeps the tab in range after shrinking. With index 2 shown and the count set to
            // 2, package index 1 is shown. Items is never empty here.
            ShowPackage(Math.Min(CurrentIndex, Items.Count - 1));
        }

        public void ShowPackage(int index)
        {
            // CurrentIndex is set first so that CurrentPackage resolves to the new package. An
            // index out of range leaves the fields showing their previous values.
            CurrentIndex = index;
            var package = CurrentPackage;
            if (package == null) return;
            showingPackage = true;
            PackageType = package.Get("packagetypename", true);
            PackageName = package.Get("name", true);
            Content = package.Get("content", true);
            Weight = ToText(package.Get<double?>("weight", true));
            Height = ToText(package.Get<double?>("height", true));
            Length = ToText(package.Get<double?>("length", true));
            Width = ToText(package.Get<double?>("width", true));
            LoadMeter = ToText(package.Get<double?>("loadmeter", true));
            Volume = ToText(package.Get<double?>("volume", true));
            showingPackage = false;
            ColorItemAction?.Invoke(index);
            // ShowPackageBoxes and the toolbar height depend on Items.Count, and nothing else
            // raises their change.
            OnPropertyChanged(nameof(ShowPackageBoxes));
            OnPropertyChanged(nameof(ToolbarBoxViewHeight));
        }

        private void SavePackages()
        {
            // The list is new, but Cast keeps the same dictionaries as Items. Field edits made
            // through SetOnPackage reach the order without another save, while adding or removing
            // packages needs this line again.
            Order["packagelist"] = Items.Cast<IDictionary<string, object>>().ToList();
            Packages = Items.Count.ToString();
        }

        /// <summary>
        /// #BXFillPackage(weight,length,width,height): the measures of the package shown; a
        /// missing value stays as it was.
        /// </summary>
        public void FillPackage(double? weight, double? length, double? width, double? height)
        {
            // FillPackage is called from the barcode handler, and the setters raise property
            // changes, so they run on the main thread. Each setter also writes to the current
            // package.
            deviceService.RunOnMainThread(() =>
            {
                if (weight != null) Weight = ToText(weight);
                if (length != null) Length = ToText(length);
                if (width != null) Width = ToText(width);
                if (height != null) Height = ToText(height);
            });
        }
        #endregion

        #region Lists
        private void Navigate(string page, NavigationParameters parameters) =>
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync(page, parameters));

        /// <summary>Rows of a local table, downloaded first when the device has none.</summary>
        private async Task<List<IDictionary<string, object>>> GetTable(string table, Func<Task<int>> download)
        {
            // Only when the local table is empty is the download run. The table is read again only
            // if the download reports more than 0 rows; otherwise an empty table ends in "No data
            // found".
            var rows = bxRepository.GetItems(table, int.MaxValue, false) ?? new List<IDictionary<string, object>>();
            if (rows.Count == 0 && await download() > 0)
                rows = bxRepository.GetItems(table, int.MaxValue, false) ?? new List<IDictionary<string, object>>();
            if (rows.Count == 0)
                throw new BxException(Text("No data found") + ": " + table);
            return rows;
        }

        private async void SelectDeliveryMethodFromList()
        {
            try
            {
                // The list page returns an index into this list under "selectedDeliveryMethod", so
                // the list must stay unchanged until OnNavigatingTo uses it.
                DeliveryMethods = await GetTable("DeliveryMethod", dataService.GetDeliveryMethods);
                Navigate("ListViewPage", new NavigationParameters
                {
                    { "items", DeliveryMethods.ToListItemList("deliverymethod", "deliverymethodname") },
                    { "returnParameterName", "selectedDeliveryMethod" },
                    { "listName", Text("Delivery method") }
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// #BXSelectDeliveryMethod(x): the method with that code (or name) goes on the order.
        /// </summary>
        public void SelectDeliveryMethod(string deliveryMethod)
        {
            try
            {
                // A barcode can come before the list was ever opened. The method then falls back
                // to the local table without downloading, and a table without rows ends in
                // "Delivery method not found".
                var methods = DeliveryMethods ?? bxRepository.GetItems("DeliveryMethod", int.MaxValue, false) ?? new List<IDictionary<string, object>>();
                // The code is matched before the name, ignoring case, and the first matching row
                // wins.
                var method = methods.FirstOrDefault(m => m.Get("deliverymethod").EqualsIgnoreCase(deliveryMethod) || m.Get("deliverymethodname").EqualsIgnoreCase(deliveryMethod))
                    ?? throw new BxException(Text("Delivery method not found") + ": " + deliveryMethod);
                SetDeliveryMethod(method);
            }
            catch (Exception ex)
            {
                // This comes from a barcode callback, so the alert is marshalled to the main
                // thread.
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        private void SetDeliveryMethod(IDictionary<string, object> method)
        {
            // The order carries both the code and the name; the field shows the name.
            Order["deliverymethod"] = method.Get("deliverymethod");
            Order["deliverymethodname"] = method.Get("deliverymethodname");
            DeliveryMethod = method.Get("deliverymethodname");
        }

        private async void RunSelectDeliveryServices()
        {
            try
            {
                var services = await GetTable("DeliveryService", dataService.GetDeliveryServices);
                Navigate("DeliveryServiceListPage", new NavigationParameters
                {
                    { "items", services },
                    { "selectedItems", Order.GetDictList("deliveryservices") }
                });
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private async void RunSelectPackageType()
        {
            try
            {
                // As with delivery methods, "selectedPackageType" returns an index into
                // PackageTypes.
                PackageTypes = await GetTable("PackageType", dataService.GetPackageTypes);
                Navigate("ListViewPage", new NavigationParameters
                {
                    { "items", PackageTypes.ToListItemList("packagetype", "packagetypename") },
                    { "returnParameterName", "selectedPackageType" },
                    { "listName", Text("Package type") }
                });
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// The package shown gets the type; the type's measures fill those the package lacks.
        /// </summary>
        private void SetPackageType(IDictionary<string, object> packageType)
        {
            SetOnPackage("packagetype", packageType.Get("packagetype"));
            SetOnPackage("packagetypename", packageType.Get("packagetypename"));
            foreach (var key in new[] { "weight", "length", "width", "height" })
            {
                // The type's measure is copied only when the package has none, so measures already
                // entered are kept. Copying a weight also re-sums the total weight.
                if (CurrentPackage.Get<double?>(key, true) == null && packageType.Get<double?>(key, true) != null)
                    SetOnPackage(key, packageType.Get<double>(key, true));
            }
            // SetOnPackage writes only to the package, so the fields are reloaded to show the new
            // type and measures.
            ShowPackage(CurrentIndex);
        }

        /// <summary>Downloads the package types and delivery services anew.</summary>
        private async void RunReceive()
        {
            try
            {
                IsBusy = true;
                var packageTypes = await dataService.GetPackageTypes();
                var deliveryServices = await dataService.GetDeliveryServices();
                // The downloads report counts, and these are shown together in one toast.
                toastService.ShowToast(Text("Package types") + ": " + packageTypes + ", " + Text("Delivery services") + ": " + deliveryServices);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        #endregion

        #region Send
        private async void RunSend()
        {
            try
            {
                // Both branches need the current "packagelist" on the order, whether it goes back
                // to the caller or is posted.
                SavePackages();
                if (!TransportModule)
                {
                    // Without the transport module, the previous page does the sending;
                    // "fromShipment" marks where the request came from.
                    GoBack(new NavigationParameters { { "send", true }, { "fromShipment", true } });
                    return;
                }

                IsBusy = true;
                Order.SetEmployeeOnOrder(Routine);
                // The routine "transport" posts to "transport", and any other routine posts to
                // "custommodule/" plus the routine, e.g. "custommodule/pickinglist".
                var service = Routine.EqualsIgnoreCase("transport") ? "transport" : "custommodule/" + Routine;
                var response = await apiCallManager.Post(service, "1.0", Order);
                // A failed response goes to the alert and the error report, and the page stays
                // open with the order as it is.
                if (!response.Success)
                    throw new BxException(response.Error);
                toastService.ShowToast(Text("Order sent"));
                GoBack(null);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // IsBusy is cleared on the main thread whether the send succeeds or fails.
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        public void GoBack(NavigationParameters parameters) =>
            deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
        #endregion

        #region Navigation
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Routine follows the session's current routine, which picks the config section
                // and the service path used when sending.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                // A navigation that hands in an order starts the page anew. The other branches are
                // returns from the list pages, and a negative index means nothing was chosen.
                if (parameters.TryGetValue("order", out ObservableDictionary<string, object> order))
                {
                    Order = order;
                    // When "transportModule" is absent, the page hands the order back instead of
                    // sending it.
                    TransportModule = parameters.ContainsKey("transportModule") && parameters.GetValue<bool>("transportModule");
                    ApplyConfig();
                    TranslateText();

                    // The tabs are rebuilt from the order's "packagelist" on every navigation that
                    // hands in an order. An order without packages gets one empty package.
                    Items.Clear();
                    foreach (var package in Order.GetDictList("packagelist"))
                        Items.Add(package.ToObservable());
                    if (Items.Count == 0)
                        SetPackageCount("1");
                    // SetPackageCount saves only when the list was empty. This save also covers a
                    // non-empty list, so that "packagelist" holds the same objects as the tabs.
                    SavePackages();
                    ShowPackage(0);
                    DeliveryMethod = Order.Get("deliverymethodname", true);
                    DeliveryServices = string.Join(", ", Order.GetDictList("deliveryservices").Select(s => s.Get("servicename", true)));
                    // The order's own weight is shown first. SumPackageWeights replaces it only
                    // when the package weights add up to more than 0.
                    TotalWeight = ToText(Order.Get<double?>("weight", true));
                    SumPackageWeights();
                }
                else if (parameters.TryGetValue("selectedDeliveryMethod", out int methodIndex) && methodIndex >= 0)
                {
                    SetDeliveryMethod(DeliveryMethods[methodIndex]);
                }
                else if (parameters.TryGetValue("selectedPackageType", out int typeIndex) && typeIndex >= 0)
                {
                    SetPackageType(PackageTypes[typeIndex]);
                }
                else if (parameters.TryGetValue("selectedDeliveryServices", out List<IDictionary<string, object>> services))
                {
                    Order["deliveryservices"] = services;
                    DeliveryServices = string.Join(", ", services.Select(s => s.Get("servicename", true)));
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        public override void ApplyConfig()
        {
            // The delivery method, delivery services, load meter and volume show only when set to
            // "true". The address and back buttons show unless set to "false".
            ShowDeliveryMethod = configService.GetSetting(Routine, "DeliveryMethod") == "true";
            ShowDeliveryServices = configService.GetSetting(Routine, "DeliveryServices") == "true";
            ShowLoadMeter = configService.GetSetting(Routine, "ShowLoadMeter") == "true";
            ShowVolume = configService.GetSetting(Routine, "ShowVolume") == "true";
            ShowAddressButton = configService.GetSetting(Routine, "ShowAddressButton") != "false";
            ShowBackButton = configService.GetSetting(Routine, "ShowBackButton") != "false";
        }

        public override void TranslateText()
        {
            DeliveryMethodHeader = Text("Delivery method");
            DeliveryServicesHeader = Text("Delivery services");
            PackagesHeader = Text("Packages");
            TotalWeightHeader = Text("Total weight");
            PackageTypeHeader = Text("Package type");
            PackageNameHeader = Text("Name");
            ContentHeader = Text("Content");
            WeightHeader = Text("Weight");
            HeightHeader = Text("Height");
            LengthHeader = Text("Length");
            WidthHeader = Text("Width");
            LoadMeterHeader = Text("Load meter");
            VolumeHeader = Text("Volume");
            BackButtonText = Text("BACK");
            AddressButtonText = Text("ADDRESS");
            ReceiveButtonText = Text("RECEIVE");
            SendButtonText = Text("SEND");
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            // A Back key within 300 ms of the last handled one is ignored. LastKeyDown is updated
            // only when Back is handled.
            if (keyCode == KeyCode.Back && (DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
            {
                GoBack(null);
                LastKeyDown = DateTime.Now;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The scanner stays on for the barcode commands (#BXFillPackage, #BXSelectDeliveryMethod);
        /// other codes have no use here.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            // Only scanner errors are shown; scanned codes themselves do nothing here.
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
        }

        public override void Activate()
        {
            // These handlers are shared singletons, so the page takes them over while active.
            KeyEventHandler.Instance.KeyDown = KeyDown;
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.FillPackage = FillPackage;
            BarcodeCommandHandler.Instance.SelectDeliveryMethod = SelectDeliveryMethod;
            BarcodeCommandHandler.Instance.GoBack = () => GoBack(null);
        }

        public override void Deactivate()
        {
            // Deactivate clears every handler Activate set, so a hidden page gets no keys, scans
            // or barcode commands.
            KeyEventHandler.Instance.KeyDown = null;
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.FillPackage = null;
            BarcodeCommandHandler.Instance.SelectDeliveryMethod = null;
            BarcodeCommandHandler.Instance.GoBack = null;
        }
        #endregion
    }
}
