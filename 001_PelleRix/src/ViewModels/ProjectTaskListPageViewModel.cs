/*
 * Lets the user pick one project task, optionally limited to one project, and returns it to the
 * previous page as the navigation parameter "selectedProjectTask". Tasks come from the local
 * repository when DownloadProjectTasks is on, otherwise from the "projecttasks" API; a search
 * first matches the task code and then, for typed input only, the task name. Input can come from
 * the search command, row taps, hardware keys and the scanner. Activate attaches the key, scan and
 * go-back handlers to shared singletons, and Deactivate detaches them. On arrival, OnNavigatingTo
 * settles Routine, then ApplyConfig resets defaults and applies settings, then navigation
 * parameters fill the list and the project.
 */
using PelleRix.Exceptions;
using Microsoft.AppCenter.Crashes;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
namespace PelleRix.ViewModels;

public class ProjectTaskListPageViewModel : BxViewModel, INavigationAware
{
    /// <summary>
    /// These keep the injected services that are also handed to the base class, so this class can
    /// call them directly.
    /// </summary>
    private readonly INavigationService navigationService;
    private readonly ITimeService timeService;
    private readonly IConfigService configService;
    private readonly IDeviceService deviceService;
    private readonly IDialogService dialogService;
    private readonly IApiCallManager apiCallManager;
    private readonly IBxRepository bxRepository;
    #region --- Properties ---

    /// <summary>
    /// When true, GetProjectTasks reads the local repository instead of calling the API;
    /// SetDefaultConfig resets it to false and only the "DownloadProjectTasks" setting turns it on.
    /// </summary>
    public bool DownloadProjectTasks { get; set; } = false;

    /// <summary>
    /// A non-blank value restricts both sources: a "project" constraint offline and a "project"
    /// filter online.
    /// </summary>
    private string _project = "";
    public string Project
    {
        get { return _project; }
        set
        {
            SetProperty(ref _project, value);
        }
    }
    /// <summary>
    /// ApplyConfig turns this and ShowProjectName off when both are on, and shows the combined
    /// ProjectInfo instead.
    /// </summary>
    private bool _showProject = true;
    public bool ShowProject
    {
        get { return _showProject; }
        set
        {
            SetProperty(ref _showProject, value);
        }
    }

    private string _projectName = "";
    public string ProjectName
    {
        get { return _projectName; }
        set
        {
            SetProperty(ref _projectName, value);
        }
    }
    private bool _showProjectName = true;
    public bool ShowProjectName
    {
        get { return _showProjectName; }
        set
        {
            SetProperty(ref _showProjectName, value);
        }
    }
    private string _projectInfo = "";
    public string ProjectInfo
    {
        get { return _projectInfo; }
        set
        {
            SetProperty(ref _projectInfo, value);
        }
    }
    private bool _showProjectInfo = false;
    public bool ShowProjectInfo
    {
        get { return _showProjectInfo; }
        set
        {
            SetProperty(ref _showProjectInfo, value);
        }
    }
    private string _searchBarPlaceholder = "";
    public string SearchBarPlaceholder
    {
        get { return _searchBarPlaceholder; }
        set
        {
            SetProperty(ref _searchBarPlaceholder, value);
        }
    }
    private string _searchText = "";
    public string SearchText
    {
        get { return _searchText; }
        set
        {
            SetProperty(ref _searchText, value);
        }
    }
    private bool _searchFocused = false;
    public bool SearchFocused
    {
        get { return _searchFocused; }
        set
        {
            SetProperty(ref _searchFocused, value);
        }
    }

