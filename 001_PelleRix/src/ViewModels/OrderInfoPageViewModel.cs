using PelleRix.Exceptions;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Header screen of a sales order: customer (found or new), project and task, division,
    /// seller, references and delivery. Every change is written to the order's draft file, and
    /// abort deletes that draft. Continue opens the order lines.
    /// </summary>
    public class OrderInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly ICustomerSearchService customerSearchService;
        private readonly IDeviceService deviceService;
        private readonly IFileService fileService;
        private readonly IBxOrderCounter bxOrderCounter;
        private readonly IErrorReportService errorReportService;

        public List<IDictionary<string, object>> CustomerSearchItems { get; set; }

        private ObservableDictionary<string, object> _order = new ObservableDictionary<string, object>();
        public ObservableDictionary<string, object> Order { get { return _order; } set { SetProperty(ref _order, value); } }

        private double _headHeaderWidth = 80;
        public double HeadHeaderWidth { get { return _headHeaderWidth; } set { SetProperty(ref _headHeaderWidth, value); } }

        private string _searchText = "";
        public string SearchText { get { return _searchText; } set { SetProperty(ref _searchText, value); } }
        private string _searchPlaceholder;
        public string SearchPlaceholder { get { return _searchPlaceholder; } set { SetProperty(ref _searchPlaceholder, value); } }
        private bool _showSearch = true;
        public bool ShowSearch { get { return _showSearch; } set { SetProperty(ref _showSearch, value); } }
        private bool _searchFocused;
        public bool SearchFocused { get { return _searchFocused; } set { SetProperty(ref _searchFocused, value); } }
        public string CustomerSearchMethod { get; set; }

        private string _customernameHeader;
        public string CustomernameHeader { get { return _customernameHeader; } set { SetProperty(ref _customernameHeader, value); } }
        private string _customername = "";
        public string Customername { get { return _customername; } set { SetProperty(ref _customername, value); } }
        private bool _showCustomername = true;
        public bool ShowCustomername { get { return _showCustomername; } set { SetProperty(ref _showCustomername, value); } }

        private string _customernoHeader;
        public string CustomernoHeader { get { return _customernoHeader; } set { SetProperty(ref _customernoHeader, value); } }
        private string _customerno = "";
        public string Customerno { get { return _customerno; } set { SetProperty(ref _customerno, value); } }
        private bool _showCustomerno = true;
        public bool ShowCustomerno { get { return _showCustomerno; } set { SetProperty(ref _showCustomerno, value); } }

        private string _ordernoHeader;
        public string OrdernoHeader { get { return _ordernoHeader; } set { SetProperty(ref _ordernoHeader, value); } }
        private string _orderno = "";
        public string Orderno { get { return _orderno; } set { SetProperty(ref _orderno, value); } }
        private bool _showInfoOrderno;
        public bool ShowInfoOrderno { get { return _showInfoOrderno; } set { SetProperty(ref _showInfoOrderno, value); } }

        private string _projectHeader;
        public string ProjectHeader { get { return _projectHeader; } set { SetProperty(ref _projectHeader, value); } }
        private string _project = "";
        public string Project { get { return _project; } set { SetProperty(ref _project, value); } }
        private bool _showProject = true;
        public bool ShowProject { get { return _showProject; } set { SetProperty(ref _showProject, value); } }

        private string _projectTaskHeader;
        public string ProjectTaskHeader { get { return _projectTaskHeader; } set { SetProperty(ref _projectTaskHeader, value); } }
        private string _projectTask = "";
        public string ProjectTask { get { return _projectTask; } set { SetProperty(ref _projectTask, value); } }
        private bool _showProjectTask = true;
        public bool ShowProjectTask { get { return _showProjectTask; } set { SetProperty(ref _showProjectTask, value); } }

        private string _divisionHeader;
        public string DivisionHeader { get { return _divisionHeader; } set { SetProperty(ref _divisionHeader, value); } }
        private string _division = "";
        public string Division { get { return _division; } set { SetProperty(ref _division, value); } }
        private bool _showDivision = true;
        public bool ShowDivision { get { return _showDivision; } set { SetProperty(ref _showDivision, value); } }

        private string _sellerHeader;
        public string SellerHeader { get { return _sellerHeader; } set { SetProperty(ref _sellerHeader, value); } }
        private string _seller = "";
        public string Seller { get { return _seller; } set { SetProperty(ref _seller, value); } }
        private bool _showSeller = true;
        public bool ShowSeller { get { return _showSeller; } set { SetProperty(ref _showSeller, value); } }

        private string _yourRefHeader;
        public string YourRefHeader { get { return _yourRefHeader; } set { SetProperty(ref _yourRefHeader, value); } }
        private string _yourRef = "";
        public string YourRef { get { return _yourRef; } set { SetProperty(ref _yourRef, value); } }
        private bool _showYourRef = true;
        public bool ShowYourRef { get { return _showYourRef; } set { SetProperty(ref _showYourRef, value); } }

        private string _delAddressHeader;
        public string DelAddressHeader { get { return _delAddressHeader; } set { SetProperty(ref _delAddressHeader, value); } }
        private string _delAddress = "";
        public string DelAddress { get { return _delAddress; } set { SetProperty(ref _delAddress, value); } }
        private bool _showDelAddress = true;
        public bool ShowDelAddress { get { return _showDelAddress; } set { SetProperty(ref _showDelAddress, value); } }

        private string _delDateHeader;
        public string DelDateHeader { get { return _delDateHeader; } set { SetProperty(ref _delDateHeader, value); } }
        private DateTime _delDate = DateTime.Now;
        public DateTime DelDate { get { return _delDate; } set { SetProperty(ref _delDate, value); } }
        private bool _showDelDate = true;
        public bool ShowDelDate { get { return _showDelDate; } set { SetProperty(ref _showDelDate, value); } }

        private string _headCommentHeader;
        public string HeadCommentHeader { get { return _headCommentHeader; } set { SetProperty(ref _headCommentHeader, value); } }
        private string _headComment = "";
        public string HeadComment { get { return _headComment; } set { SetProperty(ref _headComment, value); } }
        private bool _showHeadComment = true;
        public bool ShowHeadComment { get { return _showHeadComment; } set { SetProperty(ref _showHeadComment, value); } }

        private string _backButtonText;
        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
        private bool _showBackButton = true;
        public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }
        private string _newCustomerButtonText;
        public string NewCustomerButtonText { get { return _newCustomerButtonText; } set { SetProperty(ref _newCustomerButtonText, value); } }
        private bool _showNewCustomerButton = true;
        public bool ShowNewCustomerButton { get { return _showNewCustomerButton; } set { SetProperty(ref _showNewCustomerButton, value); } }
        private string _continueButtonText;
        public string ContinueButtonText { get { return _continueButtonText; } set { SetProperty(ref _continueButtonText, value); } }
        private bool _showContinueButton = true;
        public bool ShowContinueButton { get { return _showContinueButton; } set { SetProperty(ref _showContinueButton, value); } }
        private string _sendButtonText;
        public string SendButtonText { get { return _sendButtonText; } set { SetProperty(ref _sendButtonText, value); } }
        private bool _showSendButton;
        /// <summary>
        /// Send replaces continue: the order page then sends the order on arrival.
        /// </summary>
        public bool ShowSendButton { get { return _showSendButton; } set { SetProperty(ref _showSendButton, value); ShowContinueButton = !value; } }

        public OrderInfoPageViewModel(
            INavigationService navigationService,
            ITranslationService translationService,
            ITimeService timeService,
            IDialogService dialogService,
            IConfigService configService,
            ICustomerSearchService customerSearchService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IFileService fileService,
            IBxOrderCounter bxOrderCounter,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService)
            : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.customerSearchService = customerSearchService;
            this.deviceService = deviceService;
            this.fileService = fileService;
            this.bxOrderCounter = bxOrderCounter;
            this.errorReportService = errorReportService;

            // Routine starts as the sales order and is replaced in OnNavigatingTo by the session's
            // current routine when that differs.
            Routine = "salesorder";
            Screen = "orderinfo";
        }

        public BxCommand SearchCommand => new BxCommand(timeService, () => RunSearch(SearchText));
        /// <summary>
        /// The customer page receives the created customer already on the order, or an empty one.
        /// </summary>
        public BxCommand NewCustomerCommand => new BxCommand(timeService, () => Navigate("CustomerPage", new NavigationParameters { { "customer", Order.Get<ObservableDictionary<string, object>>("customer") ?? new ObservableDictionary<string, object>() } }));
        public BxCommand SelectProjectCommand => new BxCommand(timeService, () => Navigate("ProjectListPage", new NavigationParameters { { "customerno", Order.Get("customerno") }, { "customername", Order.Get("customername") } }));
        public BxCommand SelectProjectTaskCommand => new BxCommand(timeService, SelectProjectTask);
        public BxCommand SelectDivisionCommand => new BxCommand(timeService, () => Navigate("DivisionListPage", new NavigationParameters()));
        /// <summary>
        /// The picker answers under "selectedSeller", which OnNavigatingTo stores as employee and
        /// employeename.
        /// </summary>
        public BxCommand SelectSellerCommand => new BxCommand(timeService, () => Navigate("UserSettingsPage", new NavigationParameters { { "returnParameterName", "selectedSeller" } }));
        public Prism.Commands.DelegateCommand YourRefUnfocusedCommand => new Prism.Commands.DelegateCommand(() => SetOrderValue("yourref", YourRef));
        public Prism.Commands.DelegateCommand DelAddressUnfocusedCommand => new Prism.Commands.DelegateCommand(() => SetOrderValue("deladdress", DelAddress));
        public Prism.Commands.DelegateCommand HeadCommentUnfocusedCommand => new Prism.Commands.DelegateCommand(() => SetOrderValue("comment", HeadComment));
        // Unfocus is ignored while IsNavigating is set, so showing a resumed order does not save it.
        public Prism.Commands.DelegateCommand DelDateUnfocusedCommand => new Prism.Commands.DelegateCommand(() => { if (!IsNavigating) SetOrderValue("deldate", DelDate); });
        public BxCommand GoBackCommand => new BxCommand(timeService, RunGoBack);
        public BxCommand ContinueCommand => new BxCommand(timeService, () => RunContinue());
        public BxCommand SendCommand => new BxCommand(timeService, () => RunContinue(true));

        public void SetOrderValue(string key, object value)
        {
            try
            {
                // Order is updated before the write, so after a failed write the page and Order
                // hold the new value while the draft file does not.
                Order[key] = value;
                UpdateOrderFile();
            }
            catch (Exception e)
            {
                // Sounds play unless the setting is exactly "false", so a missing setting plays
                // them.
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void UpdateOrderFile() => WriteOrderFile(Order, OrderFolder);

        /// <summary>
        /// The draft folder is the one OrderMenuPage lists: "SalesOrders" for the sales order
        /// routine, the routine name with an "s" for any other.
        /// </summary>
        private string OrderFolder => Routine.EqualsIgnoreCase("salesorder") ? "SalesOrders" : Routine + "s";

        private void Navigate(string page, NavigationParameters parameters)
        {
            // Navigation is posted to the main thread so this can be called from any thread,
            // including after awaited searches.
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync(page, parameters));
        }

        private void SelectProjectTask()
        {
            // A task is picked within a project, so the project must be set first. The alert stops
            // the navigation.
            if (string.IsNullOrWhiteSpace(Order.Get("project")))
            {
                dialogService.DisplayAlert(Text("Error"), Text("Select project first"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }
            Navigate("ProjectTaskListPage", new NavigationParameters { { "project", Order.Get("project") }, { "projectName", Order.Get("projectname") } });
        }

        /// <summary>
        /// IsBusy is set here and cleared in CustomerSearch's finally block.
        /// </summary>
        async void RunSearch(string searchText)
        {
            // CustomerSearch catches its own exceptions, so none escape this async void method.
            IsBusy = true;
            await CustomerSearch(searchText);
        }

        public async Task CustomerSearch(string searchText, bool actOnSingleMatchOnly = false)
        {
            try
            {
                // Whitespace and case in the setting are ignored; unknown values search offline only.
                switch ((CustomerSearchMethod ?? "").RemoveWhitespace().ToLower())
                {
                    case "onlinefirst":
                        // The other source is tried only when the first one returns an empty list.
                        CustomerSearchItems = await customerSearchService.Search(searchText, true, 100, false);
                        if (CustomerSearchItems.Count == 0)
                            CustomerSearchItems = await customerSearchService.Search(searchText, false, 100);
                        break;
                    case "offlinefirst":
                        CustomerSearchItems = await customerSearchService.Search(searchText, false, 100, false);
                        if (CustomerSearchItems.Count == 0)
                            CustomerSearchItems = await customerSearchService.Search(searchText, true, 100);
                        break;
                    case "onlineonly":
                        CustomerSearchItems = await customerSearchService.Search(searchText, true, 100);
                        break;
                    default:
                        CustomerSearchItems = await customerSearchService.Search(searchText, false, 100);
                        break;
                }

                // With actOnSingleMatchOnly (the default customer of a new order) only a unique
                // match is applied, silently.
                if (CustomerSearchItems == null || CustomerSearchItems.Count == 0)
                {
                    // With actOnSingleMatchOnly neither the alert nor the list page appears. A
                    // default customer that matches no one, or several customers, leaves the order
                    // without a customer.
                    if (!actOnSingleMatchOnly)
                    {
                        deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("No customer found for search: ") + searchText + ".", Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                        // Focus returns to the search field so the text can be corrected.
                        SearchFocused = true;
                    }
                }
                else if (CustomerSearchItems.Count == 1)
                {
                    await DisplayCustomer(CustomerSearchItems[0]);
                }
                else if (!actOnSingleMatchOnly)
                {
                    List<ListItem> listItems = CustomerSearchItems.ToListItemList("customerno", "customername");
                    // "selectedCustomer" is the key OnNavigatingTo looks for when this list
                    // returns.
                    Navigate("ItemListPage", new NavigationParameters { { "items", listItems }, { "returnParameterName", "selectedCustomer" }, { "header1", Text("Custno") }, { "header2", Text("Name") } });
                }
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Project, task and references belong to the previous customer, so they go with it.
        /// </summary>
        public void ClearCustomerDependentInfo()
        {
            SearchText = "";
            // "customer" is removed too, so a customer created earlier is not sent along with one
            // found later.
            foreach (var key in new[] { "customerno", "customername", "customer", "project", "projectname", "projecttask", "projecttaskname", "yourref", "deladdress" })
                Order.Remove(key);
            Customerno = Customername = Project = ProjectTask = YourRef = DelAddress = "";
        }

        /// <summary>
        /// The customer's fields are copied onto the order in lower case; a null value removes the
        /// key. A credit-blocked customer is shown its dialog and not taken.
        /// </summary>
        public async Task DisplayCustomer(IDictionary<string, object> customer)
        {
            // A true result ends here, before anything on the order changes.
            if (await DisplayCustomerDialog(customer))
                return;

            // Clearing first keeps the old customer's project, references and delivery address off
            // the order when the new record lacks those keys.
            ClearCustomerDependentInfo();
            foreach (KeyValuePair<string, object> item in customer)
            {
                // Keys are lower-cased to match the order's keys, so a field "DelAddress" becomes
                // "deladdress". Of two keys that differ only in case, the later one wins.
                string key = item.Key.ToLower();
                if (item.Value == null)
                    Order.Remove(key);
                else
                    Order[key] = item.Value;
            }
            DisplayOrderInfo(Order);
            UpdateOrderFile();
        }

        /// <summary>
        /// A customer made on CustomerPage has no number until the backend gives it one; it goes
        /// with the order under "customer", and the order menu fetches it back after sending.
        /// </summary>
        public void CustomerCreated(ObservableDictionary<string, object> customer)
        {
            ClearCustomerDependentInfo();
            Order["customer"] = customer;
            // An empty string instead of null keeps "customerno" on the order for a customer that
            // has no number yet.
            Order["customerno"] = customer.Get("customerno") ?? "";
            Order["customername"] = customer.Get("customername");
            // Without a delivery address, the customer's address is used.
            Order["deladdress"] = customer.Get("deladdress") ?? customer.Get("address");
            DisplayOrderInfo(Order);
            UpdateOrderFile();
        }

        public void RunGoBack()
        {
            IsBusy = true;
            // Deletion runs on a worker thread, so GoBack sends navigation, alerts and IsBusy back
            // to the main thread.
            Task.Run(() => GoBack());
        }

        /// <summary>
        /// Abort deletes this order's draft file if one was written, then leaves the page.
        /// </summary>
        public void GoBack()
        {
            try
            {
                // The ContainsKey check keeps an order without a filename from deleting anything,
                // whatever this path then reads.
                string path = OrderFolder + "/" + Order.Get("filename");
                if (Order.ContainsKey("filename") && fileService.FileExists(path))
                    fileService.DeleteFile(path);

                deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        async void RunContinue(bool send = false)
        {
            IsBusy = true;
            // Continue runs on a worker thread, so everything in it that touches the UI goes
            // through RunOnMainThread.
            await Task.Run(() => Continue(send));
        }

        public void Continue(bool send = false)
        {
            try
            {
                // The employee is filled in only when missing and employees are enabled, so a
                // seller already chosen is kept.
                if (string.IsNullOrWhiteSpace(Order.Get("employee")) && configService.GetSetting("employees", "enabled") == "true")
                    Order.SetEmployeeOnOrder(Routine);
                // This applies only when no date is stored yet, for instance when the delivery
                // date field never lost focus. The date on screen is then used.
                if (!Order.ContainsKey("deldate"))
                    Order["deldate"] = DelDate;

                // Saved before navigating, so the draft on disk holds what the order page receives.
                UpdateOrderFile();

                NavigationParameters parameters = new NavigationParameters { { "order", Order } };
                if (send)
                    parameters.Add("SendOrder", "");

                // An absolute URI resets the stack, so this page is not kept behind the order page.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PelleRix:///OrderPage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Returns from pickers come first; only the first matching key is handled. The list pages
        /// hand back the chosen row (null when left without a choice), ItemListPage an index into
        /// CustomerSearchItems.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (parameters.ContainsKey("selectedCustomer"))
                {
                    // The index points into CustomerSearchItems as it was when ItemListPage
                    // opened, so that list must not be replaced before this return. An index of 2
                    // means the third search result.
                    await DisplayCustomer(CustomerSearchItems[parameters.GetValue<int>("selectedCustomer")]);
                }
                else if (parameters.ContainsKey("createdCustomer"))
                {
                    CustomerCreated(parameters.GetValue<ObservableDictionary<string, object>>("createdCustomer"));
                }
                else if (parameters.ContainsKey("selectedProject"))
                {
                    var project = parameters.GetValue<ObservableDictionary<string, object>>("selectedProject");
                    if (project != null)
                        SetSelection(project, "project", "projectname", "projecttask", "projecttaskname");
                }
                else if (parameters.ContainsKey("selectedProjectTask"))
                {
                    var projectTask = parameters.GetValue<ObservableDictionary<string, object>>("selectedProjectTask");
                    if (projectTask != null)
                        SetSelection(projectTask, "projecttask", "projecttaskname");
                }
                else if (parameters.ContainsKey("selectedDivision"))
                {
                    var division = parameters.GetValue<ObservableDictionary<string, object>>("selectedDivision");
                    if (division != null)
                        SetSelection(division, "division", "divisionname");
                }
                else if (parameters.ContainsKey("selectedSeller"))
                {
                    var seller = parameters.GetValue<ObservableDictionary<string, object>>("selectedSeller");
                    if (seller != null)
                        SetSelection(seller, "employee", "employeename");
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
                else if (parameters.ContainsKey("createOrder") || parameters.ContainsKey("order"))
                {
                    // Config keys, the draft folder and the client UI screen all depend on Routine.
                    if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                        Routine = CurrentSession.Instance.CurrentRoutine;

                    // Settings are applied after Routine is settled and before the order is shown,
                    // because field visibility and the search method come from the routine's
                    // settings.
                    ApplyConfig();
                    TranslateText();

                    if (parameters.ContainsKey("createOrder"))
                        await CreateOrder();
                    else
                    {
                        Order = parameters.GetValue<IDictionary<string, object>>("order").ToObservable();
                        DisplayOrderInfo(Order);
                        // An order passed in is not aborted from here: that would delete its draft.
                        ShowBackButton = false;
                        // This runs after ApplyConfig and, through the ShowSendButton setter,
                        // overrides the configured continue button. With "checkout", continue is
                        // hidden and send is shown. Without it, continue is shown even when the
                        // routine has it switched off.
                        ShowSendButton = parameters.ContainsKey("checkout");
                    }

                    // Limited to a new navigation, so coming back to the page with an order does
                    // not add the client UI fields and the handler a second time.
                    if (parameters.GetNavigationMode() == NavigationMode.New)
                    {
                        // Example: routine "salesorder" in any case gives screen "OrderInfo", and
                        // routine "returnorder" gives "returnorder_OrderInfo".
                        string screen = Routine.EqualsIgnoreCase("salesOrder") ? "OrderInfo" : Routine + "_OrderInfo";
                        AddClientUI?.Invoke("Order", null, null, screen, HeadHeaderWidth);
                        // Edits made in client UI fields are saved to the draft at once.
                        HeadValuesChanged = UpdateOrderFile;
                    }
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Copies the chosen row's code and name onto the order under the same keys and clears the
        /// values that depend on them (a new project's task).
        /// </summary>
        private void SetSelection(IDictionary<string, object> item, string key, string nameKey, params string[] dependentKeys)
        {
            Order[key] = item.Get(key, true);
            Order[nameKey] = item.Get(nameKey, true);
            foreach (var dependentKey in dependentKeys)
                Order.Remove(dependentKey);
            DisplayOrderInfo(Order);
            UpdateOrderFile();
        }

        public async Task CreateOrder()
        {
            var time = timeService.GetCurrentTime();
            // Both timestamps take the same instant. Orderno stays "0" unless BxOrderno is enabled
            // below.
            Order = new ObservableDictionary<string, object> { { "id", Guid.NewGuid().ToString() }, { "date", time }, { "orderno", "0" }, { "new", true }, { "bxstartedtime", time } };

            if (configService.GetSetting("employees", "enabled") == "true")
                Order.SetEmployeeOnOrder(Routine);

            // The delivery date starts as the creation time, both on the order and on screen.
            Order["deldate"] = DelDate = time;
            string orderType = configService.GetSetting(Routine, "DefaultOrderType", true);
            // A blank setting falls back to "normal", and likewise a blank status falls back to
            // "new".
            Order["ordertype"] = string.IsNullOrWhiteSpace(orderType) ? "normal" : orderType;
            string orderStatus = configService.GetSetting(Routine, "DefaultOrderStatus", true);
            Order["orderstatus"] = string.IsNullOrWhiteSpace(orderStatus) ? "new" : orderStatus;

            if (configService.GetSetting(Routine, "BxOrderno") == "true")
                Order["orderno"] = bxOrderCounter.GetOrderno();

            // The draft is written before the default customer search, so it exists even if that
            // search finds nothing.
            DisplayOrderInfo(Order);
            UpdateOrderFile();

            string defaultCustomer = configService.GetSetting(Routine, "DefaultCustomer");
            if (!string.IsNullOrWhiteSpace(defaultCustomer))
            {
                // CustomerSearch clears IsBusy in its finally block, so it is set here for the
                // length of the search.
                IsBusy = true;
                await CustomerSearch(defaultCustomer, true);
            }
        }

        public void DisplayOrderInfo(IDictionary<string, object> order)
        {
            Customername = order.Get("customername");
            Customerno = order.Get("customerno");
            Orderno = order.Get("orderno");
            Project = GetProductInfo(order.Get("project"), order.Get("projectname"));
            ProjectTask = GetProductInfo(order.Get("projecttask"), order.Get("projecttaskname"));
            Division = GetProductInfo(order.Get("division"), order.Get("divisionname"));
            // The seller shown is the order's employeename, which the seller picker sets.
            Seller = order.Get("employeename");
            YourRef = order.Get("yourref");
            DelAddress = order.Get("deladdress");
            HeadComment = order.Get("comment");
            // An order without a delivery date keeps the date already on screen.
            DelDate = order.Get<DateTime?>("deldate") ?? DelDate;
        }

        public override void TranslateText()
        {
            SearchPlaceholder = Text("Search...");
            CustomernameHeader = Text("Customer") + ":";
            CustomernoHeader = Text("Custno") + ":";
            OrdernoHeader = Text("Orderno") + ":";
            ProjectHeader = Text("Project") + ":";
            ProjectTaskHeader = Text("Task") + ":";
            DivisionHeader = Text("Division") + ":";
            SellerHeader = Text("Seller") + ":";
            YourRefHeader = Text("Your Ref") + ":";
            DelAddressHeader = Text("Del Addr") + ":";
            DelDateHeader = Text("Del Date") + ":";
            HeadCommentHeader = Text("Comment") + ":";
            BackButtonText = Text("ABORT");
            NewCustomerButtonText = Text("NEW");
            ContinueButtonText = Text("CONTINUE");
            SendButtonText = Text("SEND");
        }

        /// <summary>
        /// Defaults first, so a routine without a setting keeps no value from an earlier one. A
        /// blank setting keeps the default; only "true" turns a field on.
        /// </summary>
        public override void ApplyConfig()
        {
            ShowSearch = GetShowSetting("ShowSearch", true);
            ShowCustomername = GetShowSetting("ShowCustomername", true);
            ShowCustomerno = GetShowSetting("ShowCustomerno", true);
            ShowInfoOrderno = GetShowSetting("ShowInfoOrderno", false);
            ShowProject = GetShowSetting("ShowProject", true);
            ShowProjectTask = GetShowSetting("ShowProjectTask", true);
            ShowDivision = GetShowSetting("ShowDivision", true);
            ShowSeller = GetShowSetting("ShowSeller", true);
            ShowYourRef = GetShowSetting("ShowYourRef", true);
            ShowDelAddress = GetShowSetting("ShowDelAddress", true);
            ShowDelDate = GetShowSetting("ShowDelDate", true);
            ShowHeadComment = GetShowSetting("ShowHeadComment", true);
            ShowNewCustomerButton = GetShowSetting("ShowNewCustomerButton", true);
            // Setting ShowSendButton also sets ShowContinueButton to true, so this line must come
            // before the ShowContinueButton setting below. In the other order, a routine that
            // hides continue would show it again.
            ShowSendButton = false;
            ShowContinueButton = GetShowSetting("ShowContinueButton", true);
            // Only digits and a decimal point parse, in invariant culture. "95.5" gives 95.5,
            // while "95,5", "-10" or a blank setting fall back to 80, the same as the field's
            // starting value.
            HeadHeaderWidth = double.TryParse(configService.GetSetting(Routine, "HeadHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width) ? width : 80;
            CustomerSearchMethod = configService.GetSetting(Routine, "CustomerSearchMethod");
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // With a hardware keyboard, typing can start in the search field at once.
            if (CurrentSession.Instance.HardwareKeyboard)
                SearchFocused = true;
            // Clearing IsNavigating re-enables saving on delivery date unfocus.
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Extra scan fields are merged into the order; a GTIN searches customers.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                // Scanner errors go through the catch, which shows them as an alert.
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                    throw new BxException(scannerData.Error);

                if (scannerData.Extra != null && scannerData.Extra.Any())
                {
                    // Extra keys are written as they come, not lower-cased as customer fields are.
                    foreach (KeyValuePair<string, object> item in scannerData.Extra)
                        Order[item.Key] = item.Value;
                    UpdateOrderFile();
                    DisplayOrderInfo(Order);
                    // Extras without a GTIN end here. Extras with a GTIN also start a customer
                    // search by it.
                    if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                        return;
                }
                else if (string.IsNullOrWhiteSpace(scannerData.GTIN))
                {
                    // A scan with neither extras nor a GTIN is reported as an error.
                    throw new BxException("No GTIN in input");
                }

                RunSearch(scannerData.GTIN);
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                // The keys share one 300 ms debounce through LastKeyDown.
                if (new[] { KeyCode.F1, KeyCode.F9, KeyCode.Back }.Contains(keyCode))
                {
                    // LastKeyDown is updated whenever one of the three keys arrives more than 300
                    // ms after the last accepted one, even a Back that does nothing because abort
                    // is hidden. A key inside the window is still reported as handled but does
                    // nothing.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        if (keyCode == KeyCode.F1)
                            RunContinue(ShowSendButton);
                        else if (keyCode == KeyCode.F9)
                            RunGetConfig();
                        else if (ShowBackButton)
                            RunGoBack();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            // Keys other than F1, F9 and Back, and a failure while handling one of them, return
            // false.
            return false;
        }

        public override void Activate()
        {
            try
            {
                // Each handler is a single slot on a shared instance, so the active page replaces
                // whatever was registered before. Deactivate clears the slots so keys, scans and
                // barcode back commands stop reaching this page.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = RunGoBack;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
    }
}
