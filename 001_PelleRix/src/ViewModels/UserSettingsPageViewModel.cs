/*
 * Drives a screen for picking an employee, either from a list or by typed or scanned search, and
 * hands the choice back to the previous page. On navigation, ApplyConfig and TranslateText set up
 * the screen, and the list may be loaded through GetEmployees, which uses the configured search
 * method to decide between online and offline lookups. A selection goes through SelectEmployee,
 * which opens a pin dialog when the employee has a pin code; otherwise it goes back with the
 * employee stored under ReturnParameterName. Scanner input and hardware keys reach this class only
 * between Activate and Deactivate, which attach and detach handlers on shared singletons.
 * Long-running work sets IsBusy first, and a finally block later clears it on the main thread.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PelleRix;
using PelleRix.Exceptions;
using PelleRix.ViewModels;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model for the employee selection page; every alert it shows passes a sound flag that is
    /// true unless the "system"/"sounds" setting is exactly "false".
    /// </summary>
    public class UserSettingsPageViewModel : BxViewModel, INavigationAware
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IApiCallManager apiCallManager;
        private readonly IDeviceService deviceService;
        private readonly IConfigService configService;
        private readonly IEmployeeSearchService employeeSearchService;
        private readonly IErrorReportService errorReportService;

        /// <summary>
        /// Keeps its own references to the services that it also hands to the base class, so that
        /// its methods can call them directly.
        /// </summary>
        public UserSettingsPageViewModel(INavigationService navigationService,
                                         ITimeService timeService,
                                         ITranslationService translationService,
                                         IDialogService dialogService,
                                         IApiCallManager apiCallManager,
                                         IDeviceService deviceService,
                                         IConfigService configService,
                                         IEmployeeSearchService employeeSearchService,
                                         IBxRepository bxRepository,
                                         IDataService dataService,
                                         IFileService fileService,
                                         IToastService toastService,
                                         IErrorReportService errorReportService) : base(navigationService,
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
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.apiCallManager = apiCallManager;
            this.deviceService = deviceService;
            this.configService = configService;
            this.employeeSearchService = employeeSearchService;
            this.errorReportService = errorReportService;
            Routine = "general";
            Screen = "usersettings";
        }
        #region Property
        /// <summary>
        /// Set from the "fromStartUp" navigation key; when true, the return navigation also carries
        /// a "startup" key.
        /// </summary>
        public bool FromStartUp { get; set; }

        /// <summary>
        /// Key under which the chosen employee is returned in the back-navigation parameters; a
        /// caller can replace it through "returnParameterName".
        /// </summary>
        public string ReturnParameterName { get; set; } = "selectedEmployee";

        private string _searchBarPlaceholder = "";
        public string SearchBarPlaceholder
        {
            get => _searchBarPlaceholder;
            set => SetProperty(ref _searchBarPlaceholder, value);
        }

        private string _searchText = "";
        public string SearchText
        {
            get => _searchText;
            set => SetProperty(ref _searchText, value);
        }

        private bool _searchFocused = false;
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }

        private bool _showSearch = true;
        public bool ShowSearch
        {
            get => _showSearch;
            set => SetProperty(ref _showSearch, value);
        }

        /// <summary>
        /// Default column share of 25 for the employee number, paired with 75 for the name;
        /// ApplyConfig can override either one.
        /// </summary>
        private GridLength _employeeColumnWidth = 25.GetGridLength();
        public GridLength EmployeeColumnWidth
        {
            get => _employeeColumnWidth;
            set => SetProperty(ref _employeeColumnWidth, value);
        }

        private string _employeeColumnHeader = "";
        public string EmployeeColumnHeader
        {
            get => _employeeColumnHeader;
            set => SetProperty(ref _employeeColumnHeader, value);
        }

        private GridLength _employeenameColumnWidth = 75.GetGridLength();
        public GridLength EmployeenameColumnWidth
        {
            get => _employeenameColumnWidth;
            set => SetProperty(ref _employeenameColumnWidth, value);
        }

        private string _emploeynameColumnHeader = "";
        public string EmployeenameColumnHeader
        {
            get => _emploeynameColumnHeader;
            set => SetProperty(ref _emploeynameColumnHeader, value);
        }
        /// <summary>
        /// Largest number of results requested from each employee search call;
        /// "usersettings"/"EmployeeLimit" can override it when it parses as an integer.
        /// </summary>
        public int EmployeeLimit { get; set; } = 100;

        /// <summary>
        /// The highlighted employee, and the target of the pin check and the return navigation;
        /// arrow keys, taps, search results and OnNavigatedTo all change it.
        /// </summary>
        private ObservableDictionary<string, object> selectedEmployee;
        public ObservableDictionary<string, object> SelectedEmployee
        {
            get => selectedEmployee;
            set => SetProperty(ref selectedEmployee, value);
        }

        /// <summary>
        /// Replaced as a whole by SetEmployees, not filled item by item, so the view is notified
        /// through SetProperty.
        /// </summary>
        private ObservableCollection<ObservableDictionary<string, object>> _employees = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value);
        }
        /// <summary>
        /// Picks the lookup strategy in GetEmployees; ApplyConfig assigns it straight from
        /// configuration, including when the setting is missing.
        /// </summary>
        public string EmployeeSearchMethod { get; set; }

        private string _backButtonText;
        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }

        private bool _showBackButton = true;
        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }

        private string _refreshButtonText;
        public string RefreshButtonText
        {
            get => _refreshButtonText;
            set => SetProperty(ref _refreshButtonText, value);
        }

        private bool _showRefreshButton = true;
        public bool ShowRefreshButton
        {
            get => _showRefreshButton;
            set => SetProperty(ref _showRefreshButton, value);
        }

        private string _receiveButtonText;
        public string ReceiveButtonText
        {
            get => _receiveButtonText;
            set => SetProperty(ref _receiveButtonText, value);
        }

        private bool _showReceiveButton = true;
        public bool ShowReceiveButton
        {
            get => _showReceiveButton;
            set => SetProperty(ref _showReceiveButton, value);
        }

        private string _dialogName = "";
        public string DialogName
        {
            get => _dialogName;
            set => SetProperty(ref _dialogName, value);
        }
        /// <summary>
        /// Holds the "number - name" text that SetSelectedEmployee builds for the pin dialog.
        /// </summary>
        private string _dialogMessage;
        public string DialogMessage
        {
            get => _dialogMessage;
            set => SetProperty(ref _dialogMessage, value);
        }

        private string _dialogInput = "";
        public string DialogInput
        {
            get => _dialogInput;
            set => SetProperty(ref _dialogInput, value);
        }

        private bool _dialogVisible = false;
        public bool DialogVisible
        {
            get => _dialogVisible;
            set => SetProperty(ref _dialogVisible, value);
        }
        /// <summary>
        /// Set to true on the main thread to pull focus into the pin entry, both when the dialog
        /// opens and after a wrong pin.
        /// </summary>
        private bool _dialogEntryFocus = false;
        public bool DialogEntryFocus
        {
            get => _dialogEntryFocus;
            set => SetProperty(ref _dialogEntryFocus, value);
        }
        /// <summary>
        /// Raised on the main thread after a correct pin so that the view can release focus from
        /// the entry.
        /// </summary>
        private bool _unfocusDialogEntry = false;
        public bool UnfocusDialogEntry
        {
            get => _unfocusDialogEntry;
            set => SetProperty(ref _unfocusDialogEntry, value);
        }

        private string _dialogCancelButtonText = "";
        public string DialogCancelButtonText
        {
            get => _dialogCancelButtonText;
            set => SetProperty(ref _dialogCancelButtonText, value);
        }

        private string _dialogOkButtonText = "";
        public string DialogOkButtonText
        {
            get => _dialogOkButtonText;
            set => SetProperty(ref _dialogOkButtonText, value);
        }
        #endregion

        #region Command
        public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack());
        public BxCommand ReceiveCommand => new BxCommand(timeService, async () => await RunReceive());
        /// <summary>
        /// Wraps the typed SearchText as a GTIN and searches with scanned set to false, which means
        /// focus returns to the search box after a miss.
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, async () => await RunSearch(new ScannerData { GTIN = SearchText }, false));
        public BxCommand RefreshCommand => new BxCommand(timeService, async () => await RunRefresh());
        public BxCommand DialogCancelCommand => new BxCommand(timeService, () => DialogCancel());
        public BxCommand DialogOkCommand => new BxCommand(timeService, () => DialogOk());
        #endregion

        #region Process

        /// <summary>
        /// Checks the typed pin against the selected employee's "pinCode". On a match it closes and
        /// clears the dialog and selects without a second pin check; on a mismatch it shows an
        /// alert and puts focus back in the entry so the user can try again.
        /// </summary>
        private void DialogOk()
        {
            try
            {
                if (DialogInput.Equals(SelectedEmployee.Get("pinCode")))
                {
                    deviceService.RunOnMainThread(() => UnfocusDialogEntry = true);
                    DialogVisible = false;
                    DialogInput = "";
                    // Passing false skips the pin check; without it SelectEmployee would find the
                    // pin again and reopen the dialog.
                    SelectEmployee(false);
                }
                else
                {
                    dialogService.DisplayAlert(Text("Error"), Text("Wrong pin"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    deviceService.RunOnMainThread(() => DialogEntryFocus = true);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                deviceService.RunOnMainThread(() => DialogEntryFocus = true);
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Closes the pin dialog without selecting anyone and clears what was typed, so the next
        /// opening starts empty.
        /// </summary>
        private void DialogCancel()
        {
            try
            {
                DialogInput = "";
                DialogVisible = false;
                if (CurrentSession.Instance.HardwareKeyboard)
                    deviceService.RunOnMainThread(() => SearchFocused = true);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Sets IsBusy before the await; the finally block in Refresh clears it again.
        /// </summary>
        private async Task RunRefresh()
        {
            IsBusy = true;
            await Refresh(CurrentSession.Instance.HardwareKeyboard);
        }

        /// <summary>
        /// Reloads the list with an empty search text. selectItem decides whether the first entry
        /// is highlighted, and setFocus, only when a hardware keyboard is present, returns focus to
        /// the search box. Failures are shown and reported, and IsBusy is always cleared on the
        /// main thread.
        /// </summary>
        public async Task Refresh(bool selectItem, bool setFocus = true)
        {
            try
            {
                SetEmployees(await GetEmployees(""), selectItem);
                // Clears any typed query, because the list now shows the unfiltered result, not
                // the search.
                SearchText = "";
                if (CurrentSession.Instance.HardwareKeyboard && setFocus)
                    SearchFocused = true;
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Runs the employee search by the configured method after removing whitespace and
        /// lowercasing it, so "Online First" matches "onlinefirst". The first-style methods try one
        /// side and fall back to the other only when the first attempt returns zero results. Any
        /// other value uses the offline search.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetEmployees(string searchText)
        {
            List<IDictionary<string, object>> employees;
            switch (EmployeeSearchMethod.RemoveWhitespace().ToLower())
            {
                case "onlinefirst":
                    // The first attempt passes an extra false argument that the fallback call
                    // leaves out.
                    employees = await employeeSearchService.Search(searchText, true, EmployeeLimit, false);
                    // A fallback happens only on an empty result; an exception from the first call
                    // propagates to the caller.
                    if (employees.Count == 0)
                        employees = await employeeSearchService.Search(searchText, false, EmployeeLimit);
                    break;
                case "offlinefirst":
                    employees = await employeeSearchService.Search(searchText, false, EmployeeLimit, false);
                    if (employees.Count == 0)
                        employees = await employeeSearchService.Search(searchText, true, EmployeeLimit);
                    break;
                case "onlineonly":
                    employees = await employeeSearchService.Search(searchText, true, EmployeeLimit);
                    break;
                default:
                    employees = await employeeSearchService.Search(searchText, false, EmployeeLimit);
                    break;
            }
            return employees;
        }

        /// <summary>
        /// Converts each result dictionary to an observable one and replaces the list. When
        /// selectItem is true, the first entry is highlighted on the main thread.
        /// </summary>
        public void SetEmployees(List<IDictionary<string, object>> employees, bool selectItem)
        {
            Employees = new ObservableCollection<ObservableDictionary<string, object>>(employees.Select(p => p.ToObservable()));
            if (selectItem)
                deviceService.RunOnMainThread(() => SetSelectedEmployee(Employees.FirstOrDefault()));
        }

        /// <summary>
        /// Makes the employee current and builds the dialog text from "employee", " - " and
        /// "employeeName", looking up the name key case-insensitively.
        /// </summary>
        public void SetSelectedEmployee(ObservableDictionary<string, object> employee)
        {
            try
            {
                SelectedEmployee = employee;
                DialogMessage = employee.Get("employee") + " - " + employee.Get("employeeName", caseInsensitiveKey: true);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Sets IsBusy before the await; the finally block in Receive clears it.
        /// </summary>
        private async Task RunReceive()
        {
            IsBusy = true;
            await Receive();
        }

        /// <summary>
        /// Fetches employee data through the API call manager, then reloads the list unless
        /// "employees"/"autoRefresh" is exactly "false", so a missing setting still refreshes.
        /// Errors are shown on the main thread and reported.
        /// </summary>
        public async Task Receive()
        {
            try
            {
                // Downloads the "employees" data. The refresh that follows reads from the same
                // employee search service, so the new data only appears in the list after it.
                await apiCallManager.GetData("employees", "1.0", "Employee", "bxdb.db3", "", int.MaxValue);
                if (configService.GetSetting("employees", "autoRefresh") != "false")
                    await Refresh(CurrentSession.Instance.HardwareKeyboard);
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
        /// Leaves the page without a selection. The request is ignored while the pin dialog is
        /// open, and also when the back button is hidden, which ApplyConfig does when employees are
        /// marked as required.
        /// </summary>
        public void GoBack()
        {
            try
            {
                if (DialogVisible)
                    return;
                if (!ShowBackButton)
                    return;

                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Highlights the tapped row if it is not already the selection, then goes through
        /// SelectEmployee with the pin check.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedEmployee)
                {
                    SetSelectedEmployee(item);
                }

                SelectEmployee();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Last gate before returning a choice. With nothing selected it shows an alert; with a
        /// non-blank pin code and checkPinCode set it opens the pin dialog and stops. Otherwise it
        /// marks the page busy and starts the back navigation on a worker thread.
        /// </summary>
        public void SelectEmployee(bool checkPinCode = true)
        {
            if (SelectedEmployee == null)
            {
                dialogService.DisplayAlert(Text("Error"), Text("No employee selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                return;
            }

            if (checkPinCode && !String.IsNullOrWhiteSpace(SelectedEmployee.Get("pinCode")))
            {
                deviceService.RunOnMainThread(() => DialogVisible = DialogEntryFocus = true);
                return;
            }

            IsBusy = true;
            // The navigation is not awaited; NavigateBackWithSelectedEmployee reports its own
            // errors and clears IsBusy.
            Task.Run(() => NavigateBackWithSelectedEmployee());
        }

        /// <summary>
        /// Runs on a worker thread. It blocks for 100 ms, then builds the navigation parameters
        /// with the selected employee under ReturnParameterName and goes back on the main thread.
        /// </summary>
        public void NavigateBackWithSelectedEmployee()
        {
            try
            {
                Task.Delay(100).Wait();

                var parameters = new NavigationParameters
                                 {
                                     {ReturnParameterName, SelectedEmployee}
                                 };
                // Only the presence of the "startup" key carries meaning here, so an empty string
                // is passed as its value.
                if (FromStartUp)
                    parameters.Add("startup", "");

                deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Sets IsBusy before the await; CheckSearchResults, or the catch in Search, clears it.
        /// </summary>
        private async Task RunSearch(ScannerData scannerData, bool scanned)
        {
            IsBusy = true;
            await Search(scannerData, scanned);
        }

        /// <summary>
        /// Resolves the search text, queries employees, and hands the results to CheckSearchResults
        /// on the main thread. scanned tells CheckSearchResults whether the input came from the
        /// scanner.
        /// </summary>
        public async Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // The "employee" extra is used when GTIN is null or blank. The search command
                // always passes SearchText as the GTIN, so an empty search box fails the blank
                // check below.
                var searchText = String.IsNullOrWhiteSpace(scannerData?.GTIN) ? scannerData?.Extra?.Get("employee") : scannerData.GTIN;
                if (String.IsNullOrWhiteSpace(searchText))
                    throw new BxException(Text("Browsing not available"));

                var employees = await GetEmployees(searchText);

                deviceService.RunOnMainThread(() => CheckSearchResults(employees, scanned, searchText));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() => IsBusy = false);
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Acts on the number of search results. With none, it shows the search text in an alert.
        /// With exactly one, it selects that employee and goes straight into SelectEmployee, so a
        /// pin dialog may follow. With several, it shows them as the list and clears the query.
        /// </summary>
        public void CheckSearchResults(List<IDictionary<string, object>> employees, bool scanned, string searchText)
        {
            try
            {
                if (employees == null || employees.Count == 0)
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No employees found for search:") + " " + searchText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    // After a scan on a device without a hardware keyboard, focus stays where it
                    // is; typed searches always get focus back so the user can correct the text.
                    if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                        SearchFocused = true;
                    return;
                }
                else if (employees.Count == 1)
                {
                    SetSelectedEmployee(employees.First().ToObservable());
                    SelectEmployee();
                }
                else
                {
                    // The first match is highlighted only when a hardware keyboard exists, so the
                    // Enter key has a target.
                    SetEmployees(employees, CurrentSession.Instance.HardwareKeyboard);
                    SearchText = "";
                    if (CurrentSession.Instance.HardwareKeyboard)
                        SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    SearchFocused = true;
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }
        #endregion

        #region Interface

        /// <summary>
        /// Runs before the page appears. It applies config and translations, reads the startup flag
        /// and an optional return key, and loads the list when auto-refresh is not disabled. It
        /// neither highlights a row nor sets focus, because OnNavigatedTo does both.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                ApplyConfig();
                TranslateText();

                AddClientUI?.Invoke(null, null, null, "UserSettings", null);

                // Only the key's presence matters; its value is not read.
                FromStartUp = parameters?.ContainsKey("fromStartUp") ?? false;
                
                if (parameters?.ContainsKey("returnParameterName") ?? false)
                    ReturnParameterName = parameters.GetValue<string>("returnParameterName");

                if (configService.GetSetting("employees", "autoRefresh") != "false")
                    await Refresh(false, false);
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Reads page settings. A visibility setting overrides its default only when it is
        /// non-blank: "true" shows the element and any other non-blank value hides it. Missing or
        /// unparsable numbers leave the current values unchanged.
        /// </summary>
        public override void ApplyConfig()
        {
            string showSearch = configService.GetSetting("usersettings", "ShowSearch");
            if (!String.IsNullOrWhiteSpace(showSearch))
                ShowSearch = showSearch == "true";

            string employeeRequired = configService.GetSetting("employees", "Required");
            // The meaning is inverted here: "Required" set to "true" hides the back button, so the
            // user cannot leave without choosing.
            if (!String.IsNullOrWhiteSpace(employeeRequired))
                ShowBackButton = employeeRequired != "true";

            //ShowRefreshButton
            string showRefreshButton = configService.GetSetting("usersettings", "ShowRefreshButton");
            if (!String.IsNullOrWhiteSpace(showRefreshButton))
                ShowRefreshButton = showRefreshButton == "true";

            //ShowReceiveButton
            string showReceiveButton = configService.GetSetting("usersettings", "ShowReceiveButton");
            if (!String.IsNullOrWhiteSpace(showReceiveButton))
                ShowReceiveButton = showReceiveButton == "true";

            //EmployeeColumnWidth
            if (Double.TryParse(configService.GetSetting("usersettings", "EmployeeColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double result))
                EmployeeColumnWidth = result.GetGridLength();

            //EmployeenameColumnWidth
            if (Double.TryParse(configService.GetSetting("usersettings", "EmployeenameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result))
                EmployeenameColumnWidth = result.GetGridLength();

            string employeeLimit = configService.GetSetting("usersettings", "EmployeeLimit");
            if (Int32.TryParse(employeeLimit, out int limit))
                EmployeeLimit = limit;

            // Assigned even when empty or missing, which sends GetEmployees to its default offline
            // branch unless the value matches a known method.
            EmployeeSearchMethod = configService.GetSetting("usersettings", "EmployeeSearchMethod");
        }

        public override void TranslateText()
        {
            EmployeeColumnHeader = Text("Emp");
            EmployeenameColumnHeader = Text("Name");

            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
            ReceiveButtonText = Text("RECEIVE");

            DialogName = Text("Enter pin");
            DialogCancelButtonText = Text("CANCEL");
            DialogOkButtonText = Text("OK");
        }

        /// <summary>
        /// Runs after the page is shown. Coming back from the lock screen, it selects the logged-in
        /// employee if that employee is in the list, and asks for the pin if there is one.
        /// Otherwise, with a hardware keyboard, it focuses the search box and highlights the first
        /// employee. Errors here are only reported. Navigation then ends and activation runs.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                // Matches the session's login employee against the "employee" field, ignoring
                // case; null when the list or the login is missing.
                var currentEmployee = Employees?.FirstOrDefault(x => x.Get("employee").EqualsIgnoreCase(CurrentSession.Instance.LoginSettings?.Employee));
                if (parameters?.ContainsKey("fromLock") == true && currentEmployee != null)
                {
                    SetSelectedEmployee(currentEmployee);
                    if (!String.IsNullOrWhiteSpace(SelectedEmployee.Get("pinCode")))
                        deviceService.RunOnMainThread(() => DialogVisible = DialogEntryFocus = true);
                    else if (CurrentSession.Instance.HardwareKeyboard)
                        deviceService.RunOnMainThread(() => SearchFocused = true);
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() => SearchFocused = true);
                    if (Employees?.Count > 0)
                        SetSelectedEmployee(Employees[0]);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
            IsNavigating = false;
            RunActivation();
        }
        #endregion

        #region HardwareKey
        /// <summary>
        /// Handles a hardware key and returns true when it consumed the key, false when it did not.
        /// Enter, F9 and Back are ignored if they arrive within 300 ms of the last accepted press,
        /// for example a second Enter 200 ms after the first, but they still count as consumed.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int index = 0;
            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp: //UP
                        // IndexOf gives -1 when the selection is not in the list, so Up does
                        // nothing in that case.
                        index = Employees.IndexOf(SelectedEmployee);
                        if (index > 0 && !DialogVisible)
                            deviceService.RunOnMainThread(() => SetSelectedEmployee(Employees[index - 1]));
                        return true;
                    case KeyCode.DpadDown: //DOWN
                        // With no selection, the index is -1, so Down picks Employees[0] whenever
                        // the list is non-empty.
                        index = Employees.IndexOf(SelectedEmployee);
                        if (Employees.Count > (index + 1) && !DialogVisible)
                            deviceService.RunOnMainThread(() => SetSelectedEmployee(Employees[index + 1]));
                        return true;
                    case KeyCode.Enter: //ENTER
                        // When there is search text or the dialog is open, Enter is not consumed
                        // and falls through to return false, so the view can handle it, for
                        // example to submit the search.
                        if (String.IsNullOrWhiteSpace(SearchText) && !DialogVisible)
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                SelectEmployee();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        break;
                    case KeyCode.F9: //RELOAD
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }

                        return true;
                    case KeyCode.Back: //BACK
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            // Back first closes an open pin dialog; only when no dialog is open
                            // does it try to leave the page.
                            if (DialogVisible)
                                DialogCancel();
                            else
                                GoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }

            return false;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Points the shared key, scanner and barcode go-back handlers at this instance, so
        /// hardware input reaches this page only while it is active.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = () => GoBack();
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Clears the shared handlers so input arriving after this page is deactivated no longer
        /// reaches it.
        /// </summary>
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

        /// <summary>
        /// Entry point for scanner input. Scans are ignored while the pin dialog is open. Input
        /// carrying an error, or with neither a GTIN nor any extras, is rejected with an alert.
        /// Otherwise the search runs on the main thread with scanned set to true.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                if (DialogVisible)
                    return;

                if (!String.IsNullOrWhiteSpace(scannerData.Error))
                    throw new BxException(scannerData.Error);

                if (String.IsNullOrWhiteSpace(scannerData.GTIN) && (scannerData.Extra == null || !scannerData.Extra.Any()))
                    throw new BxException("No data in input");

                deviceService.RunOnMainThread(async () => await RunSearch(scannerData, true));

            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
        }
        #endregion
    }
}
