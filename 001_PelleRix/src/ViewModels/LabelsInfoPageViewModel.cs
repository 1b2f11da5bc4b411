/*
 * Shows one label print line (a dictionary passed in by navigation) and lets the user choose its
 * layout and printer on ListViewPage and type a copy count. The layout and printer choices come
 * back from the picker as a list index, and OnNavigatingTo looks that index up in the Layouts or
 * Printers list that SelectLayout or SelectPrinter loaded before leaving the page. Each change is
 * written into Line, and SetLineColor then recolours the line and saves the whole Lines collection
 * through the print service. ApplyConfig resets every Show flag to visible and then applies
 * per-routine settings. Activate and Deactivate attach and detach this page's key, scanner and
 * barcode-back handlers on shared singleton objects.
 */
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Collections.ObjectModel;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
    /// <summary>
    ///  LabelsInfoPageViewModel
    /// </summary> 
    public class LabelsInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Width passed to AddClientUI for the header column. SetStandardConfig resets it to 90 and
        /// the "InfoHeaderWidth" setting can override it.
        /// </summary>
        public double InfoHeaderWidth { get { return _infoHeaderWidth; } set { SetProperty(ref _infoHeaderWidth, value); } }
        private double _infoHeaderWidth;
        /// <summary>
        /// The line being edited. This code reads and writes the keys "copies", "layout", "printer"
        /// and "colorcode", and reads the product fields when displaying the line.
        /// </summary>
        public ObservableDictionary<string, object> Line { get { return _line; } set { SetProperty(ref _line, value); } }
        private ObservableDictionary<string, object> _line = new ObservableDictionary<string, object>();
        /// <summary>
        /// Loaded by SelectPrinter just before the picker opens. The index that comes back is
        /// resolved against this list, so it must stay the same until the picker returns.
        /// </summary>
        public List<IDictionary<string, object>> Printers { get; set; }
        /// <summary>
        /// Loaded by SelectLayout. The "selectedLayout" index returned by the picker is looked up
        /// in this list.
        /// </summary>
        public List<IDictionary<string, object>> Layouts { get; set; }
        /// <summary>
        /// The whole print queue, handed to SetPrintQueue after every change. It is only assigned
        /// when the "line" navigation carries a "lines" parameter.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> Lines { get; set; }
        /// <summary>
        /// Head values for the client UI. ClientUIHeadValuesChanged saves them through the print
        /// service.
        /// </summary>
        public ObservableDictionary<string, object> PrintObjectValues { get { return _printObjectValues; } set { SetProperty(ref _printObjectValues, value); } }
        private ObservableDictionary<string, object> _printObjectValues = new ObservableDictionary<string, object>();

        /// <summary>
        /// Each shown field has three properties: the value, a translated header ending in a colon
        /// (set by TranslateText), and a Show flag controlled by ApplyConfig.
        /// </summary>
        public string Layout { get { return _layout; } set { SetProperty(ref _layout, value); } }
        public string LayoutHeader { get { return _layoutHeader; } set { SetProperty(ref _layoutHeader, value); } }
        public bool ShowLayout { get { return _showLayout; } set { SetProperty(ref _showLayout, value); } }
        private string _layout;
        private string _layoutHeader;
        private bool _showLayout = true;


        public string Printer { get { return _printer; } set { SetProperty(ref _printer, value); } }
        public string PrinterHeader { get { return _printerHeader; } set { SetProperty(ref _printerHeader, value); } }
        public bool ShowPrinter { get { return _showPrinter; } set { SetProperty(ref _showPrinter, value); } }
        private string _printer;
        private string _printerHeader;
        private bool _showPrinter = true;

        /// <summary>
        /// Held as text for the entry field. It is parsed and copied into Line only when the field
        /// loses focus.
        /// </summary>
        public string Copies { get { return _copies; } set { SetProperty(ref _copies, value); } }
        public string CopiesHeader { get { return _copiesHeader; } set { SetProperty(ref _copiesHeader, value); } }
        public bool ShowCopies { get { return _showCopies; } set { SetProperty(ref _showCopies, value); } }
        private string _copies;
        private string _copiesHeader;
        private bool _showCopies = true;

        public string Productno { get { return _productno; } set { SetProperty(ref _productno, value); } }
        public string ProductnoHeader { get { return _productnoHeader; } set { SetProperty(ref _productnoHeader, value); } }
        public bool ShowProductno { get { return _showProductno; } set { SetProperty(ref _showProductno, value); } }
        private string _productno;
        private string _productnoHeader;
        private bool _showProductno = true;

        public string Productname { get { return _productname; } set { SetProperty(ref _productname, value); } }
        public string ProductnameHeader { get { return _productnameHeader; } set { SetProperty(ref _productnameHeader, value); } }
        public bool ShowProductname { get { return _showProductname; } set { SetProperty(ref _showProductname, value); } }
        private string _productname;
        private string _productnameHeader;
        private bool _showProductname = true;

        public string GTIN { get { return _gtin; } set { SetProperty(ref _gtin, value); } }
        public string GTINHeader { get { return _gtinHeader; } set { SetProperty(ref _gtinHeader, value); } }
        public bool ShowGTIN { get { return _showGTIN; } set { SetProperty(ref _showGTIN, value); } }
        private string _gtin;
        private string _gtinHeader;
        private bool _showGTIN = true;

        public string Price { get { return _price; } set { SetProperty(ref _price, value); } }
        public string PriceHeader { get { return _priceHeader; } set { SetProperty(ref _priceHeader, value); } }
        public bool ShowPrice { get { return _showPrice; } set { SetProperty(ref _showPrice, value); } }
        private string _price;
        private string _priceHeader;
        private bool _showPrice = true;


        public string StockQuantity { get { return _stockQuantity; } set { SetProperty(ref _stockQuantity, value); } }
        public string StockQuantityHeader { get { return _stockQuantityHeader; } set { SetProperty(ref _stockQuantityHeader, value); } }
        public bool ShowStockQuantity { get { return _showStockQuantity; } set { SetProperty(ref _showStockQuantity, value); } }
        private string _stockQuantity;
        private string _stockQuantityHeader;
        private bool _showStockQuantity = true;

        public string Warehouse { get { return _warehouse; } set { SetProperty(ref _warehouse, value); } }
        public string WarehouseHeader { get { return _warehouseHeader; } set { SetProperty(ref _warehouseHeader, value); } }
        public bool ShowWarehouse { get { return _showWarehouse; } set { SetProperty(ref _showWarehouse, value); } }
        private string _warehouse;
        private string _warehouseHeader;
        private bool _showWarehouse = true;

        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }
        private string _backButtonText;
        private bool _showBackButton = true;

        /// <summary>
        /// Services are kept here as well as passed to the base class, because this class calls
        /// them directly.
        /// </summary>
        readonly INavigationService navigationService;
        readonly ITimeService timeService;
        readonly IConfigService configService;
        readonly IDeviceService deviceService;
        readonly IDialogService dialogService;
        readonly IBxRepository bxRepository;
        readonly IPrintService printService;

        public LabelsInfoPageViewModel(
          INavigationService navigationService,
          ITranslationService translationService,
          ITimeService timeService,
          IConfigService configService,
          IDeviceService deviceService,
          IDialogService dialogService,
          IApiCallManager apiCallManager,
          IBxRepository bxRepository,
          IPrintService printService,
          IDataService dataService,
          IFileService fileService,
          IToastService toastService,
          IErrorReportService errorReportService)
      : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.dialogService = dialogService;
            this.bxRepository = bxRepository;
            this.printService = printService;
            // Default routine. OnNavigatingTo may replace it with the session's routine, which
            // changes the config keys read by ApplyConfig and the screen name used by
            // AddClientUIToPage.
            Routine = "labels";
            Screen = "labelsinfo";
        }

        /// <summary>
        /// A new command object is built on every read of these properties.
        /// </summary>
        public BxCommand GoBackCommand { get { return new BxCommand(timeService, GoBack); } }
        public BxCommand SelectLayoutCommand { get { return new BxCommand(timeService, SelectLayout); } }
        public BxCommand SelectPrinterCommand { get { return new BxCommand(timeService, SelectPrinter); } }

        public DelegateCommand CopiesUnfocusedCommand
        {
            get
            {
                return new DelegateCommand(CopiesUnfocused);
            }
        }

        /// <summary>
        /// Parses Copies when the field loses focus. TryParse leaves 0 on failure, so "3" stores
        /// the int 3 in Line, while "0", "-2", "abc" or "" clear both Line["copies"] and Copies to
        /// an empty string. SetLineColor then runs, which also saves the queue.
        /// </summary>
        private void CopiesUnfocused()
        {
            try
            {
                var copies = 0;
                int.TryParse(Copies, out copies);
                if (copies > 0)
                {
                    Line["copies"] = copies;
                }
                else
                {
                    // The chained assignment sets Copies to "" first and then stores that same
                    // empty string in the line.
                    Line["copies"] = Copies = "";
                }
                SetLineColor(Line);
            }
            catch (Exception ex)
            {

                this.dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Loads label layouts from the repository and turns them into list items using each item's
        /// "id" and "name". It then opens ListViewPage, which sends the chosen index back under
        /// "selectedLayout".
        /// </summary>
        private void SelectLayout()
        {
            try
            {
                Layouts = this.bxRepository.GetItems("Label", 100, true);
                var layoutsAsItemList = Layouts.ToListItemList("id", "name");
                var parameters = new NavigationParameters
                {
                    { "items", layoutsAsItemList },
                    { "returnParameterName", "selectedLayout" },
                    { "listName", "Layouts"}
                };

                // Navigation is started on the main thread. Any exception thrown inside the queued
                // action is not caught by the surrounding catch.
                deviceService.RunOnMainThread(() =>
                {
                    this.navigationService.NavigateAsync("ListViewPage", parameters);
                });
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Same flow as SelectLayout, but for printers. The picker's index comes back under
        /// "selectedPrinter" and is resolved against Printers.
        /// </summary>
        private void SelectPrinter()
        {
            try
            {
                Printers = this.bxRepository.GetItems("Printer", 100, true);
                var printersAsItemList = Printers.ToListItemList("id", "name");
                var parameters = new NavigationParameters
                {
                    { "items", printersAsItemList },
                    { "returnParameterName", "selectedPrinter" },
                    { "listName", "Printere"}
                };

                deviceService.RunOnMainThread(() =>
                {
                    this.navigationService.NavigateAsync("ListViewPage", parameters);
                });
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Hands the full Lines collection to the print service. SetLineColor calls this after each
        /// recolour.
        /// </summary>
        public void UpdatePrintQueueFile()
        {
            printService.SetPrintQueue(Lines);
        }

        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    this.navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Marks a line red ("FF0000") when any of these is set: a copy count above 0, a non-blank
        /// layout, or a non-blank printer; otherwise it is black ("000000"). For example, copies 0,
        /// layout "" and printer "P1" gives "FF0000". A null line returns early, and the queue is
        /// not saved.
        /// </summary>
        public void SetLineColor(ObservableDictionary<string, object> line)
        {
            if (line == null)
            {
                return;
            }
            if (line.Get<int>("copies", true, true) > 0 || !String.IsNullOrWhiteSpace(line.Get("layout", true, true)) || !String.IsNullOrWhiteSpace(line.Get("printer", true, true)))
            {
                line["colorcode"] = "FF0000";
            }
            else
            {
                line["colorcode"] = "000000";
            }
            UpdatePrintQueueFile();
        }

        /// <summary>
        /// Runs on first arrival and again on every return from the picker. Config and translations
        /// are reapplied each time, and then only the first matching branch runs, in this order:
        /// selectedLayout, selectedPrinter, line, selectedComboBoxItem.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Adopts the session's current routine when it is set and differs from this page's
                // routine, ignoring case.
                if (!String.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                AddClientUIToPage(parameters);
                if (parameters.ContainsKey("selectedLayout"))
                {
                    // An index outside Layouts, including -1, throws here; the exception ends in
                    // the alert at the end of this method.
                    var layoutIndex = parameters.GetValue<int>("selectedLayout");
                    var layoutItem = Layouts[layoutIndex];
                    // The chained assignment updates both the displayed Layout and the stored
                    // value in Line to the item's "name".
                    Line["layout"] = Layout = layoutItem.Get("name", true, true);
                    SetLineColor(Line);
                }
                else if (parameters.ContainsKey("selectedPrinter"))
                {
                    var printerIndex = parameters.GetValue<int>("selectedPrinter");
                    var printerItem = Printers[printerIndex];
                    Line["printer"] = Printer = printerItem.Get("name", true, true);
                    SetLineColor(Line);
                }
                else if (parameters.ContainsKey("line"))
                {
                    // Replaces the edited line with the one passed in and copies its fields into
                    // the displayed properties. Lines and PrintObjectValues are only taken when
                    // present.
                    Line = parameters.GetValue<ObservableDictionary<string, object>>("line");
                    DisplayLine(Line);
                    if (parameters.ContainsKey("lines"))
                    {
                        Lines = parameters.GetValue<ObservableCollection<ObservableDictionary<string, object>>>("lines");
                    }

                    if (parameters.ContainsKey("printObjectValues"))
                    {
                        PrintObjectValues = parameters.GetValue<ObservableDictionary<string, object>>("printObjectValues");
                    }
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);

                }
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Adds the client UI only for NavigationMode.New, so returning from the picker does not
        /// add it again. The screen name is "LabelsInfo" for the "labels" routine and is prefixed
        /// otherwise; routine "x" gives "x_LabelsInfo". The change callbacks are hooked here too,
        /// and all errors are swallowed.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    var screenName = "LabelsInfo";
                    if (!Routine.EqualsIgnoreCase("labels"))
                    {
                        screenName = Routine + "_" + screenName;
                    }

                    // The null-conditional call skips the client UI when no AddClientUI handler is
                    // set.
                    this.AddClientUI?.Invoke("PrintObjectValues", "Line", null, screenName, this.InfoHeaderWidth);
                    this.HeadValuesChanged = ClientUIHeadValuesChanged;
                    this.LineValuesChanged = ClientUILineValuesChanged;
                }

            }
            catch { }
        }

        /// <summary>
        /// Callback for head value edits in the client UI. It saves PrintObjectValues through the
        /// print service.
        /// </summary>
        public void ClientUIHeadValuesChanged()
        {
            try
            {
                this.printService.SavePrintObjectValues(this.PrintObjectValues);
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Callback for line value edits in the client UI. It saves the whole Lines queue.
        /// </summary>
        public void ClientUILineValuesChanged()
        {
            try
            {
                this.printService.SetPrintQueue(this.Lines);
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies each field of the line into its bound property as text, so copies is shown as a
        /// string even when Line holds an int.
        /// </summary>
        public void DisplayLine(ObservableDictionary<string, object> line)
        {
            this.Printer = line.Get("printer", true, true);
            this.Layout = line.Get("layout", true, true);
            this.Copies = line.Get("copies", true, true);
            this.Productno = line.Get("productno", true, true);
            this.Productname = line.Get("productname", true, true);
            this.Price = line.Get("price", true, true);
            this.GTIN = line.Get("gtin", true, true);
            this.StockQuantity = line.Get("stockquantity", true, true);
            this.Warehouse = line.Get("warehouse", true, true);
        }

        /// <summary>
        /// Resets all flags to their defaults first, so a setting removed since the last visit does
        /// not leave an old value behind. Only non-blank settings override a default, and only the
        /// exact lowercase "true" means show; "True" or "yes" hide the field.
        /// </summary>
        public override void ApplyConfig()
        {
            SetStandardConfig();
            var value = configService.GetSetting(Routine, "ShowInfoLayout");
            if (!String.IsNullOrWhiteSpace(value))
            {
                this.ShowLayout = (value == "true");
            }
            var value2 = configService.GetSetting(Routine, "ShowInfoPrinter");
            if (!String.IsNullOrWhiteSpace(value2))
            {
                this.ShowPrinter = (value2 == "true");
            }
            var value3 = configService.GetSetting(Routine, "ShowInfoCopies");
            if (!String.IsNullOrWhiteSpace(value3))
            {
                this.ShowCopies = (value3 == "true");
            }
            var value4 = configService.GetSetting(Routine, "ShowInfoProductno");
            if (!String.IsNullOrWhiteSpace(value4))
            {
                this.ShowProductno = (value4 == "true");
            }
            var value5 = configService.GetSetting(Routine, "ShowInfoProductname");
            if (!String.IsNullOrWhiteSpace(value5))
            {
                this.ShowProductname = (value5 == "true");
            }
            var value6 = configService.GetSetting(Routine, "ShowInfoGTIN");
            if (!String.IsNullOrWhiteSpace(value6))
            {
                this.ShowGTIN = (value6 == "true");
            }
            var value7 = configService.GetSetting(Routine, "ShowInfoPrice");
            if (!String.IsNullOrWhiteSpace(value7))
            {
                this.ShowPrice = (value7 == "true");
            }
            var value8 = configService.GetSetting(Routine, "ShowInfoStockQuantity");
            if (!String.IsNullOrWhiteSpace(value8))
            {
                this.ShowStockQuantity = (value8 == "true");
            }
            var value9 = configService.GetSetting(Routine, "ShowInfoWarehouse");
            if (!String.IsNullOrWhiteSpace(value9))
            {
                this.ShowWarehouse = (value9 == "true");
            }
            var value10 = configService.GetSetting(Routine, "ShowInfoBackButton");
            if (!string.IsNullOrWhiteSpace(value10))
            {
                this.ShowBackButton = (value10 == "true");
            }
            double headerWidth;
            // Parsed with the invariant culture and AllowDecimalPoint only. "120.5" gives 120.5,
            // but "-5", "1,000" or " 100" fail and leave the default of 90.
            if (double.TryParse(configService.GetSetting(Routine, "InfoHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out headerWidth))
            {
                this.InfoHeaderWidth = headerWidth;
            }
        }

        private void SetStandardConfig()
        {
            this.ShowLayout = true;
            this.ShowPrinter = true;
            this.ShowCopies = true;
            this.ShowProductno = true;
            this.ShowProductname = true;
            this.ShowPrice = true;
            this.ShowGTIN = true;
            this.ShowStockQuantity = true;
            this.ShowWarehouse = true;
            this.ShowBackButton = true;
            this.InfoHeaderWidth = 90;
        }

        /// <summary>
        /// Builds the header labels from translated texts plus a colon. The back button text has no
        /// colon.
        /// </summary>
        public override void TranslateText()
        {
            this.LayoutHeader = Text("Layout") + ":";
            this.PrinterHeader = Text("Printer") + ":";
            this.CopiesHeader = Text("Copies") + ":";
            this.ProductnoHeader = Text("Productno") + ":";
            this.ProductnameHeader = Text("Descr.") + ":";
            this.GTINHeader = Text("GTIN") + ":";
            this.PriceHeader = Text("Price") + ":";
            this.StockQuantityHeader = Text("In Stock") + ":";
            this.WarehouseHeader = Text("Warehouse") + ":";
            this.BackButtonText = Text("BACK");
        }

        /// <summary>
        /// Marks navigation finished and runs activation, which attaches this page's key and
        /// scanner handlers.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Handles Back and F9 with a 300 ms debounce based on LastKeyDown. A press within 300 ms
        /// of the last accepted one is ignored but still returns true, so it counts as handled.
        /// Other keys, or any exception, return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.Back:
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

                    default:
                        break;
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// The handlers live on shared singletons, so whichever page activated last receives key
        /// presses, scans and barcode back commands. Deactivate sets them to null.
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

        public void OnScanned(ScannerData scannerData)
        {
        }

    }
}
