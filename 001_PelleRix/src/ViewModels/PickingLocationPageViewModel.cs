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
    /// The locations that one line of PickingOrderPage is picked from ("lines" and the line's
    /// "index", with the scan that opened the page). A scanned or typed location is picked from,
    /// its quantity typed; the pickable locations are listed on PickingLocationListPage
    /// ("selectedLocation" comes back). The locations are kept on the line itself (its
    /// "locations", the line quantity their sum); going back hands "quantityChanged". The package
    /// button puts the line in a package.
    /// </summary>
    public class PickingLocationPageViewModel : PickingLineSplitViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IErrorReportService errorReportService;

        #region Variables
        private string _locationHeader;
        private string _location = "";
        private string _deleteLocationButtonText;
        private string _batchButtonText;
        private bool _showQuantity = true;
        private bool _showLocation = true;
        private bool _showDeleteLocationButton = true;
        private bool _showBatchButton;
        private Color _deleteLocationButtonColor = Color.FromHex("d2d3d6");
        private GridLength _locationColumnWidth = 60d.GetGridLength();
        private GridLength _quantityColumnWidth = 40d.GetGridLength();
        private ObservableDictionary<string, object> _selectedItem;
        #endregion

        #region Properties
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get; set; }
        public NavigationParameters BatchParameters { get; set; }

        public bool ShowQuantity { get => _showQuantity; set => SetProperty(ref _showQuantity, value); }
        public string LocationHeader { get => _locationHeader; set => SetProperty(ref _locationHeader, value); }
        public string Location { get => _location; set => SetProperty(ref _location, value); }
        public bool ShowLocation { get => _showLocation; set => SetProperty(ref _showLocation, value); }
        public GridLength LocationColumnWidth { get => _locationColumnWidth; set => SetProperty(ref _locationColumnWidth, value); }
        public GridLength QuantityColumnWidth { get => _quantityColumnWidth; set => SetProperty(ref _quantityColumnWidth, value); }
        public double LocationOverviewHeaderWidth => 90d;
        public string DeleteLocationButtonText { get => _deleteLocationButtonText; set => SetProperty(ref _deleteLocationButtonText, value); }
        public bool ShowDeleteLocationButton { get => _showDeleteLocationButton; set => SetProperty(ref _showDeleteLocationButton, value); }
        public Color DeleteLocationButtonColor { get => _deleteLocationButtonColor; set => SetProperty(ref _deleteLocationButtonColor, value); }
        public string BatchButtonText { get => _batchButtonText; set => SetProperty(ref _batchButtonText, value); }
        public bool ShowBatchButton { get => _showBatchButton; set => SetProperty(ref _showBatchButton, value); }
        /// <summary>
        /// A null selection clears Location and sets Quantity to "" instead of null, and puts the
        /// delete button back to its grey colour.
        /// </summary>
        public ObservableDictionary<string, object> SelectedItem { get => _selectedItem; set { SetProperty(ref _selectedItem, value); Location = value?.Get("location"); Quantity = value?.Get("quantity") ?? ""; DeleteLocationButtonColor = value != null ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6"); } }
        #endregion

        public PickingLocationPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IDialogService dialogService, IConfigService configService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) :
            base(navigationService, timeService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.errorReportService = errorReportService;
            Routine = "pickinglist";
            Screen = "pickinglocation";
        }

        #region Commands
        /// <summary>
        /// Each read of a command property builds a new command. The typed text is trimmed, so " A1
        /// " finds location "A1".
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, () => Search(new ScannerData { GTIN = SearchText?.Trim() }));
        public BxCommand SelectLocationCommand => new BxCommand(timeService, NavigateToLocationListPage);
        public BxCommand QuantityUnfocusedCommand => new BxCommand(timeService, QuantityUnfocused);
        public BxCommand DeleteLocationCommand => new BxCommand(timeService, DeleteLocation);
        public BxCommand BatchCommand => new BxCommand(timeService, () => deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PickingBatchPage", BatchParameters)));
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(item => SelectedItem = item);
        #endregion

        #region Methods
        private void NavigateToLocationListPage()
        {
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PickingLocationListPage", new NavigationParameters { { "line", Line } }));
        }

        /// <summary>
        /// A location (the scan's "location" field, else the code) is picked from: one more of the
        /// scan's quantity, or 1. Nothing typed lists the pickable locations.
        /// </summary>
        public override void Search(ScannerData scannerData)
        {
            try
            {
                // The scan's "location" field wins over the code, so a label that carries both is
                // booked on its location.
                var location = scannerData.Extra?.Get("location") ?? scannerData.GTIN;
                if (string.IsNullOrWhiteSpace(location))
                {
                    NavigateToLocationListPage();
                    return;
                }
                // A scan without a quantity counts as 1.
                AddToLocation(location, scannerData.Quantity ?? 1);
                // The search text is cleared only after a successful add. On an error it stays for
                // correcting.
                SearchText = "";
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>
        /// Location names match without regard to case. When two entries share a name, the first
        /// one is used.
        /// </summary>
        private IDictionary<string, object> FindLocation(string location) =>
            Line.GetDictList("locations").FirstOrDefault(l => l.Get("location").EqualsIgnoreCase(location));

        /// <summary>
        /// Adds increment to the line's entry for that location, which is made when the line has
        /// none (or takes over the empty one the line starts with).
        /// </summary>
        public void AddToLocation(string location, double increment)
        {
            var locations = Line.GetDictList("locations");
            // An existing entry for the location comes first. After that, an entry with a blank
            // location is reused, so the blank entry the line starts with is filled rather than
            // left beside a new one.
            var entry = FindLocation(location) ?? locations.FirstOrDefault(l => string.IsNullOrWhiteSpace(l.Get("location")));
            if (entry == null)
            {
                // The locationguid, not the location text, identifies the entry again once Items
                // has been rebuilt.
                entry = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "quantity", 0d }, { "locationguid", Guid.NewGuid().ToString() } };
                locations.Add(entry);
            }
            entry["location"] = location;
            entry["quantity"] = entry.Get<double>("quantity") + increment;
            // The changed list is stored on the line again before the totals are worked out from
            // it.
            Line["locations"] = locations;
            SetLineQuantity();
            // SetLineQuantity builds Items from new copies, so the selection is found again by
            // locationguid.
            SelectedItem = Items.FirstOrDefault(i => i.Get("locationguid") == entry.Get("locationguid"));
            ShowMultiPickBoxConfirmationDialog(Line);
        }

        protected override IDictionary<string, object> PackageTarget => Line;

        private void SetLineQuantity()
        {
            var locations = Line.GetDictList("locations");
            // Rounding removes floating-point noise from the sum. 0.1 + 0.2 gives 0.3, not
            // 0.30000000000000004.
            Line["quantity"] = Math.Round(locations.Sum(l => l.Get<double>("quantity")), 4);
            // Only entries with quantity above 0 are named. With A1 at 2, B2 at 0 and C3 at 1, the
            // result is "A1, C3".
            Line["location"] = string.Join(", ", locations.Where(l => l.Get<double>("quantity") > 0).Select(l => l.Get("location")));
            Line.SetEmployeeOnLine();
            // Entries with a blank location are kept on the line but never listed.
            Items = new ObservableCollection<ObservableDictionary<string, object>>(locations.Where(l => !string.IsNullOrWhiteSpace(l.Get("location"))).Select(l => l.ToObservable()));
            // Invariant culture always writes a decimal point, e.g. "2.5 / 5".
            TotalQuantity = Line.Get<double>("quantity").ToString(CultureInfo.InvariantCulture) + " / " + Line.Get<double>("pickingQuantity").ToString(CultureInfo.InvariantCulture);
        }

        private void QuantityUnfocused()
        {
            try
            {
                // A comma is read as a decimal point, so "1,5" is 1.5. Text that cannot be parsed,
                // or a missing selection, leaves everything unchanged without a message.
                if (SelectedItem == null || !double.TryParse(Quantity?.Replace(',', '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out var quantity))
                    return;
                // Zero is accepted. It keeps the entry listed but drops it from the line's
                // location text.
                if (quantity < 0)
                    throw new BxException(Text("Invalid quantity") + ": " + Quantity);
                var entry = FindLocation(SelectedItem.Get("location"));
                // The typed value replaces the entry's quantity. It is not added to it.
                entry["quantity"] = quantity;
                SetLineQuantity();
                SelectedItem = Items.FirstOrDefault(i => i.Get("locationguid") == entry.Get("locationguid"));
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void DeleteLocation()
        {
            if (SelectedItem == null) return;
            var locations = Line.GetDictList("locations");
            // Only the selected entry's locationguid is removed, even when another entry has the
            // same location name.
            locations.RemoveAll(l => l.Get("locationguid") == SelectedItem.Get("locationguid"));
            Line["locations"] = locations;
            SetLineQuantity();
            // The first remaining entry is selected, or nothing when the list is now empty.
            SelectedItem = Items.FirstOrDefault();
        }
        #endregion

        #region Navigation
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The session's routine replaces the default, so the settings below are read for
                // that routine.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                    Routine = CurrentSession.Instance.CurrentRoutine;

                // Only the first arrival carries "lines" and "index". Returning from the list
                // pages brings "selectedLocation" or "selectedPackage", and the line set up here
                // stays in use.
                if (parameters.TryGetValue("lines", out ObservableCollection<ObservableDictionary<string, object>> lines) && parameters.TryGetValue("index", out int index))
                {
                    ApplyConfig();
                    TranslateText();
                    ReadOrder(parameters);
                    Lines = lines;
                    // Line is the entry in the handed collection itself, so changes made here show
                    // in that collection.
                    Line = lines[index];
                    // With package assignment on, the line's first package becomes the current
                    // one.
                    if (PackageAssignment && Line.GetDictList("packagelist")?.FirstOrDefault() is IDictionary<string, object> package)
                        CurrentPackageId = package.Get<int>("id");
                    SetPackageButtonText(GetPackageFromOrder(CurrentPackageId)?.Get("name"));
                    // The batch page is reached from here with what this page was handed.
                    BatchParameters = new NavigationParameters { { "index", index }, { "lines", lines }, { "order", Order }, { "packageAssignment", PackageAssignment }, { "currentPackageId", CurrentPackageId } };
                    var useBatchno = GetUseBatchnoString(Line);
                    // The batch button is hidden when the line's batch usage is blank or "0".
                    ShowBatchButton = !string.IsNullOrWhiteSpace(useBatchno) && useBatchno != "0";
                    Productno = Line.Get("productno");
                    Productname = Line.Get("productname");
                    ProductInfo = GetProductInfo(Productno, Productname);
                    SetLineQuantity();
                    SelectedItem = Items.FirstOrDefault();
                    // The opening scan is replayed only when it names a location.
                    if (parameters.TryGetValue("scannerData", out ScannerData scannerData) && !string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location")))
                        Search(scannerData);
                }
                else if (parameters.TryGetValue("selectedLocation", out IDictionary<string, object> location) && location != null)
                {
                    // A location picked from the list adds 1, whatever quantity it shows.
                    AddToLocation(location.Get("location"), 1);
                }
                else if (parameters.TryGetValue("selectedPackage", out IDictionary<string, object> package) && package != null)
                {
                    PackageSelected(package);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
                // Only errors raised during navigation are also sent to the error report.
                errorReportService.CaptureException(ex);
            }
        }

        public override void ApplyConfig()
        {
            // Both buttons show unless the setting is exactly "false", so a missing setting shows
            // them.
            ShowBackButton = configService.GetSetting(Routine, "ShowBackButton") != "false";
            ShowDeleteLocationButton = configService.GetSetting(Routine, "ShowDeleteLocationButton") != "false";
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Location");
            TotalQuantityHeader = Text("Total");
            QuantityHeader = Text("Quantity");
            QuantityPlaceholder = Text("Quantity");
            LocationHeader = Text("Location");
            LocationColumnHeader = Text("Location");
            QuantityColumnHeader = Text("Qty");
            BackButtonText = Text("BACK");
            ConfirmButtonText = Text("OK");
            DeleteLocationButtonText = Text("DELETE");
            BatchButtonText = Text("BATCH");
        }
        #endregion
    }
}
