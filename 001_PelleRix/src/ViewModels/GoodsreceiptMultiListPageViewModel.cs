/*
 * Shows a list of goods-receipt orders handed over by the previous page and sends the chosen row
 * back to it. On arrival, OnNavigatingTo picks the routine from the session, applies column widths
 * from config for that routine, translates the headers, and copies the items and the return,
 * search and scan parameters. A row is chosen by tapping it, or by moving with the up and down
 * keys and pressing Enter. Either way SelectOrder navigates back with the row under a configurable
 * key, along with the search and scan values it received. Activate and Deactivate set and clear
 * this page's key, scanner and barcode back handlers on shared singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels {
    public class GoodsreceiptMultiListPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation {

        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;
        /// <summary>
        /// Key under which SelectOrder returns the selected row; null, empty or whitespace falls
        /// back to "addSelectedOrder".
        /// </summary>
        public string ReturnParameterName { get; set; }
        /// <summary>
        /// SearchData and Scanned are only passed through: they are copied from the incoming
        /// parameters and added to the return parameters only when set.
        /// </summary>
        public ScannerData SearchData { get; set; }
        public bool? Scanned { get; set; }


        #region "New code for ListPageView XML"

        /// <summary>
        /// Each row is a dictionary converted from the incoming "items" parameter. The field stays
        /// null when that parameter is absent, and then the key navigation in KeyDown throws into
        /// its catch and returns false.
        /// </summary>
        private List<ObservableDictionary<string, object>> _items;
        public List<ObservableDictionary<string, object>> Items {
            get { return _items; }
            set {
                SetProperty(ref _items, value);
            }
        }

        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem {
            get { return _selectedItem; }
            set {
                SetProperty(ref _selectedItem, value);
            }
        }


        /// <summary>
        /// The initial widths match what SetDefaultConfig restores: order id 0, order number 25,
        /// supplier 75, reference 0.
        /// </summary>
        private GridLength _orderIdColumnWidth = 0d.GetGridLength();
        public GridLength OrderIdColumnWidth {
            get { return _orderIdColumnWidth; }
            set {
                SetProperty(ref _orderIdColumnWidth, value);
            }
        }
        private string _orderIdColumnHeader;
        public string OrderIdColumnHeader {
            get { return _orderIdColumnHeader; }
            set {
                this.SetProperty(ref _orderIdColumnHeader, value);
            }
        }
        private string _ordernoColumnHeader = "";
        public string OrdernoColumnHeader {
            get { return _ordernoColumnHeader; }
            set {
                this.SetProperty(ref _ordernoColumnHeader, value);
            }
        }
        private GridLength _ordernoColumnWidth = 25d.GetGridLength();
        public GridLength OrdernoColumnWidth {
            get { return _ordernoColumnWidth; }
            set {
                SetProperty(ref _ordernoColumnWidth, value);
            }
        }
        private string _suppliernameColumnHeader;
        public string SuppliernameColumnHeader {
            get { return _suppliernameColumnHeader; }
            set {
                this.SetProperty(ref _suppliernameColumnHeader, value);
            }
        }
        private GridLength _suppliernameColumnWidth = 75d.GetGridLength();
        public GridLength SuppliernameColumnWidth {
            get { return _suppliernameColumnWidth; }
            set {
                SetProperty(ref _suppliernameColumnWidth, value);
            }
        }
        private GridLength _referenceColumnWidth = 0d.GetGridLength();
        public GridLength ReferenceColumnWidth {
            get { return _referenceColumnWidth; }
            set {
                SetProperty(ref _referenceColumnWidth, value);
            }
        }
        private string _referenceColumnHeader;
        public string ReferenceColumnHeader {
            get { return _referenceColumnHeader; }
            set {
                this.SetProperty(ref _referenceColumnHeader, value);
            }
        }

        private string _backButtonText;
        public string BackButtonText {
            get { return _backButtonText; }
            set {
                SetProperty(ref _backButtonText, value);
            }
        }




        #endregion

        public GoodsreceiptMultiListPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDialogService dialogService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IDataService dataService,
            IFileService fileService,
            IToastService toastService,
            IErrorReportService errorReportService) :
            base(navigationService,apiCallManager,bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService,errorReportService) {

            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.dialogService = dialogService;
            this.deviceService = deviceService;

            // ApplyConfig reads its settings by Routine, and OnNavigatingTo may replace this
            // default with the session's routine.
            Routine = "receivelist";
            Screen = "goodsreceiptmenu";
        }


        /// <summary>
        /// Both command properties build a new command object on every read.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

        #region "Base methods"
        public void GoBack() {
            try {
                deviceService.RunOnMainThread(() => {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex) {

                // The error text is translated, and a sound plays unless the system/sounds setting
                // is exactly "false".
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");

            }
        }

        private void ItemTapped(ObservableDictionary<string, object> item) {
            try {

                // Assigning only on change avoids a redundant property update. Selection then
                // follows at once, so a single tap navigates back.
                if (item != SelectedItem) {
                    SelectedItem = item;
                }
                if (SelectedItem != null) {
                    SelectOrder();
                }
            }
            catch (Exception ex) {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void SelectOrder() {

            // For example, with ReturnParameterName "orderForPick" the previous page receives the
            // row under "orderForPick"; with it null the key is "addSelectedOrder".
            var returnName = string.IsNullOrWhiteSpace(ReturnParameterName) ? "addSelectedOrder" : ReturnParameterName;
            NavigationParameters parameters = new NavigationParameters { { returnName, SelectedItem } };

            // The search data and scan flag are echoed back, so the previous page can carry on
            // with the scan that led here.
            if(SearchData != null) {parameters.Add("searchData", SearchData);}
            if(Scanned.HasValue) {parameters.Add("scanned", Scanned);}

            this.deviceService.RunOnMainThread(() => {
                navigationService.GoBackAsync(parameters);
            });
        }

        public void OnNavigatingTo(NavigationParameters parameters) {

            try {
                // The session routine wins only when it is non-blank and differs from the current
                // one ignoring case, so a blank session value keeps "receivelist".
                if(!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine)) {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                // The config has to be applied after the routine is settled, because the width
                // settings are looked up under Routine.
                ApplyConfig();

                TranslateText();

                if(parameters.ContainsKey("items")) {
                    // The items must arrive as a List of IDictionary; any other type makes
                    // GetValue fail, and the catch below shows an alert.
                    var items = parameters.GetValue<List<IDictionary<string, object>>>("items");
                    this.Items = items.Select(i => i.ToObservable()).ToList();
                }

                if(parameters.ContainsKey("returnParameterName")) {
                    ReturnParameterName = parameters.GetValue<string>("returnParameterName");
                }

                if (parameters.ContainsKey("searchData")) {
                    SearchData = parameters.GetValue<ScannerData>("searchData");
                }
                if (parameters.ContainsKey("scanned")) {
                    // The flag is read as a plain bool and stored in the nullable property, so
                    // HasValue in SelectOrder becomes true.
                    Scanned = parameters.GetValue<bool>("scanned");
                }

                // The default routine "receivelist" maps to "GoodsreceiptMenu"; any other routine,
                // for example "returns", maps to "returns_GoodsreceiptMenu".
                var menuName = Routine.EqualsIgnoreCase("receivelist") ? "GoodsreceiptMenu" : Routine + "_GoodsreceiptMenu";

                this.AddClientUI?.Invoke(null, null, null, menuName, null);

            }
            catch(Exception ex) {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public override void ApplyConfig() {

            // Defaults are restored first, so a width missing for this routine does not keep a
            // value set under an earlier routine.
            SetDefaultConfig();
            double colWidth;

            // Parsing uses the invariant culture and allows only a decimal point. "30.5" is
            // applied, while "30,5", "-5", " 30" or a missing setting fail and leave the default
            // in place.
            if (double.TryParse(configService.GetSetting(Routine,"OrderIdColumnWidth"),System.Globalization.NumberStyles.AllowDecimalPoint,System.Globalization.CultureInfo.InvariantCulture,out colWidth)) {
                OrderIdColumnWidth = colWidth.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine,"OrdernoColumnWidth"),System.Globalization.NumberStyles.AllowDecimalPoint,System.Globalization.CultureInfo.InvariantCulture,out colWidth)) {
                OrdernoColumnWidth = colWidth.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine,"SuppliernameColumnWidth"),System.Globalization.NumberStyles.AllowDecimalPoint,System.Globalization.CultureInfo.InvariantCulture,out colWidth)) {
                SuppliernameColumnWidth = colWidth.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine,"ReferenceColumnWidth"),System.Globalization.NumberStyles.AllowDecimalPoint,System.Globalization.CultureInfo.InvariantCulture,out colWidth)) {
                ReferenceColumnWidth = colWidth.GetGridLength();
            }
        }

        private void SetDefaultConfig() {
            OrderIdColumnWidth = 0d.GetGridLength();
            OrdernoColumnWidth = 25d.GetGridLength();
            SuppliernameColumnWidth = 75d.GetGridLength();
            ReferenceColumnWidth = 0d.GetGridLength();
        }

        public override void TranslateText() {
            OrderIdColumnHeader = Text("Orderid");
            OrdernoColumnHeader = Text("Orderno");
            SuppliernameColumnHeader = Text("Supplier");
            ReferenceColumnHeader = Text("Reference");
            BackButtonText = Text("BACK");
        }

        public override void OnNavigatedTo(NavigationParameters parameters) {
            base.OnNavigatedTo(parameters);

            try {
                // With a hardware keyboard the first row is preselected, so Enter works without a
                // tap. Any failure here is ignored.
                if(CurrentSession.Instance.HardwareKeyboard && Items != null && Items.Any()) {
                    this.SelectedItem = this.Items.First();
                }
            }
            catch { }
            // These two steps run whether or not preselection succeeded.
            IsNavigating = false;
            RunActivation(true);
        }

        #endregion

        #region "Scanning / Key down"

        /// <summary>
        /// Returns true when the key was handled and false for other keys or when an exception was
        /// caught.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode) {

            try {

                var index = 0;


                switch (keyCode) {
                    case KeyCode.DpadUp:
                        // IndexOf gives -1 when nothing is selected. Up then does nothing, since
                        // the index is not above 0.
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0) {
                            // The selection is changed on the main thread using the index captured
                            // here; an out-of-range index is swallowed there.
                            deviceService.RunOnMainThread(() => {
                                try {
                                    SelectedItem = Items[index - 1];
                                }
                                catch { }
                            });
                        }

                        return true;

                    case KeyCode.DpadDown:
                        // With nothing selected the index is -1, so Down selects Items[0]. With 3
                        // rows and the last one selected (index 2), 3 > 3 fails and the selection
                        // stays.
                        index = Items.IndexOf(SelectedItem);

                        if (Items.Count > index + 1) {
                            deviceService.RunOnMainThread(() => {
                                try {
                                    SelectedItem = Items[index + 1];

                                }
                                catch { }
                            });
                        }

                        return true;

                    case KeyCode.Enter:

                        // Enter, F9 and Back share one 300 ms debounce through LastKeyDown, and
                        // the timestamp is updated only when the action runs. For example, Enter
                        // at 0 ms followed by Back at 200 ms ignores the Back; the key is still
                        // reported as handled.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) {
                            // Unlike ItemTapped, this does not check for a selection, so with
                            // nothing selected the previous page receives null under the return
                            // key.
                            SelectOrder();
                            LastKeyDown = DateTime.Now;
                        }

                        return true;

                    case KeyCode.F9:

                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }

                        return true;

                    case KeyCode.Back:

                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) {
                            GoBack();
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

        #endregion

        #region "Activation/Deactivation"

        public override void Activate() {
            try {
                // The handlers live on shared singletons, so each assignment replaces whatever
                // handler was set before.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            } catch { }
        }
        public override void Deactivate() {
            try {
                // Clears the same three handlers that Activate set, so this page's methods are no
                // longer referenced there.
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// Scanned data is ignored on this page.
        /// </summary>
        public void OnScanned(ScannerData scannerData) { }
    }
}
