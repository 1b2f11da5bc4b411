/*
 * Lists the orders stored as JSON files in a routine-specific folder and lets the user open,
 * create, find, delete or send them to the server. When the page is about to show, OnNavigatingTo
 * sets the routine from the session, applies per-routine settings and translated texts, then
 * reloads Orders from disk and recomputes the total. Commands that navigate set IsBusy, do their
 * work on a thread-pool task and hand navigation, dialogs and the IsBusy reset back to the main
 * thread through deviceService. Sending walks Orders from the end, posts or puts each order, and
 * removes each order's file after it succeeds. Activate and Deactivate attach and detach the
 * hardware key, scanner and barcode-back handlers.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Text, IsBusy, Routine, Screen, LastKeyDown, IsNavigating, AddClientUI, RunActivation and
    /// RunGetConfig are used here without being declared, so they come from BxViewModel.
    /// </summary>
    public class OrderMenuPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        /// <summary>
        /// These services are also passed to the base constructor; the view model keeps its own
        /// references for the calls below.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IDialogService dialogService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IFileService fileService;
        private readonly IDeviceService deviceService;
        private readonly IApiCallManager apiCallManager;
        private readonly IBxRepository bxRepository;
        private readonly IErrorReportService errorReportService;
        private readonly IOrderLockService orderLockService;

        /// <summary>
        /// Assigning a selection also sets CanDeleteOrder and CanSelectOrder, which recolor their
        /// buttons and gate their commands: a non-null order enables both, and null disables both.
        /// </summary>
        private ObservableDictionary<string, object> _selectedOrder;
        public ObservableDictionary<string, object> SelectedOrder
        {
            get
            {
                return _selectedOrder;
            }
            set
            {
                SetProperty(ref _selectedOrder, value);
                CanDeleteOrder = CanSelectOrder = value != null;
            }
        }
        
        /// <summary>
        /// Each entry is one order file's JSON turned into an observable dictionary. GetOrders
        /// replaces the whole collection instead of clearing it, so bindings receive a new instance
        /// through SetProperty.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _orders = new ObservableCollection<ObservableDictionary<string, object>>(); 
        public ObservableCollection<ObservableDictionary<string, object>> Orders
        {
            get
            {
                return _orders;
            }
            set
            {
                SetProperty(ref _orders, value);
            }
        }

        private bool _showCreateOrderButton = true;
        public bool ShowCreateOrderButton
        {
            get
            {
                return _showCreateOrderButton;
            }
            set
            {
                SetProperty(ref _showCreateOrderButton, value);                
            }
        }

        /// <summary>
        /// The initial widths of 20, 60, 20, 0 and 0 for the five columns match SetDefaultConfig;
        /// ApplyConfig can replace each one from the routine's settings.
        /// </summary>
        private GridLength _ordernoColumnWidth = 20d.GetGridLength();
        public GridLength OrdernoColumnWidth
        {
            get
            {
                return _ordernoColumnWidth;
            }
            set
            {
                SetProperty(ref _ordernoColumnWidth, value);
            }
        }

        /// <summary>
        /// The column headers start empty and are filled by TranslateText.
        /// </summary>
        private string _ordernoColumnHeader;
        public string OrdernoColumnHeader
        {
            get
            {
                return _ordernoColumnHeader;
            }
            set
            {
                SetProperty(ref _ordernoColumnHeader, value);
            }
        }

        private GridLength _customernameColumnWidth = 60d.GetGridLength();
        public GridLength CustomernameColumnWidth
        {
            get
            {
                return _customernameColumnWidth;
            }
            set
            {
                SetProperty(ref _customernameColumnWidth, value);
            }
        }

        private string _customernameColumnHeader;
        public string CustomernameColumnHeader
        {
            get
            {
                return _customernameColumnHeader;
            }
            set
            {
                SetProperty(ref _customernameColumnHeader, value);
            }
        }

        private GridLength _totalPriceColumnWidth = 20d.GetGridLength();
        public GridLength TotalPriceColumnWidth
        {
            get
            {
                return _totalPriceColumnWidth;
            }
            set
            {
                SetProperty(ref _totalPriceColumnWidth, value);
            }
        }

        private string _totalPriceColumnHeader;
        public string TotalPriceColumnHeader
        {
            get
            {
                return _totalPriceColumnHeader;
            }
            set
            {
                SetProperty(ref _totalPriceColumnHeader, value);
            }
        }

        /// <summary>
        /// The date and your-ref columns start at width 0; only a DateColumnWidth or
        /// YourRefColumnWidth setting changes that.
        /// </summary>
        private GridLength _dateColumnWidth = 0d.GetGridLength();
        public GridLength DateColumnWidth
        {
            get
            {
                return _dateColumnWidth;
            }
            set
            {
                SetProperty(ref _dateColumnWidth, value);
            }
        }

        private string _dateColumnHeader;
        public string DateColumnHeader
        {
            get
            {
                return _dateColumnHeader;
            }
            set
            {
                SetProperty(ref _dateColumnHeader, value);
            }
        }

        private GridLength _yourRefColumnWidth = 0d.GetGridLength();
        public GridLength YourRefColumnWidth
        {
            get
            {
                return _yourRefColumnWidth;
            }
            set
            {
                SetProperty(ref _yourRefColumnWidth, value);
            }
        }

        private string _yourRefColumnHeader;
        public string YourRefColumnHeader
        {
            get
            {
                return _yourRefColumnHeader;
            }
            set
            {
                SetProperty(ref _yourRefColumnHeader, value);
            }
        }
        
        /// <summary>
        /// This is the label for the summary total, which TranslateText builds from the same key as
        /// the column header plus a colon.
        /// </summary>
        private string _totalPriceHeader;
        public string TotalPriceHeader
        {
            get
            {
                return _totalPriceHeader;
            }
            set
            {
                SetProperty(ref _totalPriceHeader, value);
            }
        }

        /// <summary>
        /// Holds the sum of every order's totalprice as text, written by SetTotalPrice.
        /// </summary>
        private string _totalPrice;
        public string TotalPrice
        {
            get
            {
                return _totalPrice;
            }
            set
            {
                SetProperty(ref _totalPrice, value);
            }
        }

        private bool _showTotalPrice = true;
        public bool ShowTotalPrice
        {
            get
            {
                return _showTotalPrice;
            }
            set
            {
                SetProperty(ref _showTotalPrice, value);                
            }
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get
            {
                return _backButtonText;
            }
            set
            {
                SetProperty(ref _backButtonText, value);
            }
        }

        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get
            {
                return _showBackButton;
            }
            set
            {
                SetProperty(ref _showBackButton, value);
            }
        }

        private string _deleteOrderButtonText;
        public string DeleteOrderButtonText
        {
            get
            {
                return _deleteOrderButtonText;
            }
            set
            {
                SetProperty(ref _deleteOrderButtonText, value);
            }
        }

        private bool _showDeleteOrderButton = true;
        public bool ShowDeleteOrderButton
        {
            get
            {
                return _showDeleteOrderButton;
            }
            set
            {
                SetProperty(ref _showDeleteOrderButton, value);                
            }
        }

        /// <summary>
        /// Both DeleteOrderCommand's can-execute and the button color read this flag; the setter
        /// picks the first color for true and the second for false.
        /// </summary>
        private bool _canDeleteOrder = false;
        public bool CanDeleteOrder
        {
            get
            {
                return _canDeleteOrder;
            }
            set
            {
                SetProperty(ref _canDeleteOrder, value);
                DeleteOrderButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }

        /// <summary>
        /// Starts at the color the CanDeleteOrder setter uses for true, and each later assignment
        /// of that flag replaces it.
        /// </summary>
        private Color _deleteOrderButtonColor = Color.FromHex("1A237E");
        public Color DeleteOrderButtonColor
        {
            get
            {
                return _deleteOrderButtonColor;
            }
            set
            {
                SetProperty(ref _deleteOrderButtonColor, value);
            }
        }

        private string _sendAllButtonText;
        public string SendAllButtonText
        {
            get
            {
                return _sendAllButtonText;
            }
            set
            {
                SetProperty(ref _sendAllButtonText, value);
            }
        }

        private bool _showSendAllButton = true;
        public bool ShowSendAllButton
        {
            get
            {
                return _showSendAllButton;
            }
            set
            {
                SetProperty(ref _showSendAllButton, value);                
            }
        }

        /// <summary>
        /// Set from the order count by GetOrders, ApplyConfig and RunDeleteOrder, and set to false
        /// after SendAll finishes without error.
        /// </summary>
        private bool _canSendAll = false;
        public bool CanSendAll
        {
            get
            {
                return _canSendAll;
            }
            set
            {
                SetProperty(ref _canSendAll, value);
                SendAllButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }

        private Color _sendAllButtonColor = Color.FromHex("1A237E");
        public Color SendAllButtonColor
        {
            get
            {
                return _sendAllButtonColor;
            }
            set
            {
                SetProperty(ref _sendAllButtonColor, value);
            }
        }

        private string _findOrderButtonText = "";
        public string FindOrderButtonText
        {
            get
            {
                return _findOrderButtonText;
            }
            set
            {
                SetProperty(ref _findOrderButtonText, value);
            }
        }

        private bool _showFindOrderButton = true;
        public bool ShowFindOrderButton
        {
            get
            {
                return _showFindOrderButton;
            }
            set
            {
                SetProperty(ref _showFindOrderButton, value);                
            }
        }

        private string _selectOrderButtonText;
        public string SelectOrderButtonText
        {
            get
            {
                return _selectOrderButtonText;
            }
            set
            {
                SetProperty(ref _selectOrderButtonText, value);
            }
        }

        private bool _showSelectOrderButton = true;
        public bool ShowSelectOrderButton
        {
            get
            {
                return _showSelectOrderButton;
            }
            set
            {
                SetProperty(ref _showSelectOrderButton, value);                
            }
        }

        /// <summary>
        /// Mirrors CanDeleteOrder: both are driven by whether SelectedOrder is null.
        /// </summary>
        private bool _canSelectOrder = false;
        public bool CanSelectOrder
        {
            get
            {
                return _canSelectOrder;
            }
            set
            {
                SetProperty(ref _canSelectOrder, value);
                SelectOrderButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }

        private Color _selectOrderButtonColor = Color.FromHex("1A237E");
        public Color SelectOrderButtonColor
        {
            get
            {
                return _selectOrderButtonColor;
            }
            set
            {
                SetProperty(ref _selectOrderButtonColor, value);
            }
        }       

        /// <summary>
        /// Shared services go to the base class. The routine defaults to salesorder, and
        /// OnNavigatingTo replaces it when the session holds a different routine.
        /// </summary>
        public OrderMenuPageViewModel(
            INavigationService navigationService,
            IDialogService dialogService,
            ITranslationService translationService,
            ITimeService timeService,
            IConfigService configService,
            IFileService fileService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService,
            IOrderLockService orderLockService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.timeService = timeService;
            this.configService = configService;
            this.fileService = fileService;
            this.deviceService = deviceService;
            this.apiCallManager = apiCallManager;
            this.bxRepository = bxRepository;
            this.errorReportService = errorReportService;
            this.orderLockService = orderLockService;

            // Routine decides the storage folder, the settings section, the API endpoint and the
            // client-UI screen name used throughout this class.
            Routine = "salesorder";
            Screen = "ordermenu";
        }

        /// <summary>
        /// Each read of a command property builds a new BxCommand around the matching Run method.
        /// </summary>
        public BxCommand CreateOrderCommand
        {
            get
            {
                return new BxCommand(timeService, RunCreateOrder);
            }
        }

        public BxCommand FindOrderCommand
        {
            get
            {
                return new BxCommand(timeService, RunFindOrder);
            }
        }

        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, RunGoBack);
            }
        }

        public BxCommand DeleteOrderCommand
        {
            get
            {
                // The async lambda lets BxCommand run the delete task, and the second delegate
                // makes the command follow CanDeleteOrder.
                return new BxCommand(timeService, async () => await RunDeleteOrder(), () => CanDeleteOrder);
            }
        }

        public BxCommand SendAllCommand
        {
            get
            {
                // Follows CanSendAll the same way DeleteOrderCommand follows CanDeleteOrder.
                return new BxCommand(timeService, async () => await RunSendAll(), () => CanSendAll);
            }
        }

        public BxCommand SelectOrderCommand
        {
            get
            {
                return new BxCommand(timeService, RunSelectOrder, () => CanSelectOrder);
            }
        }
        
        /// <summary>
        /// The tapped row's dictionary arrives as the command parameter.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
        {
            get
            {
                return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
            }
        }

        /// <summary>
        /// Tapping the row that is already selected is skipped, so the Can flags and button colors
        /// are not assigned again.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedOrder)
                {
                    SelectedOrder = item;
                }
            }
            catch (Exception ex)
            {
                // The last argument is true unless the system sounds setting is exactly "false";
                // every error alert in this class passes the same value.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// IsBusy is raised on the caller's thread before the work moves to a background task, so
        /// GoBack has to send its UI work back through RunOnMainThread.
        /// </summary>
        public void RunGoBack()
        {
            IsBusy = true;
            Task.Run(() => GoBack());
        }

        public void GoBack()
        {
            try
            {
                // The scheme and triple slash make this an absolute Prism URI, which resets the
                // navigation stack to the menu page instead of pushing it.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PelleRix:///MenuPage"));                
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // The finally block clears IsBusy whether or not navigation was queued, and it
                // does so on the main thread.
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Nothing changes unless the user answers YES. After a delete the first remaining order
        /// becomes selected, or null when the list is empty, which also disables delete and select.
        /// </summary>
        private async Task RunDeleteOrder()
        {
            try
            {
                var okToDelete = await dialogService.DisplayAlert(Text("Delete?"), Text("Delete order?"),
                    Text("YES"), Text("NO"));
                if (okToDelete)
                {
                    if (SelectedOrder != null)
                    {
                        IsBusy = true;
                        DeleteOrder(SelectedOrder);

                        SelectedOrder = Orders.FirstOrDefault();
                        CanSendAll = Orders.Count > 0;
                    }
                    else
                    {
                        // Reached when the user confirms while nothing is selected; no file or
                        // list entry is touched.
                        deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text("No order selected"),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false"));                        
                    }
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// The order must be in Orders: its index is read before anything changes and the file is
        /// deleted first. With Routine "salesorder" the path is SalesOrders/&lt;filename&gt;; with
        /// Routine "return" it would be returns/&lt;filename&gt;.
        /// </summary>
        public void DeleteOrder(ObservableDictionary<string, object> order)
        {
            var index = Orders.IndexOf(order);
            var filename = order.Get("filename");
            var folder = Routine.EqualsIgnoreCase("salesorder") ? "SalesOrders" : Routine + "s";
            var path = Path.Combine(folder, filename);
            fileService.DeleteFile(path);
            // Removing by index taken from the start, then recomputing the total, keeps TotalPrice
            // consistent with the list.
            Orders.RemoveAt(index);
            SetTotalPrice();

            // Only orders whose "new" flag is not true go to UnlockOrders, keyed by their orderno
            // under the current routine.
            if (!order.Get<bool>("new"))
            {
                orderLockService.UnlockOrders(Routine, new string[] { order.Get("orderno") });
            }
        }

        /// <summary>
        /// The prompt uses the plural text when more than one order is listed. After
        /// ConfigureAwait(false) the rest may run off the main thread, which is why later UI work
        /// goes through RunOnMainThread.
        /// </summary>
        private async Task RunSendAll()
        {
            try
            {
                var message = Orders.Count > 1 ? Text("Send orders?") : Text("Send order?");
                var confirm = await dialogService.DisplayAlert(Text("Send?"), message, Text("YES"), Text("NO")).ConfigureAwait(false);
                if (confirm)
                {
                    IsBusy = true;
                    await SendAll();
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));

                // IsBusy is cleared here only on exceptions that escape SendAll; on the normal
                // path SendAll's finally block clears it.
                deviceService.RunOnMainThread(() => IsBusy = false);
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Orders are visited from the last index down to 0 so that removing the current one never
        /// shifts the indexes still to be visited. The loop stops at the first failure, so earlier
        /// successes stay removed while the failing order and all lower indexes remain.
        /// </summary>
        public async Task SendAll()
        {
            int currentOrder = 0;
            List<string> ordernos = new List<string>();
            try
            {
                for (int i = Orders.Count - 1; i >= 0; i--)
                {                    
                    // currentOrder records which index failed. With three orders, index 2 is sent
                    // and removed first; if index 1 then fails, currentOrder is 1 and still points
                    // at that same order in the shortened list.
                    currentOrder = i;
                    // When the routine requires a customer, an order without a customerno throws
                    // before anything is sent for it, ending the loop like a server error would.
                    if (configService.GetSetting(Routine, "RequireCustomer") == "true" && string.IsNullOrWhiteSpace(Orders[i].Get("customerno")))
                    {
                        throw new Exceptions.BxException("Customer required");
                    }

                    var orderno = await SendOrder(Orders[i]);
                    // Blank numbers and "0" are not collected, so orders the server returned no
                    // number for are left out of the completion text.
                    if (!string.IsNullOrWhiteSpace(orderno) && orderno != "0")
                    {
                        ordernos.Add(orderno);
                    }

                    // The local file is removed only after SendOrder returned without throwing.
                    DeleteOrder(Orders[i]);                                      
                }

                // With numbers 101 and 102 the alert reads "Orders 101, 102 sent", using the
                // translated words; with one number the singular word is used.
                var orderText = ordernos.Count > 1 ? Text("Orders") : Text("Order");
                var ordernosText = string.Join(", ", ordernos.Where(o => o != "0"));
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Complete"), orderText + " " + ordernosText + " " + Text("sent"), Text("OK"), false));                

                CanSendAll = false;
            }
            catch (Exception ex)
            {
                var message = GetSendFailedMessage(ordernos, ex.Message);
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), message,
                Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);

                // SettErrorMessageOnOrder gets the order at the failing index, or null from
                // ElementAtOrDefault when that index is out of range, together with the raw error
                // text.
                SettErrorMessageOnOrder(Orders.ElementAtOrDefault(currentOrder), ex.Message, timeService);                
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }  
            // This runs after either outcome, so the total reflects whatever orders are left.
            SetTotalPrice();
        }

        /// <summary>
        /// With error "Customer required" and sent numbers 101 and 102, the result is the
        /// translated "Could not send order. Customer required." followed by " Orders 101, 102 were
        /// successfully sent"; the appended part is not translated.
        /// </summary>
        private string GetSendFailedMessage(List<string> ordernos, string error)
        {
            StringBuilder messageBuilder = new StringBuilder(Text("Could not send order") + ". " + Text(error) + ".");
            try
            {
                if (ordernos?.Count > 0)
                {
                    messageBuilder.Append(" Orders " + string.Join(", ", ordernos) + " were successfully sent");
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            return messageBuilder.ToString();
        }

        /// <summary>
        /// Builds the payload from order.ToObservable(), adds employee, config values and send
        /// metadata, picks POST or PUT, and returns the orderno from the first item of the
        /// response, or null.
        /// </summary>
        public async Task<string> SendOrder(ObservableDictionary<string, object> order)
        {
            var orderToSend = order.ToObservable();

            // An employee is added only when the order has none and the employees setting is
            // "true".
            if (string.IsNullOrWhiteSpace(orderToSend.Get("employee")) && configService.GetSetting("employees", "enabled") == "true")
            {
                orderToSend.SetEmployeeOnOrder(Routine);
            }
            orderToSend.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);

            var lines = orderToSend.GetDictList("lines");
            // Lines are counted before deleted lines are merged in. For quantities 2, 0 and 1 plus
            // two deleted lines, bxorderlines is 2 while five lines are sent.
            var filledLines = lines.Count(l => l.Get<double>("quantity") > 0);

            if (orderToSend.ContainsKey("deletedlines"))
            {
                var deliteddLines = orderToSend.GetDictList("deletedlines");
                if (deliteddLines != null && deliteddLines.Any())
                {
                    lines.AddRange(deliteddLines);
                }

                // Deleted lines travel inside "lines", so the separate deletedlines key is dropped
                // from the payload.
                orderToSend.Remove("deletedlines");
            }

            orderToSend["lines"] = lines;

            var sendTime = timeService.GetCurrentTime();
            orderToSend["bxorderlines"] = filledLines;
            // This is the latest non-null bxChangedTime across all sent lines, deleted ones
            // included; when every value is null, Max gives null.
            orderToSend["bxchangedtime"] =  lines.Max(l => l.Get<DateTime?>("bxChangedTime"));
            orderToSend["bxsendtime"] = sendTime;
            // One clock reading is used for both bxsendtime and sentdate, so the two always match.
            orderToSend["sentdate"] = sendTime;

            Response result;
            // Sales orders go to "orders"; any other routine goes to "custommodule/<Routine>". New
            // orders are posted unless SendAsChangeorder is "true", and everything else is put.
            var endpoint = Routine.EqualsIgnoreCase("salesorder") ? "orders" : "custommodule/" + Routine;
            if (orderToSend.Get<bool>("new") && configService.GetSetting(Routine, "SendAsChangeorder") != "true")
            {
                result = await apiCallManager.Post(endpoint, "1.0", orderToSend);
            }
            else
            {
                result = await apiCallManager.Put(endpoint, "1.0", orderToSend);
            }

            if (!result.Success)
            {
                // The thrown message is the server error text, or the status code when there is
                // none; SendAll catches it and keeps the file.
                throw new Exceptions.BxException(result.Error ?? result.StatusCode.ToString());
            }

            var updatedValues = result.Data.ToDictionaryList();
            var customer = orderToSend.Get<ObservableDictionary<string, object>>("customer");
            // A customer is fetched only when the payload carried a non-empty customer object and
            // the response has items; the first item must also name a customerno.
            if (orderToSend.ContainsKeyIgnoreCase("customer") && customer != null && customer.Any() && updatedValues != null && updatedValues.Any())
            {
                if (!string.IsNullOrWhiteSpace(updatedValues.First()?.Get("customerno")))
                {
                    await GetNewCustomer(updatedValues.First()?.Get("customerno"));
                }
            }
            return updatedValues?.FirstOrDefault()?.Get("orderno");
        }

        /// <summary>
        /// GetItems is called with 1, "customerno" and the given number, and the first result is
        /// stored in the repository as "Customer". Failures are only reported, so they never fail
        /// the send that triggered the call.
        /// </summary>
        public async Task GetNewCustomer(string customerno)
        {
            try
            {
                var customers = await apiCallManager.GetItems("customers", "1.0", 1, "customerno", customerno);
                if (customers != null && customers.Any())
                {
                    var customer = customers.First();
                    bxRepository.Insert(customer, "Customer");
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Follows the same busy-then-background pattern as RunGoBack.
        /// </summary>
        private void RunSelectOrder()
        {
            IsBusy = true;
            Task.Run(() => SelectOrder());
        }

        /// <summary>
        /// When nothing is selected, only IsBusy is reset. The selected dictionary itself is handed
        /// to OrderPage under the "order" key.
        /// </summary>
        public void SelectOrder()
        {
            try
            {
                if (SelectedOrder != null)
                {
                    //For some reason the navigation can't be called straight away...
                    Task.Delay(100).Wait();

                    var parameters = new NavigationParameters();
                    parameters.Add("order", SelectedOrder);

                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderPage", parameters));

                    //Can't open sales order with order found
                    CurrentSession.Instance.UsedOrderShortcut = false;
                }                
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        private void RunCreateOrder()
        {
            IsBusy = true;
            Task.Run(() => CreateOrder());
        }

        /// <summary>
        /// Navigation takes a "createOrder" key with an empty value. An OrderHead setting of "last"
        /// or "off", in any case, goes straight to OrderPage, and any other value goes to
        /// OrderInfoPage.
        /// </summary>
        public void CreateOrder()
        {
            try
            {
                //For some reason the navigation can't be called straight away...
                Task.Delay(100).Wait();
                // The order-shortcut flag is cleared before navigating, as SelectOrder also does.
                CurrentSession.Instance.UsedOrderShortcut = false;
                var parameters = new NavigationParameters();
                parameters.Add("createOrder", "");
                var setting = configService.GetSetting(Routine, "OrderHead");
                if (setting.EqualsIgnoreCase("last") || setting.EqualsIgnoreCase("off"))
                {
                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderPage", parameters));
                }
                else
                {
                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderInfoPage", parameters));
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        private void RunFindOrder()
        {
            IsBusy = true;
            Task.Run(() => FindOrder());
        }

        /// <summary>
        /// Opens OrderSelectPage with an "open" key; unlike SelectOrder and CreateOrder there is no
        /// delay before navigating.
        /// </summary>
        public void FindOrder()
        {            
            try
            {
                var parameters = new NavigationParameters();
                parameters.Add("open", "");
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderSelectPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Routine is updated first because ApplyConfig, AddClientUIToPage and GetOrders all read
        /// it; orders load before SetTotalPrice sums them.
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
                GetOrders();
                SetTotalPrice();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }       
        }

        /// <summary>
        /// Client UI is added only on a New navigation, so coming back to this page does not add it
        /// a second time. The screen name is "OrderMenu" for sales orders and
        /// "&lt;Routine&gt;_OrderMenu" otherwise.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    //Add client UI
                    var screen = Routine.EqualsIgnoreCase("salesOrder") ? "OrderMenu" : Routine + "_OrderMenu";
                    // AddClientUI is invoked only when a handler is set.
                    AddClientUI?.Invoke(null, null, null, screen, null);
                }   
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Defaults are restored first so values from another routine do not carry over. A blank
        /// setting keeps the current value; otherwise only the exact text "true" turns a flag on.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var showCreateOrderButton = configService.GetSetting(Routine, "ShowCreateOrderButton");
            if (!string.IsNullOrWhiteSpace(showCreateOrderButton))
            {
                ShowCreateOrderButton = showCreateOrderButton == "true";
            }            

            // The find button is driven by a separate section: "salesorderchange" for sales
            // orders, "<Routine>change" for others, key "enabled".
            var changeOrderSetting = Routine.EqualsIgnoreCase("salesorder") ? "salesorderchange" : Routine + "change";
            var showFindOrderButton = configService.GetSetting(changeOrderSetting, "enabled");
            if (!string.IsNullOrWhiteSpace(showFindOrderButton))
            {
                ShowFindOrderButton = showFindOrderButton == "true";
            }

            var showTotalPrice = configService.GetSetting(Routine, "ShowMenuTotalPrice");
            if (!string.IsNullOrWhiteSpace(showTotalPrice))
            {
                ShowTotalPrice = showTotalPrice == "true";
            }

            var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                ShowBackButton = showBackButton == "true";
            }

            var showDeleteOrderButton = configService.GetSetting(Routine, "ShowDeleteOrderButton");
            if (!string.IsNullOrWhiteSpace(showDeleteOrderButton))
            {
                ShowDeleteOrderButton = showDeleteOrderButton == "true";
            }

            var showSendAllButton = configService.GetSetting(Routine, "ShowSendAllButton");
            if (!string.IsNullOrWhiteSpace(showSendAllButton))
            {
                ShowSendAllButton = showSendAllButton == "true";
            }

            var showSelectOrderButton = configService.GetSetting(Routine, "ShowSelectOrderButton");
            if (!string.IsNullOrWhiteSpace(showSelectOrderButton))
            {
                ShowSelectOrderButton = showSelectOrderButton == "true";
            }

            double width;
            // Widths parse with the invariant culture and only a decimal point allowed, so "25.5"
            // is applied while "25,5" or "-5" fail and leave the default width.
            if (double.TryParse(configService.GetSetting(Routine, "OrdernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                OrdernoColumnWidth = width.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "CustomernameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                CustomernameColumnWidth = width.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "TotalPriceColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                TotalPriceColumnWidth = width.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "DateColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                DateColumnWidth = width.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "YourRefColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
            {
                YourRefColumnWidth = width.GetGridLength();
            }

            // This uses whatever Orders holds at that moment, before GetOrders reloads it in
            // OnNavigatingTo.
            CanSendAll = Orders?.Count > 0;
        }

        /// <summary>
        /// These values match the field initializers.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowCreateOrderButton = true;
            ShowFindOrderButton = true;
            ShowBackButton = true;
            ShowDeleteOrderButton = true;
            ShowSendAllButton = true;
            ShowSelectOrderButton = true;
            OrdernoColumnWidth = 20d.GetGridLength();
            CustomernameColumnWidth = 60d.GetGridLength();
            TotalPriceColumnWidth = 20d.GetGridLength();
            DateColumnWidth = 0d.GetGridLength();
            YourRefColumnWidth = 0d.GetGridLength();
        }

        /// <summary>
        /// Each label is the Text translation of a fixed key.
        /// </summary>
        public override void TranslateText()
        {
            OrdernoColumnHeader = Text("Orderno");
            CustomernameColumnHeader = Text("Customer");
            TotalPriceColumnHeader = Text("Tot");
            DateColumnHeader = Text("Date");
            YourRefColumnHeader = Text("Your Ref");
            TotalPriceHeader = Text("Tot") + ":";
            BackButtonText = Text("BACK");
            DeleteOrderButtonText = Text("DELETE");
            SendAllButtonText = Text("ALL");
            FindOrderButtonText = Text("FIND");
            SelectOrderButtonText = Text("SELECT");
        }

        /// <summary>
        /// The base handler runs first. The first order is then selected on the main thread, or the
        /// selection is cleared when there are none, before the inherited RunActivation is called
        /// with true.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (Orders != null && Orders.Any())
                {
                    deviceService.RunOnMainThread(() => SelectedOrder = Orders.First());
                }
                else
                {
                    SelectedOrder = null;
                }                
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            IsNavigating = false;            
            RunActivation(true);
        }

        /// <summary>
        /// Handled keys return true even when throttled or at the list edge; other keys, or an
        /// exception, return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int current;
            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // With nothing selected IndexOf gives -1: Up does nothing, and Down
                        // selects index 0 when the list is not empty.
                        current = Orders.IndexOf(SelectedOrder);
                        if (current > 0)
                        {
                            deviceService.RunOnMainThread(() => SelectedOrder = Orders[current - 1]);                            
                        }
                        return true;
                    case KeyCode.DpadDown:
                        current = Orders.IndexOf(SelectedOrder);
                        if (Orders.Count > current + 1)
                        {
                            deviceService.RunOnMainThread(() => SelectedOrder = Orders[current + 1]);
                        }
                        return true;
                    case KeyCode.F1:
                        // Action keys share LastKeyDown, so any two within 300 ms count as one. F1
                        // also requires the create button to be visible.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300 && ShowCreateOrderButton)
                        {
                            RunCreateOrder();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.F2:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunFindOrder();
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
                    case KeyCode.Enter:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunSelectOrder();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    default: break;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            return false;
        }

        /// <summary>
        /// Replaces Orders with the files in the routine folder: "SalesOrders" for sales orders,
        /// otherwise "&lt;Routine&gt;s". CanSendAll becomes true only when files exist.
        /// </summary>
        public void GetOrders()
        {
            Orders = new ObservableCollection<ObservableDictionary<string, object>>();
            var folder = Routine.EqualsIgnoreCase("salesorder") ? "SalesOrders" : Routine + "s";
            var files = fileService.GetFiles(folder);
            if (files?.Count > 0)
            {
                foreach (var file in files)
                {
                    var order = GetOrder(file);
                    if (order == null || !order.Any())
                    {
                        // An unreadable or empty file becomes a placeholder with orderno "0", and
                        // that placeholder plus its file name is written back over the file.
                        order = new Dictionary<string, object>
                        {
                            { "orderno", "0"}
                        };
                        SetFileNameOnOrder(order, file);
                    }
                    //Is missing filename since before
                    else if (string.IsNullOrWhiteSpace(order.Get("fileName")))
                    {
                        // Orders whose "fileName" value is blank get the file name stored and the
                        // file rewritten, so DeleteOrder can find it later.
                        SetFileNameOnOrder(order, file);
                    }
                    Orders.Add(order.ToObservable());
                }
                CanSendAll = true;
            }            
        }

        /// <summary>
        /// Only the bare file name is stored, because DeleteOrder joins it with the folder again.
        /// The whole dictionary is then serialized with Newtonsoft.Json over the given path.
        /// </summary>
        private void SetFileNameOnOrder(IDictionary<string, object> order, string filePath)
        {
            order["filename"] = Path.GetFileName(filePath);
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(order);
            
            fileService.WriteFile(filePath, json);            
        }

        /// <summary>
        /// Returns null on a read or parse error after reporting it. A blank orderno becomes "0",
        /// the same value SendAll leaves out of its list of sent numbers.
        /// </summary>
        public IDictionary<string, object> GetOrder(string filename)
        {
            IDictionary<string, object> order = null;            
            try
            {
                order = Newtonsoft.Json.JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile(filename));
                if (order != null && string.IsNullOrWhiteSpace(order.Get("orderno")))
                {
                    order["orderno"] = "0";
                }                
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            return order;
        }

        /// <summary>
        /// Each order's totalprice is read as a double and the sum is formatted with the current
        /// culture, so 12.5 and 7 give "19.5" with a culture-dependent separator. An empty or null
        /// list gives "0", and on error TotalPrice keeps its old value.
        /// </summary>
        public void SetTotalPrice()
        {
            try
            {
                if (Orders?.Any() == true)
                {
                    TotalPrice = Orders.Sum(l => l.Get<double>("totalprice")).ToString();
                }
                else
                {
                    TotalPrice = "0";
                }
            }
            catch (Exception ex)
            {

                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// This points the shared key handler, scanner and barcode back-action at this view model;
        /// Deactivate sets all three to null so input stops reaching it.
        /// </summary>
        public override void Activate()
        {
            try
            {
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

        public void OnScanned(ScannerData scannerData)
        {
           
        }
    }
}
