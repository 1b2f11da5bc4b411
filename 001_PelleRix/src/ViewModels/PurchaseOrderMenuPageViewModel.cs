/*
 * Backs a menu page that lists saved orders for the current routine, keeps them as JSON files on
 * the device, and lets the user create, find, open, delete or send them. GetOrders loads one file
 * per order from a folder named after Routine into Orders, and SetTotalPrice sums the orders'
 * totalprice values. DeleteOrder removes both the file and the list entry, and SendAll calls it
 * for each order the API accepts. OnNavigatingTo must run first, so that Routine, the config and
 * the order list are in place before OnNavigatedTo selects the first order and Activate routes
 * hardware keys to KeyDown. Button actions set IsBusy, do their work on a pool thread and clear
 * IsBusy again on the main thread.
 */
#region Using Directives

using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using System.IO;

#endregion

namespace PelleRix.ViewModels
{
    public class PurchaseOrderMenuPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// The class keeps these services for its own use; the same instances also go to the base
        /// constructor.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IDialogService dialogService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IFileService fileService;
        private readonly IDeviceService deviceService;
        private readonly IApiCallManager apiCallManager;
        private readonly IOrderLockService orderLockService;

        #region -------------- Properties ----------------

        /// <summary>
        /// Holds the order highlighted in the list. Its setter decides whether the delete and
        /// select actions are enabled.
        /// </summary>
        private ObservableDictionary<String, Object> _selectedOrder;
        public ObservableDictionary<String, Object> SelectedOrder
        {
            get
            {
                return _selectedOrder;
            }
            set
            {
                SetProperty(ref _selectedOrder, value);
                // One assignment sets both flags, and each flag's setter repaints its button, so a
                // null selection greys out delete and select together.
                CanDeleteOrder = CanSelectOrder = value != null;
            }
        }

        /// <summary>
        /// GetOrders replaces this collection with a new one on each navigation. Going through the
        /// setter raises the change, so the bound list picks up the new instance.
        /// </summary>
        private ObservableCollection<ObservableDictionary<String, Object>> _orders = new ObservableCollection<ObservableDictionary<String, Object>>();
        public ObservableCollection<ObservableDictionary<String, Object>> Orders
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

        /// <summary>
        /// The default widths of 20, 60 and 20 match SetDefaultConfig, and ApplyConfig can override
        /// each of them per routine.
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

        private GridLength _suppliernameColumnWidth = 60d.GetGridLength();
        public GridLength SuppliernameColumnWidth
        {
            get
            {
                return _suppliernameColumnWidth;
            }
            set
            {
                SetProperty(ref _suppliernameColumnWidth, value);
            }
        }

