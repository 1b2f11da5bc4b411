/*
 * Backs a screen that lists the lines of one order and shows the fields of the selected line in a
 * detail area. Before the page shows, OnNavigatingTo adopts the session's current routine, applies
 * that routine's visibility and column-width settings, translates labels and adds client UI.
 * OnNavigatedTo then takes the "order" parameter, fills Lines from the order's embedded "lines"
 * list or from an API query by order number, and picks a line. Every selection change, whether by
 * tap or by the up and down keys, goes through ItemTapped into ShowLine, which copies the line's
 * values into the detail properties. Activate hooks this page's key, scan and barcode-command
 * handlers into shared singletons, and Deactivate clears them again. Printing either opens a label
 * page for the selected line or sends one or all lines straight to the print service.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Routine picks the configuration section, the API filter and page names used throughout, so
    /// most behaviour changes with it; Screen is fixed to "deliverylines".
    /// </summary>
    public class DeliveryLinesPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IPrintService printService;

        /// <summary>
        /// Each getter returns a new command object on every read rather than a cached one.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand { get => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped); }
        public BxCommand GoBackCommand { get => new BxCommand(timeService, GoBack); }
        public BxCommand PrintLineCommand { get => new BxCommand(timeService, PrintLine); }
        public BxCommand ImageCommand { get => new BxCommand(timeService, RunImage); }

        private ObservableDictionary<string, object> _delivery;
        public ObservableDictionary<string, object> Delivery
        {
            get { return _delivery; }
            set { SetProperty(ref _delivery, value); }
        }

        private ObservableDictionary<string, object> _order;
        public ObservableDictionary<string, object> Order
        {
            get { return _order; }
            set { SetProperty(ref _order, value); }
        }

        /// <summary>
        /// Default width handed to AddClientUI, which is called after ApplyConfig, so a parsed
        /// "LinesOverviewHeaderWidth" setting replaces this 40.
        /// </summary>
        private double _linesOverviewHeaderWidth = 40;
        public double LinesOverviewHeaderWidth
        {
            get { return _linesOverviewHeaderWidth; }
            set { SetProperty(ref _linesOverviewHeaderWidth, value); }
        }

        /// <summary>
        /// Setting this rebuilds ProductInfo as "productno - productname"; with Productno "A1" and
        /// Productname "Bolt" the result is "A1 - Bolt".
        /// </summary>
        private string _productno = "";
        public string Productno
        {
            get { return _productno; }
            set
            {
                SetProperty(ref _productno, value);
                ProductInfo = _productno + " - " + Productname;
            }
        }

        private bool _showProductno = true;
        public bool ShowProductno
        {
            get { return _showProductno; }
            set { SetProperty(ref _showProductno, value); }
        }

        /// <summary>
        /// Mirrors the Productno setter; since ShowLine sets Productno first, ProductInfo briefly
        /// holds the new number with the previous name before this setter completes it.
        /// </summary>
        private string _productname = "";
        public string Productname
        {
            get { return _productname; }
            set
            {
                SetProperty(ref _productname, value);
                ProductInfo = Productno + " - " + _productname;
            }
        }

        private bool _showProductname = true;
        public bool ShowProductname
        {
            get { return _showProductname; }
            set { SetProperty(ref _showProductname, value); }
        }

        /// <summary>
        /// Combined label shown instead of the separate number and name fields when ApplyConfig
        /// finds both enabled.
        /// </summary>
        private string _productInfo = "";
        public string ProductInfo
        {
            get { return _productInfo; }
            set { SetProperty(ref _productInfo, value); }
        }

        private bool _showProductInfo = false;
        public bool ShowProductInfo
        {
            get { return _showProductInfo; }
            set { SetProperty(ref _showProductInfo, value); }
        }

        /// <summary>
        /// The detail-area labels set by TranslateText carry a trailing colon, unlike the column
        /// headers further down.
        /// </summary>
        private string _quantityHeader;
        public string QuantityHeader
        {
            get { return _quantityHeader; }
            set { SetProperty(ref _quantityHeader, value); }
        }

        private string _quantity = "";
        public string Quantity
        {
            get { return _quantity; }
            set { SetProperty(ref _quantity, value); }
        }

        private bool _showQuantity = true;
        public bool ShowQuantity
        {
            get { return _showQuantity; }
            set { SetProperty(ref _showQuantity, value); }
        }

        private string _unitHeader;
        public string UnitHeader
        {
            get { return _unitHeader; }
            set { SetProperty(ref _unitHeader, value); }
        }

        private string _unitname = "";
        public string Unitname
        {
            get { return _unitname; }
            set { SetProperty(ref _unitname, value); }
        }

        private bool _showUnit = true;
        public bool ShowUnit
        {
            get { return _showUnit; }
            set { SetProperty(ref _showUnit, value); }
        }

        private string _locationHeader;
        public string LocationHeader
        {
            get { return _locationHeader; }
            set { SetProperty(ref _locationHeader, value); }
        }

        private string _location = "";
        public string Location
        {
            get { return _location; }
            set { SetProperty(ref _location, value); }
        }

        private bool _showLocation = true;
        public bool ShowLocation
        {
            get { return _showLocation; }
            set { SetProperty(ref _showLocation, value); }
        }

        private string _batchnoHeader;
        public string BatchnoHeader
        {
            get { return _batchnoHeader; }
            set { SetProperty(ref _batchnoHeader, value); }
        }

        private string _batchno = "";
        public string Batchno
        {
            get { return _batchno; }
            set { SetProperty(ref _batchno, value); }
        }

        private bool _showBatchno = false;
        public bool ShowBatchno
        {
            get { return _showBatchno; }
            set { SetProperty(ref _showBatchno, value); }
        }

        private string _imageHeader;
        public string ImageHeader
        {
            get { return _imageHeader; }
            set { SetProperty(ref _imageHeader, value); }
        }

        private bool _showImageButton = false;
        public bool ShowImageButton
        {
            get { return _showImageButton; }
            set { SetProperty(ref _showImageButton, value); }
        }

        /// <summary>
        /// This initializer calls GetGridLength() without an argument, while SetDefaultConfig
        /// passes true for this column, so the value can differ once ApplyConfig has run.
        /// </summary>
        private GridLength _locationColumnWidth = 0d.GetGridLength();
        public GridLength LocationColumnWidth
        {
            get { return _locationColumnWidth; }
            set { SetProperty(ref _locationColumnWidth, value); }
        }

        private string _locationColumnHeader;
        public string LocationColumnHeader
        {
            get { return _locationColumnHeader; }
            set { SetProperty(ref _locationColumnHeader, value); }
        }

        private GridLength _productnoColumnWidth = 0d.GetGridLength();
        public GridLength ProductnoColumnWidth
        {
            get { return _productnoColumnWidth; }
            set { SetProperty(ref _productnoColumnWidth, value); }
        }

        private string _productnoColumnHeader;
        public string ProductnoColumnHeader
        {
            get { return _productnoColumnHeader; }
            set { SetProperty(ref _productnoColumnHeader, value); }
        }

        /// <summary>
        /// Initial widths here equal the values SetDefaultConfig assigns: 0 for product number, 60
        /// for name, 20 each for quantity and unit.
        /// </summary>
        private GridLength _productnameColumnWidth = 60d.GetGridLength();
        public GridLength ProductnameColumnWidth
        {
            get { return _productnameColumnWidth; }
            set { SetProperty(ref _productnameColumnWidth, value); }
        }

        private string _productnameColumnHeader;
        public string ProductnameColumnHeader
        {
            get { return _productnameColumnHeader; }
            set { SetProperty(ref _productnameColumnHeader, value); }
        }

        /// <summary>
        /// Like the location and unit-factor columns, SetDefaultConfig rebuilds this width with
        /// GetGridLength(true) rather than the argument-less form used here.
        /// </summary>
        private GridLength _batchnoColumnWidth = 0d.GetGridLength();
        public GridLength BatchnoColumnWidth
        {
            get { return _batchnoColumnWidth; }
            set { SetProperty(ref _batchnoColumnWidth, value); }
        }

        private string _batchnoColumnHeader;
        public string BatchnoColumnHeader
        {
            get { return _batchnoColumnHeader; }
            set { SetProperty(ref _batchnoColumnHeader, value); }
        }

        private GridLength _quantityColumnWidth = 20d.GetGridLength();
        public GridLength QuantityColumnWidth
        {
            get { return _quantityColumnWidth; }
            set { SetProperty(ref _quantityColumnWidth, value); }
        }

        private string _quantityColumnHeader;
        public string QuantityColumnHeader
        {
            get { return _quantityColumnHeader; }
            set { SetProperty(ref _quantityColumnHeader, value); }
        }

        private GridLength _unitColumnWidth = 20d.GetGridLength();
        public GridLength UnitColumnWidth
        {
            get { return _unitColumnWidth; }
            set { SetProperty(ref _unitColumnWidth, value); }
        }

        private string _unitColumnHeader;
        public string UnitColumnHeader
        {
            get { return _unitColumnHeader; }
            set { SetProperty(ref _unitColumnHeader, value); }
        }

        private GridLength _unitfactorColumnWidth = 0d.GetGridLength();
        public GridLength UnitfactorColumnWidth
        {
            get { return _unitfactorColumnWidth; }
            set { SetProperty(ref _unitfactorColumnWidth, value); }
        }

        private string _unitfactorColumnHeader;
        public string UnitfactorColumnHeader
        {
            get { return _unitfactorColumnHeader; }
            set { SetProperty(ref _unitfactorColumnHeader, value); }
        }

        /// <summary>
        /// The line currently shown in the detail area; KeyDown finds its position with
        /// Lines.IndexOf, and OnNavigatedTo keeps it only if Lines still contains it.
        /// </summary>
        private ObservableDictionary<string, object> _selectedLine;
        public ObservableDictionary<string, object> SelectedLine
        {
            get { return _selectedLine; }
            set { SetProperty(ref _selectedLine, value); }
        }

        /// <summary>
        /// Starts empty and is replaced by a new collection each time OnNavigatedTo receives an
        /// "order", before GetDeliveryLines appends to it.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Lines
        {
            get { return _lines; }
            set { SetProperty(ref _lines, value); }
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

        private string _printLineButtonText;
        public string PrintLineButtonText
        {
            get { return _printLineButtonText; }
            set { SetProperty(ref _printLineButtonText, value); }
        }

        private bool _showPrintLineButton = true;
        public bool ShowPrintLineButton
        {
            get { return _showPrintLineButton; }
            set { SetProperty(ref _showPrintLineButton, value); }
        }

        /// <summary>
        /// Services also go to the base class; the local copies serve this class's own calls.
        /// Routine starts as "delivery" and may be replaced by the session's routine in
        /// OnNavigatingTo.
        /// </summary>
        public DeliveryLinesPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IConfigService configService,
            IDeviceService deviceService, IDialogService dialogService, IApiCallManager apiCallManager, IPrintService printService,
            IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) : base(navigationService,
                         apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.apiCallManager = apiCallManager;
            this.printService = printService;
            Routine = "delivery";
            Screen = "deliverylines";
        }

        /// <summary>
        /// IsBusy is set on the calling thread before the work moves to a pool thread;
        /// NavigateToImagePage clears it in its finally block through the main thread.
        /// </summary>
        private void RunImage()
        {
            IsBusy = true;
            Task.Run(() =>
            {
                NavigateToImagePage();
            });
        }

        /// <summary>
        /// The 100 ms wait blocks the current thread, which is a pool thread when reached through
        /// RunImage. The folder name is "Deliveries" for the delivery routine and the routine name
        /// plus "s" otherwise, so routine "pickup" gives "pickups/Delivery.json". Delivery, not
        /// Order, is passed under the "order" key.
        /// </summary>
        public void NavigateToImagePage()
        {
            try
            {
                Task.Delay(100).Wait();
                var routineName = Routine.EqualsIgnoreCase("delivery") ? "Deliveries" : Routine + "s";
                var filePath = routineName + "/Delivery.json";
                NavigationParameters parameters = new NavigationParameters
                {
                    {"order", Delivery },
                    {"filename", filePath },
                };
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("ImagePage", parameters);
                });
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() =>
                {
                    // Sound plays unless the "system"/"sounds" setting is exactly "false"; every
                    // error alert in this class uses the same test.
                    dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
        /// SelectedLine goes under "product" as it is, so it is null when nothing is selected;
        /// layout and printer are the routine's configured defaults.
        /// </summary>
        private void PrintLine()
        {
            try
            {
                NavigationParameters parameters = new NavigationParameters
                {
                    { "product", SelectedLine },
                    { "defaultLayout", configService.GetSetting(Routine, "DefaultLayout", true)},
                    { "defaultPrinter", configService.GetSetting(Routine, "DefaultPrinter", true)}
                };

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("PrintLabelPage", parameters);
                });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Shared by GoBackCommand, the Back key in KeyDown and the barcode GoBack hook set in
        /// Activate.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// A null item clears SelectedLine but skips ShowLine, so the detail fields keep the
        /// previous line's values. Tapping the current line again leaves the selection as it is and
        /// still refreshes the details.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedLine)
                {
                    SelectedLine = item;
                }

                if (SelectedLine != null)
                {
                    ShowLine(SelectedLine);
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Each value is read through the Get extension on the line; the order matters only in that
        /// Productno and Productname each rebuild ProductInfo.
        /// </summary>
        public void ShowLine(IDictionary<string, object> line)
        {
            Productno = line.Get("productno", true, true);
            Productname = line.Get("productname", true, true);
            Location = line.Get("location", true, true);
            Unitname = line.Get("unitname", true, true);
            Batchno = line.Get("batchno", true, true);
            Quantity = line.Get("quantity", true, true);
        }

        /// <summary>
        /// The routine is switched first because ApplyConfig reads settings keyed by Routine;
        /// ApplyConfig runs before AddClientUIToPage so the configured overview width is the one
        /// passed on. A blank session routine keeps the current one.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);

                // A "selectedComboBoxItem" parameter is handed on to the base class's
                // ComboBox_ItemSelected.
                if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Acts only for NavigationMode.New, so returning to this page does not add the client UI
        /// again. Page name is "DeliveryLines" for the delivery routine, otherwise the routine plus
        /// "_DeliveryLines", for example "pickup_DeliveryLines". A null AddClientUI is skipped, and
        /// any exception is swallowed.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var pageName = Routine.EqualsIgnoreCase("delivery") ? "DeliveryLines" : Routine + "_DeliveryLines";
                    AddClientUI?.Invoke("Order", "SelectedLine", null, pageName, LinesOverviewHeaderWidth);
                }
            }
            catch { }
        }

        /// <summary>
        /// Column headers use the same texts as the detail labels but without the colon, and for
        /// batch number a different key ("Batchno" instead of "Bat").
        /// </summary>
        public override void TranslateText()
        {
            QuantityHeader = Text("Qty") + ":";
            UnitHeader = Text("Unit") + ":";
            LocationHeader = Text("Loc") + ":";
            BatchnoHeader = Text("Bat") + ":";
            ImageHeader = Text("Image") + ":";

            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            UnitfactorColumnHeader = Text("Fac");
            BackButtonText = Text("BACK");
            PrintLineButtonText = Text("LINE");
        }

        /// <summary>
        /// Defaults are restored first, so settings from a previously applied routine do not carry
        /// over. For each visibility setting a blank value keeps the default and any other value
        /// counts as true only when it is exactly "true", so "True" or "yes" hide the field.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var showProductno = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductno))
            {
                ShowProductno = showProductno == "true";
            }

            var showProductname = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductname))
            {
                ShowProductname = showProductname == "true";
            }

            // When both number and name end up visible they are merged into ProductInfo; with no
            // settings at all both defaults are true, so only ProductInfo shows. Setting
            // ShowProductname to "false" leaves the number on its own.
            if (ShowProductname && ShowProductno)
            {
                ShowProductno = false;
                ShowProductname = false;
                ShowProductInfo = true;
            }
            else
            {
                ShowProductInfo = false;
            }

            var showQuantity = configService.GetSetting(Routine, "ShowQuantity");
            if (!string.IsNullOrWhiteSpace(showQuantity))
            {
                ShowQuantity = showQuantity == "true";
            }

            var showUnit = configService.GetSetting(Routine, "ShowUnit");
            if (!string.IsNullOrWhiteSpace(showUnit))
            {
                ShowUnit = showUnit == "true";
            }

            var showLocation = configService.GetSetting(Routine, "ShowLocation");
            if (!string.IsNullOrWhiteSpace(showLocation))
            {
                ShowLocation = showLocation == "true";
            }

            var showBatchno = configService.GetSetting(Routine, "ShowBatchno");
            if (!string.IsNullOrWhiteSpace(showBatchno))
            {
                ShowBatchno = showBatchno == "true";
            }

            var showImageButton = configService.GetSetting(Routine, "ShowImageButton");
            if (!string.IsNullOrWhiteSpace(showImageButton))
            {
                ShowImageButton = showImageButton == "true";
            }

            var showBackButtonSetup = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButtonSetup))
            {
                ShowBackButton = showBackButtonSetup == "true";
            }

            var showPrintLineButton = configService.GetSetting(Routine, "ShowPrintLineButton");
            if (!string.IsNullOrWhiteSpace(showPrintLineButton))
            {
                ShowPrintLineButton = showPrintLineButton == "true";
            }

            // Widths parse with only a decimal point allowed in the invariant culture: "12.5"
            // works, while "12,5", "-5", " 20" or a missing setting fail and leave the
            // SetDefaultConfig width in place.
            if (double.TryParse(configService.GetSetting(Routine, "LocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var locationColumnWidthDecimal))
            {
                LocationColumnWidth = locationColumnWidthDecimal.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "ProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var productnoColumnWidthDecimal))
            {
                ProductnoColumnWidth = productnoColumnWidthDecimal.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "ProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var productnameColumnWidthDecimal))
            {
                ProductnameColumnWidth = productnameColumnWidthDecimal.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "BatchnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var batchnoColumnWidthDecimal))
            {
                BatchnoColumnWidth = batchnoColumnWidthDecimal.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "QuantityColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var QuantityColumnWidthDecimal))
            {
                QuantityColumnWidth = QuantityColumnWidthDecimal.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "UnitColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var unitColumnWidthDecimal))
            {
                UnitColumnWidth = unitColumnWidthDecimal.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "UnitfactorColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var unitfactorColumnWidthDecimal))
            {
                UnitfactorColumnWidth = unitfactorColumnWidthDecimal.GetGridLength();
            }

            // SetDefaultConfig does not reset this value, so a width parsed for one routine stays
            // when a later routine has no such setting.
            if (double.TryParse(configService.GetSetting(Routine, "LinesOverviewHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var overviewHeaderWidthDecimal))
            {
                LinesOverviewHeaderWidth = overviewHeaderWidthDecimal;
            }
        }

        /// <summary>
        /// ShowQuantity, ShowUnit and ShowLocation become false here although their fields start
        /// true, so after ApplyConfig they show only when configured "true".
        /// LinesOverviewHeaderWidth is not touched.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowQuantity = false;
            ShowUnit = false;
            ShowLocation = false;
            ShowBatchno = false;
            ShowImageButton = false;
            ShowBackButton = true;
            ShowPrintLineButton = true;
            LocationColumnWidth = 0d.GetGridLength(true);
            ProductnoColumnWidth = 0d.GetGridLength();
            ProductnameColumnWidth = 60d.GetGridLength();
            BatchnoColumnWidth = 0d.GetGridLength(true);
            QuantityColumnWidth = 20d.GetGridLength();
            UnitColumnWidth = 20d.GetGridLength();
            UnitfactorColumnWidth = 0d.GetGridLength(true);
        }

        /// <summary>
        /// Lines reload only when an "order" parameter arrives; returning without one keeps the
        /// existing lines and just re-runs the selection. IsNavigating and RunActivation run after
        /// the finally block, whether loading succeeded or not.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (parameters != null && parameters.ContainsKey("order"))
                {
                    Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
                    // The fresh collection is put in place before the await, because
                    // GetDeliveryLines appends to Lines rather than replacing it.
                    Lines = new ObservableCollection<ObservableDictionary<string, object>>();
                    if (parameters.ContainsKey("delivery"))
                    {
                        Delivery = parameters.GetValue<ObservableDictionary<string, object>>("delivery");
                    }

                    // Cleared again in the finally block below, through the main thread.
                    IsBusy = true;
                    await GetDeliveryLines();
                }

                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        // Keeps the previous selection when Lines still contains it, otherwise
                        // takes the first line; with no lines SelectedLine becomes null and
                        // ShowLine is skipped. Exceptions here are swallowed inside the
                        // main-thread action.
                        SelectedLine = SelectedLine != null && Lines?.Contains(SelectedLine) == true ? Lines[Lines.IndexOf(SelectedLine)] : Lines?.FirstOrDefault();
                        if (SelectedLine != null)
                        {
                            ShowLine(SelectedLine);
                        }
                    }
                    catch { }
                });
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Needs Order set. The order's own "lines" list is used when present and non-empty;
        /// otherwise items are fetched by "orderno" from "deliverylines" for the delivery routine
        /// or "custommodulelines/&lt;routine&gt;" for others. Each record is turned into an
        /// ObservableDictionary and appended to Lines.
        /// </summary>
        public async Task GetDeliveryLines()
        {
            var lines = Order.GetDictList("lines");

            if (lines == null || !lines.Any())
            {
                var filter = (Routine.EqualsIgnoreCase("delivery") ? "deliverylines" : "custommodulelines/" + Routine);
                lines = await apiCallManager.GetItems(filter, "1.0", 0, "orderno", Order.Get("orderno", true, true));
            }

            if (lines != null && lines.Any())
            {
                foreach (var rec in lines)
                {
                    Lines.Add(rec.ToObservable());
                }
            }
        }

        /// <summary>
        /// Prints only SelectedLine and does nothing when it is null. The two quantity flags are
        /// merged into one, so either makes FastPrint take copies from each line's quantity. The
        /// key shortcut and the barcode PrintLine hook call this.
        /// </summary>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedLine != null)
                {
                    var products = new List<IDictionary<string, object>>
                    {
                        SelectedLine.ToObservable()
                    };
                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// A blank layout or printer falls back to the routine's configured default. With
        /// printLineQuantity each product dictionary gets a "copies" entry read from its "quantity"
        /// as an int, before the list goes to the print service.
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printLineQuantity)
        {
            if (string.IsNullOrWhiteSpace(layout))
            {
                layout = configService.GetSetting(Routine, "DefaultLayout", true);
            }

            if (string.IsNullOrWhiteSpace(printer))
            {
                printer = configService.GetSetting(Routine, "DefaultPrinter", true);
            }

            if (printLineQuantity)
            {
                foreach (var product in products)
                {
                    product["copies"] = product.Get<int>("quantity", true, true);
                }
            }

            await printService.FastPrint(products, quantity, layout, printer);
        }

        /// <summary>
        /// Sends every line in one FastPrint call; when Lines is null or empty nothing is printed.
        /// </summary>
        public async void RunFastPrintAll(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (Lines?.Count > 0)
                {
                    var products = Lines.Select(l => (IDictionary<string, object>)l.ToObservable()).ToList();
                    await FastPrint(products, quantity, layout, printer, printLineQuantity || printErpQuantity);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Returns true for any key it owns, even when the 300 ms guard drops the press, and false
        /// for other keys or after an exception. Print, F9 and Back share LastKeyDown, so Back
        /// pressed 200 ms after a print is ignored; the up and down keys are not guarded and leave
        /// LastKeyDown unchanged.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int currentIndex = 0;
            try
            {
                // Checked before the arrow and function keys, so if the configured shortcut equals
                // one of them, printing wins.
                if (keyCode == CurrentSession.Instance.PrintLabelShortcut)
                {
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunFastPrint();
                        LastKeyDown = DateTime.Now;
                    }

                    return true;
                }
                else if (keyCode == KeyCode.DpadUp)
                {
                    // With no selection IndexOf gives -1, so Up does nothing while Down (below)
                    // selects index 0 when at least one line exists.
                    currentIndex = Lines.IndexOf(SelectedLine);
                    if (currentIndex > 0)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            ItemTapped(Lines[currentIndex - 1]);
                        });
                    }

                    return true;
                }
                else if (keyCode == KeyCode.DpadDown)
                {
                    currentIndex = Lines.IndexOf(SelectedLine);
                    // At the last line, Count equals currentIndex + 1 and the selection stays put.
                    if (Lines.Count > currentIndex + 1)
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            ItemTapped(Lines[currentIndex + 1]);
                        });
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
        /// Each assignment replaces whatever handler was in that singleton slot before; failures
        /// are swallowed.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.PrintLine = RunFastPrint;
                BarcodeCommandHandler.Instance.PrintAll = RunFastPrintAll;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch { }
        }

        /// <summary>
        /// Clears all five slots unconditionally, whichever handlers they hold at that moment.
        /// </summary>
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.PrintLine = null;
                BarcodeCommandHandler.Instance.PrintAll = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        /// <summary>
        /// Registered as the scan handler in Activate; its body is empty, so scans received while
        /// this page is active have no effect here.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
        }
    }
}