    /// <summary>
    /// The row handed back by SelectProjectTask; taps, the up and down keys, SetItems and
    /// single-hit searches set it.
    /// </summary>
    private ObservableDictionary<string, object> _selectedItem = null;
    public ObservableDictionary<string, object> SelectedItem
    {
        get { return _selectedItem; }
        set
        {
            SetProperty(ref _selectedItem, value);
        }
    }
    /// <summary>
    /// Largest number of rows asked of the repository or the API; SetDefaultConfig restores 100
    /// before the "ProjectTaskLimit" setting is read.
    /// </summary>
    public int ProjectTaskLimit { get; set; } = 100;
    private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
    public ObservableCollection<ObservableDictionary<string, object>> Items
    {
        get { return _items; }
        set
        {
            SetProperty(ref _items, value);
        }
    }
    /// <summary>
    /// The column defaults (0 for both project columns, 35 and 65 for the task columns) are
    /// repeated in SetDefaultConfig, so a change must be made in both places.
    /// </summary>
    private GridLength _projectColumnWidth = 0d.GetGridLength();
    public GridLength ProjectColumnWidth
    {
        get { return _projectColumnWidth; }
        set
        {
            SetProperty(ref _projectColumnWidth, value);
        }
    }
    private string _projectColumnHeader = "";
    public string ProjectColumnHeader
    {
        get { return _projectColumnHeader; }
        set
        {
            SetProperty(ref _projectColumnHeader, value);
        }
    }
    private GridLength _projectNameColumnWidth = 0d.GetGridLength();
    public GridLength ProjectNameColumnWidth
    {
        get { return _projectNameColumnWidth; }
        set
        {
            SetProperty(ref _projectNameColumnWidth, value);
        }
    }
    private string _projectNameColumnHeader = "";
    public string ProjectNameColumnHeader
    {
        get { return _projectNameColumnHeader; }
        set
        {
            SetProperty(ref _projectNameColumnHeader, value);
        }
    }
    private GridLength _projectTaskColumnWidth = 35d.GetGridLength();
    public GridLength ProjectTaskColumnWidth
    {
        get { return _projectTaskColumnWidth; }
        set
        {
            SetProperty(ref _projectTaskColumnWidth, value);
        }
    }
    private string _projectTaskColumnHeader = "";
    public string ProjectTaskColumnHeader
    {
        get { return _projectTaskColumnHeader; }
        set
        {
            SetProperty(ref _projectTaskColumnHeader, value);
        }
    }
    private GridLength _projectTaskNameColumnWidth = 65d.GetGridLength();
    public GridLength ProjectTaskNameColumnWidth
    {
        get { return _projectTaskNameColumnWidth; }
        set
        {
            SetProperty(ref _projectTaskNameColumnWidth, value);
        }
    }
    private string _projectTaskNameColumnHeader = "";
    public string ProjectTaskNameColumnHeader
    {
        get { return _projectTaskNameColumnHeader; }
        set
        {
            SetProperty(ref _projectTaskNameColumnHeader, value);
        }
    }
    private string _backButtonText = "";
    public string BackButtonText
    {
        get { return _backButtonText; }
        set
        {
            SetProperty(ref _backButtonText, value);
        }
    }
    private bool _showBackButton = true;
    public bool ShowBackButton
    {
        get { return _showBackButton; }
        set
        {
            SetProperty(ref _showBackButton, value);
        }
    }
    private string _refreshButtonText = "";
    public string RefreshButtonText
    {
        get { return _refreshButtonText; }
        set
        {
            SetProperty(ref _refreshButtonText, value);
        }
    }
    private bool _showRefreshButton = true;
    public bool ShowRefreshButton
    {
        get { return _showRefreshButton; }
        set
        {
            SetProperty(ref _showRefreshButton, value);
        }
    }
    #endregion
    #region --- Constructors ---
    /// <summary>
    /// Routine starts as "salesOrder", and OnNavigatingTo may replace it with the session's routine
    /// before any settings are read.
    /// </summary>
    public ProjectTaskListPageViewModel(
        INavigationService navigationService,
        ITimeService timeService,
        ITranslationService translationService,
        IConfigService configService,
        IDeviceService deviceService,
        IDialogService dialogService,
        IApiCallManager apiCallManager,
        IBxRepository bxRepository,
        IDataService dataService,
        IFileService fileService,
        IToastService toastService,
        IErrorReportService errorReportService) :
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
        this.timeService = timeService;
        this.configService = configService;
        this.deviceService = deviceService;
        this.dialogService = dialogService;
        this.apiCallManager = apiCallManager;
        this.bxRepository = bxRepository;
        Routine = "salesOrder";
        Screen = "projectTaskList";
    }
    #endregion
    /// <summary>
    /// Each command property builds a new command object every time it is read.
    /// </summary>
    public BxCommand GoBackCommand => new BxCommand(timeService, () =>
    {
        GoBack(null);
    });
    /// <summary>
    /// Typed text goes into GTIN with scanned set to false, which allows the fallback search by
    /// task name.
    /// </summary>
    public BxCommand SearchCommand => new BxCommand(timeService, async () =>
    {
        await RunSearch(new ScannerData { GTIN = SearchText }, false);
    });
    public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
    public BxCommand RefreshCommand => new BxCommand(timeService, async () =>
    {
        await Refresh();
    });
    /// <summary>
    /// Reloads the list with the current search text; a blank text lists up to ProjectTaskLimit
    /// tasks. The first row is selected only when a hardware keyboard is in use.
    /// </summary>
    private async Task Refresh()
    {
        try
        {
            SetItems(await GetProjectTasks(SearchText, false), CurrentSession.Instance.HardwareKeyboard);
        }
        catch (Exception ex)
        {
            await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }
    public async Task<List<IDictionary<string, object>>> GetProjectTasks(string searchText, bool scanned)
    {
        // The only place that picks between the offline and online source, so every search and
        // refresh follows DownloadProjectTasks.
        return DownloadProjectTasks ? GetOfflineProjectTasks(searchText, scanned) : await GetOnlineProjectTasks(searchText, scanned);
    }
    public List<IDictionary<string, object>> GetOfflineProjectTasks(string searchText, bool scanned)
    {
        // A null constraint dictionary is passed when no project is set.
        Dictionary<string, object> constraints = string.IsNullOrWhiteSpace(Project) ? null : new Dictionary<string, object> { { "project", Project } };
        if (string.IsNullOrWhiteSpace(searchText))
            return bxRepository.GetItems("ProjectTask", ProjectTaskLimit, true, constraints);
        // The "projecttask" field is searched first. If that finds nothing and the input was
        // typed, "projecttaskname" is searched; `?.Any() != true` treats null and empty results
        // alike.
        List<IDictionary<string, object>> projectTasks = bxRepository.GetSearchItems("ProjectTask", "projecttask", searchText, false, scanned, ProjectTaskLimit, true, constraints);
        if (projectTasks?.Any() != true && !scanned)
            projectTasks = bxRepository.GetSearchItems("ProjectTask", "projecttaskname", searchText, false, false, ProjectTaskLimit, true, constraints);
        return projectTasks;
    }
    public async Task<List<IDictionary<string, object>>> GetOnlineProjectTasks(string searchText, bool scanned)
    {
        // Filter order matters: the search filter is added first, so the fallback below can find
        // it at index 0.
        List<UrlFilter> filters = new List<UrlFilter>();
        if (!string.IsNullOrWhiteSpace(searchText))
            filters.Add(new UrlFilter("projecttask", scanned, searchText));
        if (!string.IsNullOrWhiteSpace(Project))
            filters.Add(new UrlFilter("project", true, Project));
        // With a blank search text and no project, no filters are sent and the first
        // ProjectTaskLimit tasks are returned.
        List<IDictionary<string, object>> projectTasks = await apiCallManager.GetItems("projecttasks", "1.0", filters, ProjectTaskLimit, true);
        // Example: searchText "A1" and Project "P7" first sends [projecttask A1, project P7]. If
        // nothing comes back and A1 was typed, it sends [project P7, projecttaskname A1].
        if (projectTasks?.Any() != true && !string.IsNullOrWhiteSpace(searchText) && !scanned)
        {
            if (filters.Count > 0 && filters[0].Property.EqualsIgnoreCase("projecttask"))
                filters.RemoveAt(0);
            filters.Add(new UrlFilter("projecttaskname", searchText));
            projectTasks = await apiCallManager.GetItems("projecttasks", "1.0", filters, ProjectTaskLimit, true);
        }
        return projectTasks;
    }
    public void SetItems(List<IDictionary<string, object>> projects, bool selectItem)
    {
        // The whole collection is replaced rather than edited, so the setter raises one change
        // notification for Items.
        Items = new ObservableCollection<ObservableDictionary<string, object>>(projects.Select(p => p.ToObservable()));
        if (selectItem)
            deviceService.RunOnMainThread(() => { try { SelectedItem = Items.FirstOrDefault(); } catch { } });
    }
    /// <summary>
    /// A tap selects the row and returns it at once. Tapping the already selected row still returns
    /// it. A null item clears the selection and nothing is returned.
    /// </summary>
    private void ItemTapped(ObservableDictionary<string, object> item)
    {
        try
        {
            if (item != SelectedItem)
                SelectedItem = item;
            if (SelectedItem != null)
                SelectProjectTask();
        }
        catch (Exception ex)
        {
            dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }
    public void SelectProjectTask()
    {
        // Whatever SelectedItem holds is passed back, including null when Enter is pressed with no
        // row selected.
        NavigationParameters parameters = new NavigationParameters { { "selectedProjectTask", SelectedItem } };
        GoBack(parameters);
    }
    public void GoBack(NavigationParameters parameters)
    {
        // The catch covers only errors raised while scheduling; GoBackAsync is started on the main
        // thread and not awaited here.
        try
        {
            deviceService.RunOnMainThread(() =>
            {
                navigationService.GoBackAsync(parameters);
            });
        }
        catch (Exception ex)
        {
            dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }
    private async Task RunSearch(ScannerData scannerData, bool scanned)
    {
        // IsSearching is set before the search, and Search or CheckSearchResults clears it on each
        // success and error path.
        IsSearching = true;
        await Search(scannerData, scanned);
    }
    public async Task Search(ScannerData scannerData, bool scanned)
    {
        try
        {
            // The scanner's GTIN is preferred, and the "projectTask" extra value is used when GTIN
            // is null or blank. SearchCommand puts the typed text into GTIN.
            string searchText = string.IsNullOrWhiteSpace(scannerData?.GTIN) ? scannerData?.Extra?.Get("projectTask") : scannerData.GTIN;
            // An empty GTIN and an empty extra value raise an exception, which is caught below and
            // shown as an alert.
            if (string.IsNullOrWhiteSpace(searchText))
                throw new BxException("Browsing not available");
            List<IDictionary<string, object>> projectTasks = await GetProjectTasks(searchText, scanned);
            // Results are handled on the main thread because they change bound properties and may
            // navigate.
            deviceService.RunOnMainThread(() => { CheckSearchResults(projectTasks, scanned, searchText); });
        }
        catch (Exception ex)
        {
            deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
            deviceService.RunOnMainThread(() => { IsSearching = false; });
        }
    }
    /// <summary>
    /// Zero results show an alert and may refocus the search box. One result is returned at once
    /// without showing the list. Several results fill the list and clear the search text. Example:
    /// a scan that matches exactly one task goes straight back to the previous page.
    /// </summary>
    public void CheckSearchResults(List<IDictionary<string, object>> projectTasks, bool scanned, string searchText)
    {
        try
        {
            if (projectTasks == null || projectTasks.Count == 0)
            {
                dialogService.DisplayAlert(Text("Error"), Text("No project tasks found for search") + ": " + searchText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                // Focus returns to the search box after typed input, and after a scan only when a
                // hardware keyboard is present.
                if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    deviceService.RunOnMainThread(() => { SearchFocused = true; });
            }
            else if (projectTasks.Count == 1)
            {
                // The single hit is converted into the same item type as Items, but it is not
                // added to Items.
                SelectedItem = projectTasks[0].ToObservable();
                SelectProjectTask();
            }
            else
            {
                SetItems(projectTasks, CurrentSession.Instance.HardwareKeyboard);
                SearchText = "";
            }
        }
        catch (Exception ex)
        {
            dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
        finally
        {
            deviceService.RunOnMainThread(() => { IsSearching = false; });
        }
    }
    #region --- Overrides ---
    public void OnNavigatingTo(NavigationParameters parameters)
    {
        try
        {
            // Routine must be settled first, because ApplyConfig reads every setting under
            // Routine.
            if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
                !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                Routine = CurrentSession.Instance.CurrentRoutine;
            ApplyConfig();
            TranslateText();
            // A list passed by the caller is shown at once and nothing is selected.
            if (parameters.TryGetValue("projectTasks", out List<IDictionary<string, object>> projectTasks))
                SetItems(projectTasks, false);
            if (parameters.TryGetValue("project", out string project))
            {
                Project = project;
                // With a project given, both project columns get width 0, overriding the widths
                // ApplyConfig just set.
                if (!string.IsNullOrWhiteSpace(Project))
                    ProjectColumnWidth = ProjectNameColumnWidth = 0d.GetGridLength();
            }
            if (parameters.TryGetValue("projectName", out string projectName))
                ProjectName = projectName;
            ProjectInfo = GetProductInfo(Project, ProjectName);
            // ShowProjectInfo, set by ApplyConfig only when both show flags are on, is turned off
            // again if there is no info text to show.
            if (ShowProjectInfo && string.IsNullOrWhiteSpace(ProjectInfo))
                ShowProjectInfo = false;
            AddClientUIToPage(parameters);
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
            // Runs only on a new navigation, not on a return. The page name is "ProjectTaskList"
            // for salesOrder and otherwise carries a prefix, e.g. Routine "purchase" gives
            // "purchase_ProjectTaskList". Errors are ignored.
            if (parameters.GetNavigationMode() == NavigationMode.New)
                AddClientUI?.Invoke(null, null, null, Routine.EqualsIgnoreCase("salesOrder") ? "ProjectTaskList"
                    : Routine + "_ProjectTaskList", null);
        }
        catch { }
    }
    public override void ApplyConfig()
    {
        // Defaults come first so that settings applied under an earlier routine don't carry over.
        SetDefaultConfig();
        string showProject = configService.GetSetting(Routine, "ShowProjectTaskProject");
        // A blank setting keeps the default; any non-blank value other than "true" counts as
        // false.
        if (!string.IsNullOrWhiteSpace(showProject))
            ShowProject = showProject == "true";
        string showProjectName = configService.GetSetting(Routine, "ShowProjectTaskProjectName");
        if (!string.IsNullOrWhiteSpace(showProjectName))
            ShowProjectName = showProjectName == "true";
        // Example: both settings "true" gives ShowProject false, ShowProjectName false and
        // ShowProjectInfo true.
        if (ShowProjectName && ShowProject)
        {
            ShowProject = false;
            ShowProjectName = false;
            ShowProjectInfo = true;
        }
        else
            ShowProjectInfo = false;
        string showBackButton = configService.GetSetting(Routine, "ShowProjectTaskBackButton");
        if (!string.IsNullOrWhiteSpace(showBackButton))
            ShowBackButton = showBackButton == "true";
        string showRefreshButton = configService.GetSetting(Routine, "ShowProjectTaskRefreshButton");
        if (!string.IsNullOrWhiteSpace(showRefreshButton))
            ShowRefreshButton = showRefreshButton == "true";
        string downloadProjectTasks = configService.GetSetting(Routine, "DownloadProjectTasks");
        if (!string.IsNullOrWhiteSpace(downloadProjectTasks))
            DownloadProjectTasks = downloadProjectTasks == "true";
        string projectColumnWidth = configService.GetSetting(Routine, "ProjectTaskProjectColumnWidth");
        // Only a decimal point is allowed, read with the invariant culture: "12.5" parses, but
        // "1,5", "-3" or " 12" fail and keep the default width.
        if (Double.TryParse(projectColumnWidth, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double projectColumnWidthValue))
            ProjectColumnWidth = projectColumnWidthValue.GetGridLength();
        string projectNameColumnWidth = configService.GetSetting(Routine, "ProjectTaskProjectNameColumnWidth");
        if (Double.TryParse(projectNameColumnWidth, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double projectNameColumnWidthValue))
            ProjectNameColumnWidth = projectNameColumnWidthValue.GetGridLength();
        string projectTaskColumnWidth = configService.GetSetting(Routine, "ProjectTaskProjectTaskColumnWidth");
        if (Double.TryParse(projectTaskColumnWidth, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double projectTaskColumnWidthValue))
            ProjectTaskColumnWidth = projectTaskColumnWidthValue.GetGridLength();
        string projectTaskNameColumnWidth = configService.GetSetting(Routine, "ProjectTaskProjectTaskNameColumnWidth");
        if (Double.TryParse(projectTaskNameColumnWidth, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double projectTaskNameColumnWidthValue))
            ProjectTaskNameColumnWidth = projectTaskNameColumnWidthValue.GetGridLength();
        string projectTaskLimit = configService.GetSetting(Routine, "ProjectTaskLimit");
        // Parsed with the current culture and default integer rules; any integer, including 0 or a
        // negative one, is stored as it is.
        if (Int32.TryParse(projectTaskLimit, out int projectTaskLimitValue))
            ProjectTaskLimit = projectTaskLimitValue;
    }
    /// <summary>
    /// Must match the field initializers, since ApplyConfig relies on it to reset every
    /// configurable value.
    /// </summary>
    private void SetDefaultConfig()
    {
        ShowProject = true;
        ShowProjectName = true;
        ShowProjectInfo = false;
        ShowBackButton = true;
        ShowRefreshButton = true;
        DownloadProjectTasks = false;
        ProjectColumnWidth = 0d.GetGridLength();
        ProjectNameColumnWidth = 0d.GetGridLength();
        ProjectTaskColumnWidth = 35d.GetGridLength();
        ProjectTaskNameColumnWidth = 65d.GetGridLength();
        ProjectTaskLimit = 100;
    }
    /// <summary>
    /// Runs on each OnNavigatingTo, so labels follow the translation in force at that moment.
    /// </summary>
    public override void TranslateText()
    {
        SearchBarPlaceholder = Text("Search...");
        ProjectColumnHeader = Text("Project");
        ProjectNameColumnHeader = Text("Name");
        ProjectTaskColumnHeader = Text("Task");
        ProjectTaskNameColumnHeader = Text("Name");
        BackButtonText = Text("BACK");
        RefreshButtonText = Text("REFRESH");
    }
    public override void OnNavigatedTo(NavigationParameters parameters)
    {
        base.OnNavigatedTo(parameters);
        try
        {
            // With a hardware keyboard, focus goes to the search box and the first row is
            // preselected, so Enter can return it without a tap.
            if (CurrentSession.Instance.HardwareKeyboard)
            {
                SearchFocused = true;
                if (Items?.Count > 0)
                    SelectedItem = Items[0];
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
    /// Returns true when the key is handled here and false to pass it on. Errors also return false.
    /// </summary>
    public bool? KeyDown(KeyCode keyCode)
    {
        int index;
        try
        {
            switch (keyCode)
            {
                case KeyCode.DpadUp:
                    // When SelectedItem isn't in Items, IndexOf gives -1, so Up does nothing and
                    // Down selects Items[0]; Up at row 0 and Down at the last row also do nothing.
                    index = Items.IndexOf(SelectedItem);
                    if (index > 0)
                        deviceService.RunOnMainThread(() => { SelectedItem = Items[index - 1]; });
                    return true;
                case KeyCode.DpadDown:
                    index = Items.IndexOf(SelectedItem);
                    if (Items.Count > index + 1)
                        deviceService.RunOnMainThread(() => { SelectedItem = Items[index + 1]; });
                    return true;
                case KeyCode.F9:
                    // F9, Enter and Back share the 300 ms guard through LastKeyDown. A press
                    // within 300 ms of the last one acted on is dropped but still reported as
                    // handled.
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                case KeyCode.Enter:
                    // With text in the search box, Enter is passed on instead of returning the
                    // selected row.
                    if (!string.IsNullOrWhiteSpace(SearchText))
                        return false;
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                    {
                        SelectProjectTask();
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

                default:
                    return false;
            }
        }
        catch
        {
            return false;
        }
    }
    /// <summary>
    /// Handed to the barcode command handler in Activate so that a command can close the page.
    /// </summary>
    public void RunGoBack()
    {
        GoBack(null);
    }
    public override void Activate()
    {
        try
        {
            // These singletons hold one handler each, so the active page takes them over;
            // Deactivate must clear the same three.
            KeyEventHandler.Instance.KeyDown = KeyDown;
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = RunGoBack;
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
        try
        {
            // A scanner error message is shown as the alert text.
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
                throw new BxException(scannerData.Error);
            // A scan needs either a GTIN or an extra "projectTask" value, the same two sources
            // Search reads.
            if (string.IsNullOrWhiteSpace(scannerData.GTIN) && string.IsNullOrWhiteSpace(scannerData?.Extra?.Get("projectTask")))
                throw new BxException("No data in input");
            // A scan passes true for scanned, which stops the name fallback and changes when the
            // search box is refocused after zero results.
            deviceService.RunOnMainThread(async () => { await RunSearch(scannerData, true); });
        }
        catch (Exception ex)
        {
            deviceService.RunOnMainThread(() =>
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            });
        }
    }
    #endregion
}