        private string _suppliernameColumnHeader;
        public string SuppliernameColumnHeader
        {
            get
            {
                return _suppliernameColumnHeader;
            }
            set
            {
                SetProperty(ref _suppliernameColumnHeader, value);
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
        /// Holds the sum of the orders' totalprice values as text, as written by SetTotalPrice.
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

        private bool _canDeleteOrder;
        public bool CanDeleteOrder
        {
            get
            {
                return _canDeleteOrder;
            }

            set
            {
                SetProperty(ref _canDeleteOrder, value);
                // The two colours follow the flag: the first when enabled, the second when
                // disabled. The send-all and select buttons use the same pair.
                DeleteOrderButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("d2d3d6");
            }
        }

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

        private bool _canSendAll;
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

        private bool _canSelectOrder;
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

        #endregion

        #region -------------- Constructor -------------

        /// <summary>
        /// Takes the shared services through injection and forwards most of them to the base view
        /// model. It also sets the default routine and screen names.
        /// </summary>
        public PurchaseOrderMenuPageViewModel(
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
            IOrderLockService orderLockService) : 
            base(
                navigationService, 
                apiCallManager,
                bxRepository,
                configService,
                deviceService,
                dialogService,
                translationService,
                dataService,
                fileService,
                toastService,
                errorReportService)
        {
            this.navigationService = navigationService;
            this.dialogService = dialogService;
            this.timeService = timeService;
            this.configService = configService;
            this.fileService = fileService;
            this.deviceService = deviceService;
            this.apiCallManager = apiCallManager;
            this.orderLockService = orderLockService;

            // OnNavigatingTo replaces Routine with the session's routine when the two differ.
            // Routine then chooses the file folder, the config section and the API route used
            // throughout the class.
            Routine = "purchaseorder";
            Screen = "purchaseordermenu";
        }

        #endregion

        #region ----------- Commands ------------------

        /// <summary>
        /// Each getter builds a new command object. The actions go through the Run methods, which
        /// set IsBusy before handing the work to a pool thread.
        /// </summary>
        public BxCommand CreateOrderCommand
        {
            get { return new BxCommand(timeService, RunCreateOrder); }
        }

        public BxCommand FindOrderCommand
        {
            get { return new BxCommand(timeService, RunFindOrder); }
        }

        public BxCommand GoBackCommand
        {
            get { return new BxCommand(timeService, RunGoBack); }
        }

        public BxCommand DeleteOrderCommand
        {
            // The can-execute delegate reads CanDeleteOrder, which is true only while
            // SelectedOrder is not null.
            get { return new BxCommand(timeService, async () => { await RunDeleteOrder(); }, () => CanDeleteOrder); }
        }

        public BxCommand SendAllCommand
        {
            // The can-execute delegate reads CanSendAll, which GetOrders, RunDeleteOrder, SendAll
            // and ApplyConfig keep in step with whether any orders are listed.
            get { return new BxCommand(timeService, async () => { await RunSendAll(); }, () => CanSendAll); }
        }

        public BxCommand SelectOrderCommand
        {
            get { return new BxCommand(timeService, RunSelectOrder, () => CanSelectOrder); }
        }

        /// <summary>
        /// Bound to taps on the list, and receives the tapped order dictionary.
        /// </summary>
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand =>
            new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                // Tapping the order that is already selected does nothing, so the selection flags
                // and button colours are not set again.
                if (item != SelectedOrder)
                {
                    SelectedOrder = item;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        #endregion

        #region ------------ Method(s) -----------------------

        /// <summary>
        /// Marks the page busy at once, then runs GoBack on a pool thread. GoBack clears the flag
        /// on the main thread.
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
                deviceService.RunOnMainThread(() =>
                {
                    // Prism treats a URI with a scheme as absolute, so the navigation stack is
                    // reset to the menu page rather than pushed.
                    navigationService.NavigateAsync("PelleRix:///MenuPage");
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        private async Task RunDeleteOrder()
        {
            try
            {
                // Asks for confirmation first. ConfigureAwait(false) lets the rest of the method
                // continue without returning to the calling context.
                var result = await dialogService.DisplayAlert(Text("Delete?"), Text("Delete order?"), Text("YES"), Text("NO"), false).ConfigureAwait(false);

                if (result)
                {
                    if (SelectedOrder != null)
                    {
                        IsBusy = true;
                        // DeleteOrder removes the file and the list entry and recomputes the
                        // total.
                        DeleteOrder(SelectedOrder);
                        // The selection moves to the first remaining order, or to null when the
                        // list is now empty, which also disables delete and select. CanSendAll is
                        // recomputed from the same count.
                        SelectedOrder = Orders.FirstOrDefault();
                        CanSendAll = Orders.Count > 0;
                    }
                    else
                    {
                        deviceService.RunOnMainThread(() =>
                        {
                            dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                // Runs on every path, including when the user answered no.
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// The order must be present in Orders. Its index is taken first and RemoveAt fails for -1,
        /// which happens only after the file has already been deleted.
        /// </summary>
        public void DeleteOrder(ObservableDictionary<string, object> order)
        {
            var index = Orders.IndexOf(order);
            var filename = order.Get("filename");
            // Uses the same folder rule as GetOrders: routine "purchaseorder" maps to
            // "PurchaseOrders", and any other routine maps to its name plus "s", for example
            // "returnorder" gives "returnorders". The stored bare filename is then joined to that
            // folder.
            var fullFilename = Path.Combine(Routine.EqualsIgnoreCase("purchaseorder") ? "PurchaseOrders" : Routine + "s", filename);
            fileService.DeleteFile(fullFilename);
            Orders.RemoveAt(index);
            // The total is recomputed from the orders that remain.
            SetTotalPrice();

            // Only an order whose new flag does not read true releases a lock, by its orderno
            // under the current routine.
            if (!order.Get<bool>("new"))
            {
                orderLockService.UnlockOrders(Routine, new[] { order.Get("orderno") });
            }
        }

        private async Task RunSendAll()
        {
            try
            {
                // The question is worded in the plural only when more than one order is listed.
                var question = Orders.Count > 1 ? Text("Send orders?") : Text("Send order?");
                var result = await dialogService.DisplayAlert(Text("Send?"), question, Text("YES"), Text("NO"), false).ConfigureAwait(false);

                // Declining returns before IsBusy is set, so there is nothing to clear.
                if (!result) return;

                IsBusy = true;

                // SendAll clears IsBusy itself in its finally block. This catch handles only
                // exceptions that escape it and clears the flag here.
                await SendAll();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });

                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Sends every listed order in turn and deletes each one locally once the server accepts
        /// it, then reports the numbers it got back. Errors are shown in a dialog rather than
        /// rethrown. IsBusy is cleared and the total refreshed whether or not sending succeeded.
        /// </summary>
        public async Task SendAll()
        {
            try
            {
                try
                {
                    var ordernos = new List<string>();

                    // Walks backwards because each sent order is removed at index i, and only
                    // items already handled shift. With three orders, the indexes sent are 2, 1
                    // and 0.
                    for (var i = Orders.Count - 1; i >= 0; i--)
                    {
                        // The supplier check runs per order, so a blank supplierno stops the loop
                        // at that order. Orders already sent stay deleted, and that order and the
                        // ones before it remain for another attempt.
                        if (configService.GetSetting(Routine, "RequireSupplier") == "true")
                        {
                            if (string.IsNullOrWhiteSpace(Orders[i].Get("supplierno")))
                            {
                                throw new BxException("Supplier required");
                            }
                        }

                        // SendOrder throws on a failed response, which also ends the loop before
                        // that order is deleted.
                        var orderno = await SendOrder(Orders[i]);
                        ordernos.Add(orderno);
                        DeleteOrder(Orders[i]);
                    }

                    var orderText = ordernos.Count > 1 ? Text("Orders") : Text("Order");
                    // Numbers equal to "0" are left out of the message. For example, returned
                    // numbers "0" and "5012" produce "Orders 5012 sent", because the word is
                    // chosen by the count of both numbers.
                    var ordernosText = string.Join(", ", ordernos.Where(o => o != "0"));

                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Complete"), orderText + " " + ordernosText + " " + Text("sent"), Text("OK"), false);
                    });

                    // Reached only when the loop finished without an exception.
                    CanSendAll = false;
                }
                catch (Exception ex)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        dialogService.DisplayAlert(Text("Error"), Text("Could not send order") + ". " + Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    });
                }
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }

            // Runs after the outer finally block on both the success path and the error path, so
            // the total shows whatever is still listed.
            SetTotalPrice();
        }

        /// <summary>
        /// Builds the request payload from a stored order, then sends it with POST or PUT to the
        /// routine's route. Returns the orderno from the response and throws BxException when the
        /// call fails.
        /// </summary>
        public async Task<string> SendOrder(ObservableDictionary<string, object> order)
        {
            var changeorder = order.ToObservable();

            // An employee is filled in only when the order has none and the employees setting is
            // exactly "true".
            if (string.IsNullOrWhiteSpace(changeorder.Get("employee")) && configService.GetSetting("employees", "enabled") == "true")
            {
                changeorder.SetEmployeeOnOrder(Routine);
            }

            changeorder.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);

            var lines = changeorder.GetDictList("lines");

            // Deleted lines are sent in the same lines list as the live ones, and the separate
            // deletedlines key is removed from the payload.
            if (changeorder.ContainsKey("deletedlines"))
            {
                var deletedLines = changeorder.GetDictList("deletedlines");

                if (deletedLines != null && deletedLines.Any())
                {
                    lines.AddRange(deletedLines);
                }

                changeorder.Remove("deletedlines");
            }

            changeorder["lines"] = lines;

            // The route is "purchaseorders" for the purchase order routine. Any other routine uses
            // "custommodule/" followed by the routine name.
            var router = Routine.EqualsIgnoreCase("purchaseorder") ? "purchaseorders" : "custommodule/" + Routine;

            Response response;
         
            // An order flagged new is posted unless SendAsChangeorder is "true". Every other
            // order, and new ones under that setting, is sent with PUT. The flag is read from
            // order, not from changeorder.
            if (order.Get<bool>("new") && configService.GetSetting(Routine, "SendAsChangeorder") != "true")
            {
                response = await apiCallManager.Post(router, "1.0", changeorder, null); 
            }
            else 
            {
                response = await apiCallManager.Put(router, "1.0", changeorder, null);
            }

            if (!response.Success)
            {
                // Uses the response's error text, or the status code when there is no error text.
                throw new BxException(response.Error ?? response.StatusCode.ToString());
            }

            // Takes the order number from the first record in the response; an empty response
            // gives no number, as the order was accepted.
            return response.Data.ToDictionaryList().FirstOrDefault()?.Get("orderno");
        }

        private void RunSelectOrder()
        {
            IsBusy = true;
            Task.Run(() => SelectOrder());
        }

        public void SelectOrder()
        {
            try
            {
                if (SelectedOrder != null)
                {
                    // Waits 100 ms on the pool thread before navigating.
                    Task.Delay(100).Wait();
                    NavigationParameters parameters = new NavigationParameters();
                    // The selected dictionary itself is handed to the order page under the key
                    // "order". When nothing is selected, nothing happens apart from clearing
                    // IsBusy.
                    parameters.Add("order", SelectedOrder);

                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.NavigateAsync("PurchaseOrderPage", parameters);
                    });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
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

        public void CreateOrder()
        {
            try
            {
                Task.Delay(100).Wait();
                NavigationParameters parameters = new NavigationParameters();
                // The key's presence marks the page as opened for a new order; its value is empty.
                parameters.Add("createOrder", "");

                var orderHead = configService.GetSetting(Routine, "OrderHead");

                // An OrderHead of "last" or "off", in any letter case, goes straight to the order
                // page. Any other value opens the info page first.
                if (orderHead.EqualsIgnoreCase("last") || orderHead.EqualsIgnoreCase("off"))
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.NavigateAsync("PurchaseOrderPage", parameters);
                    });
                }
                else
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        navigationService.NavigateAsync("PurchaseOrderInfoPage", parameters);
                    });
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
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

        public void FindOrder()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("PurchaseOrderSelectPage");
                });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Prepares the page before it appears. It takes the routine from the session, applies
        /// config and translations, adds client UI on a fresh visit, then loads the orders and
        /// their total.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Routine follows the session only when the session names one. A blank session
                // routine keeps the current value.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                // The order of these calls matters. ApplyConfig and GetOrders both read Routine,
                // and SetTotalPrice needs the list that GetOrders has just loaded.
                ApplyConfig();
                TranslateText();

                AddClientUIToPage(parameters);

                GetOrders();
                SetTotalPrice();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                // Client UI is added only on a new navigation, so returning to this page from
                // another page does not add it a second time.
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // For example, "purchaseOrder" in any case gives "PurchaseOrderMenu", and
                    // "returnorder" gives "returnorder_PurchaseOrderMenu".
                    var screenName = Routine.EqualsIgnoreCase("purchaseOrder") ? "PurchaseOrderMenu" : Routine + "_PurchaseOrderMenu";

                    // Nothing happens when no handler is attached, and any exception from the
                    // handler is ignored.
                    AddClientUI?.Invoke(null, null, null, screenName, null);
                }
            }
            catch { }
        }

        /// <summary>
        /// Resets the defaults, then applies the routine's settings for button visibility and
        /// column widths, and finally recomputes CanSendAll from the current list.
        /// </summary>
        public override void ApplyConfig()
        {
            // The reset comes first, so a setting left blank for this routine falls back to the
            // default instead of keeping the value from a previous routine.
            SetDefaultConfig();

            var useCreateOrderButton = configService.GetSetting(Routine, "ShowCreateOrderButton");

            // Each visibility setting follows one rule: a blank value keeps the default, and any
            // other value shows the button only if it is exactly "true". The comparison is
            // case-sensitive, so "True" hides the button.
            if (!string.IsNullOrWhiteSpace(useCreateOrderButton))
            {
                ShowCreateOrderButton = useCreateOrderButton == "true";
            }

            // The find button is governed by the change routine's "enabled" setting. For example,
            // routine "purchaseorder" reads section "purchaseorderchange".
            var routine = Routine.EqualsIgnoreCase("purchaseorder") ? "purchaseorderchange" : Routine + "change";
            var useFindOrderButton = configService.GetSetting(routine, "enabled");

            if (!string.IsNullOrWhiteSpace(useFindOrderButton))
            {
                ShowFindOrderButton = useFindOrderButton == "true";
            }

            var useTotalPrice = configService.GetSetting(Routine, "ShowTotalPrice");

            if (!string.IsNullOrWhiteSpace(useTotalPrice))
            {
                ShowTotalPrice = useTotalPrice == "true";
            }

            var useBackButton = configService.GetSetting(Routine, "ShowBackButton");

            if (!string.IsNullOrWhiteSpace(useBackButton))
            {
                ShowBackButton = useBackButton == "true";
            }

            var useDeleteOrderButton = configService.GetSetting(Routine, "ShowDeleteOrderButton");

            if (!string.IsNullOrWhiteSpace(useDeleteOrderButton))
            {
                ShowDeleteOrderButton = useDeleteOrderButton == "true";
            }

            var useSendAllButton = configService.GetSetting(Routine, "ShowSendAllButton");

            if (!string.IsNullOrWhiteSpace(useSendAllButton))
            {
                ShowSendAllButton = useSendAllButton == "true";
            }

            var useSelectOrderButton = configService.GetSetting(Routine, "ShowSelectOrderButton");

            if (!string.IsNullOrWhiteSpace(useSelectOrderButton))
            {
                ShowSelectOrderButton = useSelectOrderButton == "true";
            }

            // Widths are parsed with the invariant culture and only a decimal point allowed.
            // "25.5" gives 25.5, while "25,5", "-5" or a blank value fail and leave the default
            // width.
            if (double.TryParse(configService.GetSetting(Routine, "OrdernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double columnWidth))
            {
                OrdernoColumnWidth = columnWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "SuppliernameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
            {
                SuppliernameColumnWidth = columnWidth.GetGridLength();
            }

            if (double.TryParse(configService.GetSetting(Routine, "TotalPriceColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out columnWidth))
            {
                TotalPriceColumnWidth = columnWidth.GetGridLength();
            }

            // When Orders is null the lifted comparison is false, so send-all is disabled.
            CanSendAll = Orders?.Count > 0;
        }

        /// <summary>
        /// Restores every button to visible and the column widths to 20, 60 and 20. ShowTotalPrice
        /// is not reset here.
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
            SuppliernameColumnWidth = 60d.GetGridLength();
            TotalPriceColumnWidth = 20d.GetGridLength();
        }

        /// <summary>
        /// Looks up each label through Text, using the same keys every time the page is entered.
        /// </summary>
        public override void TranslateText()
        {
            OrdernoColumnHeader = Text("Orderno");
            SuppliernameColumnHeader = Text("Supplier");
            TotalPriceColumnHeader = Text("Tot");
            TotalPriceHeader = Text("Tot") + ":";
            BackButtonText = Text("BACK");
            DeleteOrderButtonText = Text("DELETE");
            SendAllButtonText = Text("ALL");
            FindOrderButtonText = Text("FIND");
            SelectOrderButtonText = Text("SELECT");
        }

        /// <summary>
        /// Runs after the page is shown. It selects the first order, clears IsNavigating and then
        /// activates the page through the base class.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {
                if (Orders != null && Orders.Any())
                {
                    // The assignment runs on the main thread, and the setter enables delete and
                    // select.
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
            }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true for each key this page handles, even when the press is ignored because of
        /// the debounce. Returns false for other keys or when handling throws. The shown code never
        /// returns null.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                int index;

                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // If SelectedOrder is not in the list, IndexOf gives -1 and Up does
                        // nothing. At index 0 there is nowhere to move.
                        index = Orders.IndexOf(SelectedOrder);

                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() => SelectedOrder = Orders[index - 1]);
                        }

                        return true;

                    case KeyCode.DpadDown:
                        // With -1 and at least one order, Down selects the first order. On the
                        // last order the selection stays put.
                        index = Orders.IndexOf(SelectedOrder);

                        if (Orders.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() => SelectedOrder = Orders[index + 1]);
                        }

                        return true;

                    case KeyCode.F1:
                        // All action keys share a 300 ms debounce through LastKeyDown, so a second
                        // press within 300 ms is dropped. F1 also requires the create button to be
                        // visible.
                        if (DateTime.Now - LastKeyDown > TimeSpan.FromMilliseconds(300) && ShowCreateOrderButton)
                        {
                            RunCreateOrder();

                            LastKeyDown = DateTime.Now;
                        }

                        return true;

                    case KeyCode.F2:
                        if (DateTime.Now - LastKeyDown > TimeSpan.FromMilliseconds(300))
                        {
                            RunFindOrder();

                            LastKeyDown = DateTime.Now;
                        }

                        return true;

                    case KeyCode.F9:
                        if (DateTime.Now - LastKeyDown > TimeSpan.FromMilliseconds(300))
                        {
                            // RunGetConfig comes from the base view model.
                            RunGetConfig();

                            LastKeyDown = DateTime.Now;
                        }

                        return true;

                    case KeyCode.Enter:
                        if (DateTime.Now - LastKeyDown > TimeSpan.FromMilliseconds(300))
                        {
                            RunSelectOrder();

                            LastKeyDown = DateTime.Now;
                        }

                        return true;

                    case KeyCode.Back:
                        if (DateTime.Now - LastKeyDown > TimeSpan.FromMilliseconds(300))
                        {
                            RunGoBack();

                            LastKeyDown = DateTime.Now;
                        }

                        return true;
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Rebuilds Orders from the routine's folder, one JSON file per order, and enables send-all
        /// when any files exist.
        /// </summary>
        public void GetOrders()
        {
            Orders = new ObservableCollection<ObservableDictionary<String, Object>>();

            var folder = Routine.EqualsIgnoreCase("purchaseorder") ? "PurchaseOrders" : Routine + "s";
            var files = fileService.GetFiles(folder);

            if (files != null && files.Any())
            {
                foreach (var filename in files)
                {
                    var order = GetOrder(filename);

                    // A file that cannot be read or parses to nothing is overwritten with a stub
                    // holding only orderno "0" and its filename. It then still shows in the list,
                    // and DeleteOrder can remove its file.
                    if (order == null || order.Count == 0)
                    {
                        // Only the name part of the path is stored, because DeleteOrder joins that
                        // name to the routine folder itself.
                        var name = Path.GetFileName(filename);
                        order = new Dictionary<string, object> { { "orderno", "0" }, { "filename", name } };
                        var contents = JsonConvert.SerializeObject(order);

                        fileService.WriteFile(filename, contents);
                    }

                    Orders.Add(order.ToObservable());
                }

                // Set only when files were found. An empty folder leaves CanSendAll as ApplyConfig
                // left it.
                CanSendAll = true;
            }
        }

        /// <summary>
        /// Parses one order file into a dictionary. Returns null if reading or parsing throws.
        /// </summary>
        public IDictionary<string, object> GetOrder(string filename)
        {
            IDictionary<string, object> order = null;

            try
            {
                order = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile(filename));

                // A blank orderno becomes "0", which SendAll leaves out of its completion message.
                if (order != null && string.IsNullOrWhiteSpace(order.Get("orderno")))
                {
                    order["orderno"] = "0";
                }
            }
            catch { }

            return order;
        }

        /// <summary>
        /// Sums each order's totalprice as a double and formats the result with the current
        /// culture. For example, 10.5 and 4.25 give "14.75", and an empty or null list gives "0".
        /// Any exception leaves the previous text in place.
        /// </summary>
        public void SetTotalPrice()
        {
            try
            {
                if (Orders != null && Orders.Any())
                {
                    TotalPrice = Orders.Sum(l => l.Get<double>("totalprice")).ToString();
                }
                else
                {
                    TotalPrice = "0";
                }
            }
            catch { }
        }

        /// <summary>
        /// Points the shared key, scanner and barcode back handlers at this page, so hardware keys
        /// reach KeyDown and a barcode back command runs RunGoBack.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = RunGoBack;
            }
            catch { }
        }

        /// <summary>
        /// Sets the same three handlers to null, so this page no longer receives keys, scans or
        /// barcode back commands.
        /// </summary>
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

        /// <summary>
        /// Registered as the scanner callback in Activate. Scans received on this page cause no
        /// action.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
        }

        #endregion
    }
}
