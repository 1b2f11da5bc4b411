/*
 * Backs the main menu page. It turns configuration into a list of menu tiles and sends a tapped or
 * keyed routine to the page that handles it. Navigation enters through OnNavigatingTo and
 * OnNavigatedTo, which call ApplyConfig; ApplyConfig queues SetMenuItems on the main thread, and
 * SetMenuItems builds each tile with CreateMenuItem, sharing ShortcutCounter to number
 * hardware-key shortcuts. A click goes through MenuItemClicked, which maps a custom routine onto a
 * built-in one through its InheritFrom setting and calls a starter. Each starter sets IsBusy and
 * runs a NavigateTo helper on a pool thread; the helper navigates on the main thread and clears
 * IsBusy. Activate hooks the global key, scanner and logout handlers, and Deactivate unhooks them.
 */
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model for the menu page. It holds the tile collection, the state of the settings PIN
    /// dialog, and the labels and shortcuts of the Data and Settings buttons.
    /// </summary>
    public class MenuPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Services are stored here as well as being handed to the base constructor, and the
        /// methods of this class use these fields.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IDialogService dialogService;
        private readonly IDataService dataService;
        private readonly IDeviceService deviceService;
        private readonly IFileService fileService;
        private readonly ITimeService timeService;
        private readonly IApiCallManager apiCallManager;
        private readonly IConfigService configService;
        private readonly IBxRepository bxRepository;
        private readonly IPrintService printService;

        /// <summary>
        /// The status, translation, toast and error-report services are not stored here. The status
        /// service is used only once, for InitStatus, and the other three go only to the base
        /// class.
        /// </summary>
        public MenuPageViewModel(
            INavigationService navigationService,
            IDialogService dialogService,
            IDataService dataService,
            IDeviceService deviceService,
            IFileService fileService,
            ITimeService timeService,
            IApiCallManager apiCallManager,
            ITranslationService translationService,
            IConfigService configService,
            IBxRepository bxRepository,
            IPrintService printService,
            IToastService toastService,
            IErrorReportService errorReportService,
            IStatusService statusService) :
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
            this.dataService = dataService;
            this.deviceService = deviceService;
            this.fileService = fileService;
            this.timeService = timeService;
            this.apiCallManager = apiCallManager;
            this.configService = configService;
            this.bxRepository = bxRepository;
            this.printService = printService;

            statusService.InitStatus();

            // The List constructor copies OriginalModules, so ApplyConfig can append to or replace
            // MenuItemList without changing OriginalModules.
            MenuItemList = new List<string>(OriginalModules);
            // Gives the view a delegate that takes a routine name; it runs the same dispatch as
            // the hardware-key path in KeyDown.
            MenuItemClickedAction = MenuItemClicked;

            // Routine and Screen are base members, set here to fixed values for this page.
            Routine = "general";
            Screen = "entry";
        }

        /// <summary>
        /// Starts non-null. SetMenuItems adds to it without a null check, so it is expected to stay
        /// non-null.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _menuItems = new ObservableCollection<ObservableDictionary<string, object>>();
        /// <summary>
        /// The initial true does not last: every ApplyConfig calls SetDefaultConfig first, which
        /// sets it to false before the employees/enabled setting is read.
        /// </summary>
        private bool _enableEmployees = true;
        private string _employee;
        private bool _employeesDisabled;
        private string _dataButtonText;
        private bool _showDataButton;
        private string _settingsButtonText;
        private bool _showSettingsButton;
        private bool _dialogVisible;
        private string _dialogName = "";
        private string _dialogInput = "";
        private bool _dialogEntryFocus;
        private string _dialogCancelButtonText = "";
        private string _dialogOkButtonText = "";

        private Action<string> _menuItemClickedAction;
        public Action<string> MenuItemClickedAction
        {
            get => _menuItemClickedAction;
            set => SetProperty(ref _menuItemClickedAction, value);
        }

        /// <summary>
        /// The routine names, in order, that SetMenuItems turns into tiles. OnNavigatedTo also
        /// searches this list for the auto-start module.
        /// </summary>
        public List<string> MenuItemList { get; set; }
        /// <summary>
        /// Filled only by ApplyConfig from employees/required. SetDefaultConfig does not reset it,
        /// so a blank setting leaves the previous value. When it is true on a start-up navigation,
        /// OnNavigatedTo opens employee selection.
        /// </summary>
        public bool RequireEmployee { get; set; }
        public ObservableCollection<ObservableDictionary<string, object>> MenuItems
        {
            get => _menuItems;
            set
            {
                SetProperty(ref _menuItems, value);
            }
        }

        /// <summary>
        /// The setter always writes EmployeesDisabled as the inverse, even when SetProperty sees no
        /// change, so the two properties cannot disagree.
        /// </summary>
        public bool EnableEmployees
        {
            get => _enableEmployees;
            set
            {
                SetProperty(ref _enableEmployees, value);
                EmployeesDisabled = !value;
            }
        }
        public string Employee
        {
            get => _employee;
            set => SetProperty(ref _employee, value);
        }
        public bool EmployeesDisabled
        {
            get => _employeesDisabled;
            set => SetProperty(ref _employeesDisabled, value);
        }

        public string DataButtonText
        {
            get => _dataButtonText;
            set => SetProperty(ref _dataButtonText, value);
        }
        public bool ShowDataButton
        {
            get => _showDataButton;
            set => SetProperty(ref _showDataButton, value);
        }
        /// <summary>
        /// Assigned only by SetMenuItems, when a hardware keyboard is present and a free digit
        /// exists. KeyDown compares incoming keys against it.
        /// </summary>
        public KeyCode DataShortcut { get; set; }
        public string SettingsButtonText
        {
            get => _settingsButtonText;
            set => SetProperty(ref _settingsButtonText, value);
        }
        public bool ShowSettingsButton
        {
            get => _showSettingsButton;
            set => SetProperty(ref _showSettingsButton, value);
        }
        /// <summary>
        /// Same rules as DataShortcut. SetMenuItems also refuses a value equal to DataShortcut.
        /// </summary>
        public KeyCode SettingsShortcut { get; set; }
        public string DialogName
        {
            get => _dialogName;
            set => SetProperty(ref _dialogName, value);
        }
        public string DialogInput
        {
            get => _dialogInput;
            set => SetProperty(ref _dialogInput, value);
        }
        /// <summary>
        /// While true, KeyDown ignores every key, so shortcuts cannot fire behind the PIN dialog.
        /// </summary>
        public bool DialogVisible
        {
            get => _dialogVisible;
            set => SetProperty(ref _dialogVisible, value);
        }

        /// <summary>
        /// Set to true when the dialog opens and again after a failed PIN, so the entry gets focus
        /// back.
        /// </summary>
        public bool DialogEntryFocus
        {
            get => _dialogEntryFocus;
            set => SetProperty(ref _dialogEntryFocus, value);
        }

        public string DialogCancelButtonText
        {
            get => _dialogCancelButtonText;
            set => SetProperty(ref _dialogCancelButtonText, value);
        }
        public string DialogOkButtonText
        {
            get => _dialogOkButtonText;
            set => SetProperty(ref _dialogOkButtonText, value);
        }

        /// <summary>
        /// Holds the last MenuItems setting that ApplyConfig applied. ApplyConfig compares the new
        /// setting against it and skips rebuilding MenuItemList when they match. The default text
        /// lists the same thirteen modules as OriginalModules, in the same order.
        /// </summary>
        public string MenuItemsSetting { get; set; } = "StockCount, NewOrder, SalesOrder, PurchaseOrder, Pickinglist, Receivelist, Productlookup, StockTransfer, Labels, Delivery, Location, Evis, Transport";
        /// <summary>
        /// The thirteen routines that MenuItemClicked and CreateMenuItem handle directly. Any other
        /// routine name must name one of these in its InheritFrom setting before it can be opened.
        /// </summary>
        public List<string> OriginalModules { get; set; } = new List<string>() {
            "StockCount",
            "NewOrder",
            "SalesOrder",
            "PurchaseOrder",
            "Pickinglist",
            "Receivelist",
            "Productlookup",
            "StockTransfer",
            "Labels",
            "Delivery",
            "Location",
            "Evis",
            "Transport" };
        /// <summary>
        /// The next digit to hand out as a hardware shortcut. SetMenuItems resets it to 1. It wraps
        /// from 9 to 0, so the tenth numbered item gets 0 and the eleventh gets 1 again.
        /// </summary>
        public int ShortcutCounter { get; set; } = 1;

        /// <summary>
        /// Each of these is an expression-bodied property, so every read creates a new BxCommand,
        /// each built with timeService. DialogOkCommand and DialogCompletedCommand both run the
        /// same DialogOk check.
        /// </summary>
        public BxCommand DataCommand => new BxCommand(timeService, DataWithDialog);
        public BxCommand SettingsCommand => new BxCommand(timeService, () => Settings());
        public BxCommand SelectEmployeeCommand => new BxCommand(timeService, () => SelectEmployee());
        public BxCommand DialogCancelCommand => new BxCommand(timeService, DialogCancel);
        public BxCommand DialogOkCommand => new BxCommand(timeService, async () => await DialogOk());
        public BxCommand DialogCompletedCommand => new BxCommand(timeService, async () => await DialogOk());

        /// <summary>
        /// Stores the routine name as given in CurrentSession before any inheritance is resolved,
        /// so the session keeps the configured name. Example: a custom "ReturnOrder" with
        /// InheritFrom "SalesOrder" dispatches to SalesOrder("ReturnOrder"), and that starter reads
        /// its settings under "ReturnOrder". Inheritance is followed one level only. If InheritFrom
        /// names another custom routine, the chain below does not match it and the final else
        /// throws. Every exception is shown as an alert.
        /// </summary>
        public void MenuItemClicked(string routine)
        {
            try
            {
                var originalRoutine = routine;
                CurrentSession.Instance.CurrentRoutine = routine;

                // The check ignores case, so "stockcount" counts as a built-in and skips the
                // InheritFrom lookup.
                if (!OriginalModules.Contains(routine, StringComparer.OrdinalIgnoreCase))
                {
                    var inheritFrom = configService.GetSetting(routine, "InheritFrom");
                    if (String.IsNullOrWhiteSpace(inheritFrom))
                        throw new BxException($"{Text("Inherit from not set for routine")}: {routine}");
                    routine = inheritFrom;
                }

                // Only NewOrder, SalesOrder, Pickinglist and StockTransfer receive
                // originalRoutine, because they read per-routine settings or files by that name.
                // The other starters take no argument.
                if (routine.EqualsIgnoreCase("StockCount"))
                    StockCount();
                else if (routine.EqualsIgnoreCase("NewOrder"))
                    NewOrder(originalRoutine);
                else if (routine.EqualsIgnoreCase("SalesOrder"))
                    SalesOrder(originalRoutine);
                else if (routine.EqualsIgnoreCase("PurchaseOrder"))
                    PurchaseOrder();
                else if (routine.EqualsIgnoreCase("Pickinglist"))
                    Pickinglist(originalRoutine);
                else if (routine.EqualsIgnoreCase("Receivelist"))
                    Receivelist();
                else if (routine.EqualsIgnoreCase("Productlookup"))
                    Products();
                else if (routine.EqualsIgnoreCase("StockTransfer"))
                    StockTransfer(originalRoutine);
                else if (routine.EqualsIgnoreCase("Labels"))
                    Labels();
                else if (routine.EqualsIgnoreCase("Delivery"))
                    Delivery();
                else if (routine.EqualsIgnoreCase("Location"))
                    Location();
                else if (routine.EqualsIgnoreCase("Evis"))
                    Evis();
                else if (routine.EqualsIgnoreCase("Transport"))
                    Transport();
                else
                    throw new BxException($"{routine} {Text("is not a valid routine")}");
            }
            catch (Exception e)
            {
                // Not awaited, because this method is void. The alert plays sounds unless
                // system/sounds is exactly "false", so an unset setting means sounds are on. The
                // handlers below use the same rule.
                dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false");

            }
        }

        /// <summary>
        /// Same pattern as the other starters: IsBusy is raised on the caller's thread, and the
        /// helper runs on a pool thread without being awaited, so this method returns at once. The
        /// helper catches its own errors and always clears IsBusy in finally.
        /// </summary>
        public void Labels()
        {
            IsBusy = true;
            Task.Run(() => NavigateToPrintQueuePage());
        }
        /// <summary>
        /// Runs on a pool thread. It blocks that thread for 100 ms, then queues the navigation onto
        /// the main thread through RunOnMainThread. The finally block queues IsBusy = false on both
        /// the success and the error path.
        /// </summary>
        public void NavigateToPrintQueuePage()
        {
            try
            {
                Task.Delay(100).Wait();

                // Only the key "open" carries meaning here; its value is an empty string.
                var parameters = new NavigationParameters { { "open", "" } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PrintQueuePage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Starts DeliveryPage through the same busy-flag and background-task pattern as Labels.
        /// </summary>
        public void Delivery()
        {
            IsBusy = true;
            Task.Run(() => NavigateToDeliveryPage());
        }
        public void NavigateToDeliveryPage()
        {
            try
            {
                Task.Delay(100).Wait();

                // Passes the same "open" key as the print queue and stock count pages.
                var parameters = new NavigationParameters { { "open", "" } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("DeliveryPage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Starts LocationPage through the same pattern.
        /// </summary>
        public void Location()
        {
            IsBusy = true;
            Task.Run(() => NavigateToLocationPage());
        }
        public void NavigateToLocationPage()
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "open", "" } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("LocationPage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Starts EvisPage through the same pattern.
        /// </summary>
        public void Evis()
        {
            IsBusy = true;
            Task.Run(() => NavigateToEvisPage());
        }
        public void NavigateToEvisPage()
        {
            try
            {
                Task.Delay(100).Wait();

                // Unlike the print queue, delivery and location pages, this navigation passes no
                // parameters.
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("EvisPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Starts TransportMenuPage through the same pattern, with no parameters.
        /// </summary>
        public void Transport()
        {
            IsBusy = true;
            Task.Run(() => NavigateToTransportMenuPage());
        }
        public void NavigateToTransportMenuPage()
        {
            try
            {
                Task.Delay(100).Wait();
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("TransportMenuPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Checks the typed PIN against system/settingspin, ignoring case, so "AB12" matches a
        /// configured "ab12". On a match it hides and clears the dialog, then calls
        /// Settings(false), which skips the PIN check and navigates. On a mismatch it awaits the
        /// alert and then puts focus back on the entry. The input is left as typed so it can be
        /// edited.
        /// </summary>
        private async Task DialogOk()
        {
            try
            {
                var isMatch = String.Equals(DialogInput, configService.GetSetting("system", "settingspin"), StringComparison.OrdinalIgnoreCase);

                if (isMatch)
                {
                    DialogVisible = false;
                    DialogInput = "";
                    this.Settings(false);
                }
                else
                {
                    await dialogService.DisplayAlert($"{Text("Error")}", $"{Text("Wrong password")}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false");
                    deviceService.RunOnMainThread(() => DialogEntryFocus = true);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false");
                deviceService.RunOnMainThread(() => DialogEntryFocus = true);
            }
        }
        /// <summary>
        /// Clears the input before hiding the dialog, so the next time the dialog opens it starts
        /// empty.
        /// </summary>
        private void DialogCancel()
        {
            DialogInput = "";
            DialogVisible = false;
        }

        /// <summary>
        /// Starts PurchaseOrderMenuPage through the same pattern, with no parameters.
        /// </summary>
        public void PurchaseOrder()
        {
            IsBusy = true;
            Task.Run(() => NavigateToPurchaseOrderMenuPage());
        }
        public void NavigateToPurchaseOrderMenuPage()
        {
            try
            {
                Task.Delay(100).Wait();

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PurchaseOrderMenuPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// An async void starter: IsBusy is raised inside the try, and the delivery-method download
        /// is awaited before navigation. Delivery methods are fetched only when DeliveryMethod is
        /// "true", DownloadDeliveryMethods is not "false" (unset counts as allowed), and no
        /// DeliveryMethod table exists yet. An existing table is reused as it is. The catch clears
        /// IsBusy itself, because on that path the navigation helper that would clear it never
        /// runs.
        /// </summary>
        public async void Pickinglist(string routine)
        {
            try
            {
                IsBusy = true;
                
                if (configService.GetSetting(routine, "DeliveryMethod") == "true"
                    && configService.GetSetting(routine, "DownloadDeliveryMethods") != "false")
                {
                    // Counts rows in SQLite's schema table that describe a table named
                    // DeliveryMethod, which gives 0 or 1.
                    var deliveryMethodCheck = $"SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'DeliveryMethod';";
                    var deliverycCount = bxRepository.ExecuteScalar<int>(deliveryMethodCheck);
                    if (deliverycCount == 0)
                        await dataService.GetDeliveryMethods();
                }

                // Must run before navigation, so that GlobalContext holds this routine's offline
                // flag when the picking menu opens.
                LoadOfflinePicking(routine);

                await Task.Run(() => NavigateToPickingMenuPage());
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Reads a per-routine JSON boolean into GlobalContext.OfflinePicking. "Pickinglist", in
        /// any case, uses BxOfflinePicking.json. A custom routine "Pickinglist2" uses
        /// BxOfflinePickinglist2.json. When the file is absent the flag is left as it was, and a
        /// file that does not hold a JSON boolean makes the deserializer throw into Pickinglist's
        /// catch.
        /// </summary>
        public void LoadOfflinePicking(string routine)
        {
            var filename = routine.EqualsIgnoreCase("pickinglist") ? "BxOfflinePicking.json" : "BxOffline" + routine + ".json";
            if (fileService.FileExists(filename))
            {
                var offlinePickingJson = fileService.ReadFile(filename);
                GlobalContext.Instance.OfflinePicking = JsonConvert.DeserializeObject<bool>(offlinePickingJson);
            }
        }

        /// <summary>
        /// Called from Pickinglist through an awaited Task.Run. It waits 100 ms, navigates on the
        /// main thread, and clears IsBusy in finally.
        /// </summary>
        public void NavigateToPickingMenuPage()
        {
            try
            {
                Task.Delay(100).Wait();

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PickingMenuPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Chooses the page from this routine's OrderHead setting. Only the exact value "first"
        /// opens the send page; any other value, or no value, opens StockTransferPage. Both pages
        /// get the "create" key.
        /// </summary>
        public void StockTransfer(string routine)
        {
            IsBusy = true;
            if (configService.GetSetting(routine, "OrderHead") == "first")
            {
                Task.Run(() => NavigateToStockTransferSendPage());
            }
            else
            {
                Task.Run(() => NavigateToStockTransferPage());
            }
        }
        /// <summary>
        /// Same pattern as the other helpers, passing an empty "create" parameter to
        /// StockTransferPage.
        /// </summary>
        public void NavigateToStockTransferPage()
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "create", "" } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockTransferPage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Same as NavigateToStockTransferPage, but targets StockTransferSendPage.
        /// </summary>
        public void NavigateToStockTransferSendPage()
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "create", "" } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockTransferSendPage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Reached from SelectEmployeeCommand with fromStartUp false, and from OnNavigatedTo with
        /// true when an employee is required at start-up.
        /// </summary>
        private void SelectEmployee(bool fromStartUp = false)
        {
            IsBusy = true;
            Task.Run(() => NavigateToUserSettingsPage(fromStartUp));
        }
        /// <summary>
        /// Passes null parameters unless fromStartUp is set; in that case the key "fromStartUp" is
        /// sent with an empty value.
        /// </summary>
        public void NavigateToUserSettingsPage(bool fromStartUp)
        {
            try
            {
                Task.Delay(100).Wait();
                NavigationParameters paramteres = null;

                if (fromStartUp)
                    paramteres = new NavigationParameters { { "fromStartUp", "" } };

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("UserSettingsPage", paramteres));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// When the routine's ForCustomer setting is "true", it skips the order menu and opens
        /// OrderPage directly, reusing a saved order if one exists. Otherwise it opens
        /// OrderMenuPage.
        /// </summary>
        public void SalesOrder(string routine)
        {
            IsBusy = true;

            if (configService.GetSetting(routine, "ForCustomer") == "true")
                Task.Run(() => NavigateToOrderPage(routine, true));
            else
                Task.Run(() => NavigateToOrderMenuPage());
        }
        /// <summary>
        /// Same pattern, with no parameters.
        /// </summary>
        public void NavigateToOrderMenuPage()
        {
            try
            {
                Task.Delay(100).Wait();

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderMenuPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Opens a new order. checkForExistingOrder is left false, so the routine name passed
        /// through is not used to look for saved files.
        /// </summary>
        public void NewOrder(string routine)
        {
            IsBusy = true;
            Task.Run(() => NavigateToOrderPage(routine));
        }
        /// <summary>
        /// Defaults to the "createOrder" parameter. When checkForExistingOrder is set, it looks in
        /// a folder derived from the routine: "salesorder", in any case, maps to "SalesOrders", and
        /// "ReturnOrder" maps to "ReturnOrders". If that folder holds any files, the first one
        /// GetFiles returns is loaded. The parameters are then replaced by just "order", so
        /// "createOrder" is not sent. Errors from GetOrder end up in the catch as an alert.
        /// </summary>
        public void NavigateToOrderPage(string routine, bool checkForExistingOrder = false)
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "createOrder", "" } };
 
                if (checkForExistingOrder)
                {
                    var directory = routine.EqualsIgnoreCase("salesorder") ? "SalesOrders" : $"{routine}s";
                    var files = fileService.GetFiles(directory);
                    if (files != null && files.Any()) 
                    {
                        var order = GetOrder(files.First());
                        parameters = new NavigationParameters { { "order", order } };
                    }
                }

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("OrderPage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Json.NET deserializes into a dictionary of objects and leaves nested arrays as JArray.
        /// This method turns "lines" into an ObservableCollection of ObservableDictionary so the
        /// order page can bind to it. A missing or empty "orderno" is set to "0". Entries of
        /// "lines" are converted through ToDictionaryList and ToObservable, and the other keys are
        /// returned as deserialized.
        /// </summary>
        public IDictionary<string, object> GetOrder(string filename)
        {
            var order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileService.ReadFile(filename));

            if (!order.ContainsKey("orderno") || String.IsNullOrEmpty(order.Get("orderno", true, true)))
                order["orderno"] = "0";

            if (order.ContainsKey("lines"))
            {
                var lines = order.Get<JArray>("lines", true, true);
                if (lines != null)
                {
                    var linesDict = lines.ToList().ToDictionaryList();
                    var linesObservable = new ObservableCollection<ObservableDictionary<string, object>>();
                    foreach (var line in linesDict)
                    {
                        linesObservable.Add(line.ToObservable());
                    }
                    order["lines"] = linesObservable;
                }
            }

            return order;
        }

        /// <summary>
        /// Starts GoodsreceiptMenuPage through the same pattern, with no parameters.
        /// </summary>
        public void Receivelist()
        {
            IsBusy = true;
            Task.Run(() => NavigateToGoodsreceiptPage());
        }
        public void NavigateToGoodsreceiptPage()
        {
            try
            {
                Task.Delay(100).Wait();

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("GoodsreceiptMenuPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Starts StockCountPage through the same pattern, with the "open" key.
        /// </summary>
        public void StockCount()
        {
            IsBusy = true;
            Task.Run(() => NavigateToStockCountPage());
        }
        public void NavigateToStockCountPage()
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters { { "open", "" } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("StockCountPage", parameters));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// With usepin true and a non-blank system/settingspin, it only shows the PIN dialog, on
        /// the main thread, and returns; DialogOk later calls Settings(false) once the PIN matches.
        /// With no PIN configured, or with usepin false, it navigates straight to SettingsPage.
        /// SettingsCommand and the settings key both use the default true.
        /// </summary>
        private void Settings(bool usepin = true)
        {
            if (usepin && !String.IsNullOrWhiteSpace(configService.GetSetting("system", "settingspin")))
            {
                deviceService.RunOnMainThread(() =>
                {
                    DialogVisible = true;
                    DialogEntryFocus = true;
                });
                return;
            }

            IsBusy = true;
            Task.Run(() => NavigateToSettingsPage());
        }
        /// <summary>
        /// Same pattern, with no parameters.
        /// </summary>
        public void NavigateToSettingsPage()
        {
            try
            {
                Task.Delay(100).Wait();

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("SettingsPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Starts ProductPage through the same pattern.
        /// </summary>
        public void Products()
        {
            IsBusy = true;
            Task.Run(() => NavigateToProductPage());
        }
        public void NavigateToProductPage()
        {
            try
            {
                Task.Delay(100).Wait();

                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductPage"));
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// An employee passed in selectedEmployee takes precedence over the session's
        /// LoginSettings. If neither is present, Employee keeps its previous value. When the
        /// navigation carries "login", ApplyConfig and TranslateText are skipped here, because
        /// OnNavigatedTo runs them after downloading the profile settings.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (parameters.ContainsKey("selectedEmployee"))
                {
                    var employee = parameters.GetValue<ObservableDictionary<string, object>>("selectedEmployee");
                    Employee = employee.Get("employeename", true, true);

                }
                else if (CurrentSession.Instance.LoginSettings != null)
                    Employee = CurrentSession.Instance.LoginSettings.Employeename;

                if (!parameters.ContainsKey("login"))
                {
                    ApplyConfig();
                    TranslateText();
                }
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
        }
        /// <summary>
        /// Fetches profile settings through the API manager. A failure is shown as an alert and not
        /// rethrown, so OnNavigatedTo goes on to apply whatever settings are already stored. The
        /// finally block clears IsBusy, which OnNavigatedTo raised before calling this.
        /// </summary>
        public async Task DownloadConfigs()
        {
            try
            {
                await apiCallManager.GetProfileSettings(false);
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(()
                    => dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false"));
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        /// <summary>
        /// Resets defaults first, so a blank setting falls back to the default instead of keeping
        /// the previous value. RequireEmployee is the one value not covered by that reset. Each
        /// boolean setting is applied only when non-blank, and any non-blank value other than
        /// "true" means false.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            var enableEmployees = configService.GetSetting("employees", "enabled");
            if (!String.IsNullOrWhiteSpace(enableEmployees))
                this.EnableEmployees = enableEmployees == "true";

            var requireEmployee = configService.GetSetting("employees", "required");
            if (!String.IsNullOrWhiteSpace(requireEmployee))
                this.RequireEmployee = requireEmployee == "true";

            // Rebuilds MenuItemList only when the setting is non-blank and differs from the last
            // one applied. Entries are split on commas and trimmed, and then every built-in module
            // not listed is appended in its original order. Example: "Labels, StockCount" becomes
            // Labels, StockCount, then NewOrder through Transport. Every built-in is therefore
            // always in the list, and whether it shows depends on its enabled setting. A setting
            // that later turns blank leaves the last list in place.
            var moduleMenuItems = configService.GetSetting("general", "MenuItems", true);
            if (!String.IsNullOrWhiteSpace(moduleMenuItems) && !moduleMenuItems.EqualsIgnoreCase(MenuItemsSetting, true))
            {
                MenuItemsSetting = moduleMenuItems;
                this.MenuItemList = moduleMenuItems.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();

                foreach (var missing in OriginalModules.Where(m => !MenuItemList.Contains(m, StringComparer.OrdinalIgnoreCase)).ToList())
                    this.MenuItemList.Add(missing);
            }

            // Queued on the main thread because SetMenuItems changes the ObservableCollection that
            // the view binds to.
            deviceService.RunOnMainThread(() => SetMenuItems(MenuItemList));

            var showDataButton = configService.GetSetting("system", "ShowDataButton");
            if (!String.IsNullOrWhiteSpace(showDataButton))
                this.ShowDataButton = showDataButton == "true";

            var showSettingsButton = configService.GetSetting("system", "ShowSettingsButton");
            if (!String.IsNullOrWhiteSpace(showSettingsButton))
                this.ShowSettingsButton = showSettingsButton == "true";
        }
        /// <summary>
        /// Defaults applied before each ApplyConfig: employees off, and both the Data and Settings
        /// buttons shown.
        /// </summary>
        public void SetDefaultConfig()
        {
            EnableEmployees = false;
            ShowDataButton = true;
            ShowSettingsButton = true;
        }

        /// <summary>
        /// Resets the button and dialog labels to their Text lookups, without the digit prefix that
        /// SetMenuItems adds.
        /// </summary>
        public override void TranslateText()
        {
            DataButtonText = Text("Data");
            SettingsButtonText = Text("Settings");
            DialogName = Text("Password");
            DialogCancelButtonText = Text("CANCEL");
            DialogOkButtonText = Text("OK");
        }
        /// <summary>
        /// Rebuilds the tiles from scratch and restarts numbering at 1. Only enabled items are
        /// added, and disabled ones do not use up a shortcut number. With a hardware keyboard, the
        /// Data and Settings buttons then get the next free digits. Example: three enabled items
        /// get 1, 2 and 3, Data gets 4, and Settings gets 5. Settings does not advance the counter
        /// afterwards.
        /// </summary>
        public void SetMenuItems(List<string> menuItemRoutines)
        {
            //workaround to reload menu items due to shortcuts becoming unavailable
            if (MenuItems?.Count > 0)
                MenuItems.Clear();

            ShortcutCounter = 1;

            foreach (var routine in menuItemRoutines)
            {
                var menuItem = CreateMenuItem(routine);

                if (menuItem.Get<bool>("enabled", true, true))
                    MenuItems.Add(menuItem);
            }

            // Shortcuts are assigned only when the session reports a hardware keyboard. Without
            // one, DataShortcut and SettingsShortcut keep their previous values.
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                // Set hardware shortcuts for hard function buttons
                if (ShowDataButton && Enum.TryParse($"Num{ShortcutCounter}", true, out KeyCode dataShortcut) && !ShortcutIsTaken(dataShortcut))
                {
                    DataButtonText = $"{ShortcutCounter}. {DataButtonText}";
                    DataShortcut = dataShortcut;
                    // Advanced only when Data took the digit. If Data's digit was already taken,
                    // Settings tries the same digit next.
                    ShortcutCounter = ShortcutCounter == 9 ? 0 : ShortcutCounter + 1;
                }
                if (ShowSettingsButton && Enum.TryParse($"Num{ShortcutCounter}", true, out KeyCode settingsShortcut) && !ShortcutIsTaken(settingsShortcut) && settingsShortcut != DataShortcut)
                {
                    SettingsButtonText = $"{ShortcutCounter}. {SettingsButtonText}";
                    SettingsShortcut = settingsShortcut;
                }
            }
        }

        /// <summary>
        /// A disabled routine returns a dictionary holding only "enabled", which SetMenuItems then
        /// drops. Built-ins get a fixed icon name, a color string and a label. Sales, Purchase and
        /// Labels add a count suffix unless their Show...Count setting is "false"; for example,
        /// three files in SalesOrders give "Sales (3)". Routine names are not resolved through
        /// InheritFrom here, so a custom routine takes the final branch: it gets no default icon,
        /// and its count appears only when ShowOrderCount is "true".
        /// </summary>
        public ObservableDictionary<string, object> CreateMenuItem(string routine)
        {
            var menuItem = new ObservableDictionary<string, object>();

            var enabled = GetMenuItemEnabled(routine);
            menuItem["enabled"] = enabled;

            if (!enabled)
                return menuItem;

            string icon = "";
            string iconColor = "";
            string text;
            if (routine.EqualsIgnoreCase("StockCount"))
            {
                icon = "fas-list-ol";
                iconColor = "008000";
                text = Text("Count");
            }
            else if (routine.EqualsIgnoreCase("NewOrder"))
            {
                icon = "fas-plus-circle";
                iconColor = "1A237E";
                text = Text("New Order");
            }
            else if (routine.EqualsIgnoreCase("SalesOrder"))
            {
                icon = "fas-shopping-cart";
                iconColor = "00CCFF";
                text = Text("Sales");

                if (configService.GetSetting("salesorder", "ShowSalesOrderCount") != "false")
                {
                    var salesCount = GetOrderCount("SalesOrders");
                    if (salesCount > 0)
                        text += $" ({salesCount})";
                }
            }
            else if (routine.EqualsIgnoreCase("PurchaseOrder"))
            {
                icon = "fas-edit";
                iconColor = "000080";
                text = Text("Purchase");

                if (configService.GetSetting("purchaseorder", "ShowPurchaseOrderCount") != "false")
                {
                    var purchaseCount = GetOrderCount("PurchaseOrders");
                    if (purchaseCount > 0)
                        text += $" ({purchaseCount})";
                }
            }
            else if (routine.EqualsIgnoreCase("Pickinglist"))
            {
                icon = "fas-box-open";
                iconColor = "660066";
                text = Text("Picking");
            }
            else if (routine.EqualsIgnoreCase("Receivelist"))
            {
                icon = "fas-truck";
                iconColor = "000080";
                text = Text("Receiving");
            }
            else if (routine.EqualsIgnoreCase("Productlookup"))
            {
                icon = "fas-book";
                iconColor = "68228B";
                text = Text("Products");
            }
            else if (routine.EqualsIgnoreCase("StockTransfer"))
            {
                icon = "far-exchange-alt";
                iconColor = "663300";
                text = Text("Stocktransfer");
            }
            else if (routine.EqualsIgnoreCase("Labels"))
            {
                icon = "far-barcode";
                iconColor = "663300";
                text = Text("Labels");

                if (configService.GetSetting("labels", "ShowPrintQueueCount") != "false")
                {
                    var printCount = printService.GetPrintQueue()?.Count ?? 0;
                    if (printCount > 0)
                        text += $" ({printCount})";
                }
            }
            else if (routine.EqualsIgnoreCase("Delivery"))
            {
                icon = "fas-pencil-alt";
                iconColor = "6600CC";
                text = Text("Delivery");
            }
            else if (routine.EqualsIgnoreCase("Location"))
            {
                icon = "far-cabinet-filing";
                iconColor = "68228B";
                text = Text("Location");
            }
            else if (routine.EqualsIgnoreCase("Evis"))
            {
                icon = "fas-prescription-bottle-alt";
                iconColor = "FF0000";
                text = Text("Evis");
            }
            else if (routine.EqualsIgnoreCase("Transport"))
            {
                icon = "fas-truck-moving";
                iconColor = "6600CC";
                text = Text("Transport");
            }
            else
            {
                text = Text(routine);

                if (configService.GetSetting(routine, "ShowOrderCount") == "true")
                {
                    var count = GetOrderCount($"{routine}s");
                    if (count > 0)
                        text += $" ({count})";
                }
            }

            // A non-blank MenuIcon or MenuIconColor setting under the routine replaces the
            // built-in default. These are a custom routine's only source of an icon.
            menuItem["icon"] = string.IsNullOrWhiteSpace(configService.GetSetting(routine,"MenuIcon")) ? icon : configService.GetSetting(routine, "MenuIcon");
            menuItem["iconcolor"] = string.IsNullOrWhiteSpace(configService.GetSetting(routine,"MenuIconColor")) ? iconColor : configService.GetSetting(routine, "MenuIconColor");
            // MenuItemClicked later reads this key when the tile's shortcut is pressed.
            menuItem["routine"] = routine;

            // A configured Shortcut wins over the running counter. Any digit from 0 to 9 maps to
            // Num0 to Num9 and advances the counter, even when it was configured. Example: a first
            // item configured "5" takes Num5, and the next default item gets "2". Any other text
            // is parsed as a KeyCode name, such as "F2", without touching the counter. The label
            // is prefixed with the shortcut text as written, for example "F2. Sales".
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                // Set hardware shortcuts for menu items
                var shortcut = String.IsNullOrWhiteSpace(configService.GetSetting(routine, "Shortcut", true)) ? ShortcutCounter.ToString() : configService.GetSetting(routine, "Shortcut", true);
                KeyCode shortcutKeyCode;
                bool tryParseResult;
                if (int.TryParse(shortcut, out var shortcutNumber) && shortcutNumber >= 0 && shortcutNumber <= 9)
                {
                    tryParseResult = Enum.TryParse($"Num{shortcutNumber}", true, out shortcutKeyCode);
                    ShortcutCounter = ShortcutCounter == 9 ? 0 : ShortcutCounter + 1;
                }
                else
                {
                    tryParseResult = Enum.TryParse(shortcut, true, out shortcutKeyCode);
                }
                // If the key does not parse, or an earlier tile already has it, this tile gets no
                // shortcut and no prefix. A digit drawn from the counter is still used up in that
                // case.
                if (tryParseResult && !ShortcutIsTaken(shortcutKeyCode))
                {
                    menuItem["shortcut"] = shortcutKeyCode;
                    text = shortcut + ". " + text;
                }
            }
            menuItem["text"] = text;

            return menuItem;
        }

        /// <summary>
        /// NewOrder is controlled by salesorder/ShowNewOrderButton; every other routine is
        /// controlled by its own "enabled" setting. Both require exactly "true", so an unset
        /// setting hides the tile.
        /// </summary>
        public bool GetMenuItemEnabled(string routine)
        {
            bool enabled;
            if (routine.EqualsIgnoreCase("NewOrder"))
                enabled = configService.GetSetting("salesorder", "ShowNewOrderButton") == "true";
            else
                enabled = configService.GetSetting(routine, "enabled") == "true";

            return enabled;
        }

        /// <summary>
        /// Looks only at tiles already added to MenuItems, so the tile being built is not counted.
        /// With a null collection the lifted comparison null &gt; 0 is false, so the key counts as
        /// free.
        /// </summary>
        public bool ShortcutIsTaken(KeyCode keyCode) => MenuItems?.Count(m => m.Get<KeyCode>("shortcut", true, true) == keyCode) > 0;

        /// <summary>
        /// Returns the number of files in the folder. A null result or any exception yields 0, so a
        /// missing folder does not stop the menu from being built.
        /// </summary>
        public int GetOrderCount(string directory)
        {
            var count = 0;

            try
            {
                var files = fileService.GetFiles(directory);
                if (files != null)
                    count = files.Count;
            }
            catch { }

            return count;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so fromStartUp means "login" is present, or "startup"
        /// is present without "selectedEmployee". Example: {startup, selectedEmployee} gives false,
        /// and {login, selectedEmployee} gives true. A login navigation downloads and applies
        /// configuration here, because OnNavigatingTo skipped that step.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            var fromStartUp = false;

            try
            {
                fromStartUp = parameters.ContainsKey("login") || parameters.ContainsKey("startup") && !parameters.ContainsKey("selectedEmployee");

                if (parameters.ContainsKey("login"))
                {
                    IsBusy = true;

                    await DownloadConfigs();
                    ApplyConfig();
                    TranslateText();
                }

                // The lookup returns the module's spelling from MenuItemList, or null when it is
                // not listed. Built-ins always match, because ApplyConfig appends them all; custom
                // names match only if they appear in the MenuItems setting.
                var autoStartModuleSetting = configService.GetSetting("general", "autoStartModule");
                var autoStartModule = MenuItemList.FirstOrDefault(m => m.EqualsIgnoreCase(autoStartModuleSetting));

                // Employee selection wins over auto-start, so a required employee stops the module
                // from opening on its own. Auto-start reacts only to "startup", never to "login".
                if (RequireEmployee && fromStartUp)
                {
                    SelectEmployee(true);
                }
                else if (parameters.ContainsKey("startup") && !String.IsNullOrWhiteSpace(autoStartModule))
                {
                    MenuItemClicked(autoStartModule);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert($"{Text("Error")}", $"{Text(e.Message)}", $"{Text("OK")}", configService.GetSetting("system", "sounds") != "false");
            }

            // Outside the try, so the timer still starts when configuration or dispatch above has
            // failed.
            if (fromStartUp)
                StartStatusTimer();

            IsNavigating = false;
            RunActivation();
        }
        /// <summary>
        /// Reads general/StatusInterval and falls back to 30 when it is not an integer. "abc" and
        /// "" both give 30, while "-5" parses and is passed as -5. Nothing happens if no
        /// StartStatusTimerAction is registered, and any exception is swallowed.
        /// </summary>
        public void StartStatusTimer()
        {
            try
            {
                if (!int.TryParse(configService.GetSetting("general", "StatusInterval"), out var statusInteval))
                    statusInteval = 30;

                GlobalContext.Instance.StartStatusTimerAction?.Invoke(statusInteval);
            }
            catch { }
        }
        /// <summary>
        /// Returns true when the key belongs to this page, even when the 300 ms debounce drops the
        /// press. It returns false for unmatched keys, while the PIN dialog is visible, and on any
        /// exception. Tile shortcuts are checked first, then Data, Settings and F9. All of them
        /// share LastKeyDown, which is stamped after the action returns, so pressing two different
        /// shortcuts within 300 ms runs only the first.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                if (!DialogVisible && keyCode != KeyCode.Unknown)
                {
                    var menuItem = this.MenuItems.FirstOrDefault(x => x.Get<KeyCode>("shortcut", true, true) == keyCode);
                    if (menuItem != null)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            MenuItemClicked(menuItem.Get("routine", true, true));
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    }

                    if (keyCode == DataShortcut)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            Data();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    }
                    else if (keyCode == SettingsShortcut)
                    {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            Settings();
                            LastKeyDown = DateTime.Now;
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
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Points the single global key, scanner and logout slots at this page. Deactivate sets all
        /// three back to null, after which nothing receives those events until an Activate assigns
        /// them again. OnScanned has an empty body, so scans are taken and have no effect while
        /// this page is active.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.LogOut = LogOut;
            }
            catch { }
        }

        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.LogOut = null;
            }
            catch (Exception) { }
        }


        public void OnScanned(ScannerData scannerData)
        {
        }
    }
}
