/*
 * A Prism view model for a page that lists projects and hands the chosen one back to the page that
 * opened it. Typed text from the search bar and scanner input both go through the same search
 * path. That path queries projectSearchService in the order set by the ProjectSearchMethod
 * setting. An empty result raises an alert, a single hit is returned at once, and several hits
 * fill the list for the user to pick from. On each navigation OnNavigatingTo resolves the routine,
 * loads its settings and translations, then applies any projects or customer passed in.
 * OnNavigatedTo and Activate then hook key and scanner callbacks on shared singletons, and
 * Deactivate clears those hooks again.
 */
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using static PelleRix.Extensions;

namespace PelleRix.ViewModels {

/// <summary>
/// Holds every value the project list page binds to, plus the search, selection and hardware-key
/// logic that drives it.
/// </summary>
public class ProjectListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation {

		#region From Xaml

		/// <summary>
		/// Chooses the branch in GetProjects after whitespace is removed and the text is
		/// lower-cased, so "Online First" matches "onlinefirst". ApplyConfig overwrites it on every
		/// navigation, and any unrecognised value searches offline only.
		/// </summary>
		public string ProjectSearchMethod { get; set; }

		#endregion
	#region Routine config
	/// <summary>
	/// Passed as the limit to every Search call and replaced by the ProjectLimit setting whenever
	/// that setting parses as an integer.
	/// </summary>
	public int ProjectLimit { get; set; } = 100;
	/// <summary>
	/// When true and Customerno is not blank, GetProjects sends a customerno filter with each
	/// search. SetDefaultConfig resets it to true before the settings are read.
	/// </summary>
	public bool FilterProjectsByCustomer { get; set; } = true;
	#endregion
	
	#region Where to find stuff (interfaces)
    private readonly INavigationService navigationService;
    private readonly ITimeService timeService;
    private readonly IConfigService configService;
    private readonly IDeviceService deviceService;
    private readonly IDialogService dialogService;
	private readonly IProjectSearchService projectSearchService;
	#endregion

	#region Bindings
	private string _customerno = "";
	public string Customerno {
		get { return _customerno; }
		set {
		SetProperty(ref _customerno, value);
		// Rebuilds the combined text on every change, so "1001" and "North" give "1001 - North".
		// With an empty name the separator stays, giving "1001 - ".
		CustomerInfo = Customerno + " - " + Customername;
		}
	}

	private bool _showCustomerno = true;
	public bool ShowCustomerno {
		get { return _showCustomerno; }
		set { SetProperty(ref _showCustomerno, value); }
	}

	private string _customername = "";
	public string Customername {
		get { return _customername; }
		set {
		SetProperty(ref _customername, value);
		// Same recomputation as in Customerno, so CustomerInfo follows whichever of the two
		// properties changed last.
		CustomerInfo = Customerno + " - " + Customername;
		}
	}

	private bool _showCustomername = true;
	public bool ShowCustomername {
		get { return _showCustomername; }
		set { SetProperty(ref _showCustomername, value); }
	}

	private string _customerInfo = "";
	public string CustomerInfo {
		get { return _customerInfo; }
		set { SetProperty(ref _customerInfo, value); }
	}

	/// <summary>
	/// ApplyConfig sets this true only when both single-field flags end up true, and it then
	/// switches those two off.
	/// </summary>
	private bool _showCustomerInfo = false;
	public bool ShowCustomerInfo {
		get { return _showCustomerInfo; }
		set { SetProperty(ref _showCustomerInfo, value); }
	}

	private string _searchBarPlaceholder = "";
	public string SearchBarPlaceholder {
		get { return _searchBarPlaceholder; }
		set { SetProperty(ref _searchBarPlaceholder, value); }
	}

	private string _searchText = "";
	public string SearchText {
		get { return _searchText; }
		set { SetProperty(ref _searchText, value); }
	}

	private bool _searchFocused = false;
	public bool SearchFocused {
		get { return _searchFocused; }
		set { SetProperty(ref _searchFocused, value); }
	}

	/// <summary>
	/// The row that SelectProject returns under "selectedProject"; the arrow keys in KeyDown move
	/// it through Items.
	/// </summary>
	private ObservableDictionary<string, object> _selectedItem;
	public ObservableDictionary<string, object> SelectedItem {
		get { return _selectedItem; }
		set { SetProperty(ref _selectedItem, value); }
	}

	/// <summary>
	/// SetProjects replaces this collection whole rather than editing it, so the setter raises the
	/// change notification.
	/// </summary>
	private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
	public ObservableCollection<ObservableDictionary<string, object>> Items {
		get { return _items; }
		set { SetProperty(ref _items, value); }
	}

	/// <summary>
	/// Default widths pass through GetGridLength; ApplyConfig may override them, and
	/// CheckOnNavigatingParameters zeroes both customer columns when a customer number arrives.
	/// </summary>
	private GridLength _customernoColumnWidth = 30d.GetGridLength();
	public GridLength CustomernoColumnWidth {
		get { return _customernoColumnWidth; }
		set { SetProperty(ref _customernoColumnWidth, value); }
	}

	private string _customernoColumnHeader = "";
	public string CustomernoColumnHeader {
		get { return _customernoColumnHeader; }
		set { SetProperty(ref _customernoColumnHeader, value); }
	}

	private GridLength _customernameColumnWidth = 0d.GetGridLength();
	public GridLength CustomernameColumnWidth {
		get { return _customernameColumnWidth; }
		set { SetProperty(ref _customernameColumnWidth, value); }
	}

	private string _customernameColumnHeader = "";
	public string CustomernameColumnHeader {
		get { return _customernameColumnHeader; }
		set { SetProperty(ref _customernameColumnHeader, value); }
	}

	private GridLength _projectColumnWidth = 20d.GetGridLength();
	public GridLength ProjectColumnWidth {
		get { return _projectColumnWidth; }
		set { SetProperty(ref _projectColumnWidth, value); }
	}

	private string _projectColumnHeader = "";
	public string ProjectColumnHeader {
		get { return _projectColumnHeader; }
		set { SetProperty(ref _projectColumnHeader, value); }
	}

	private GridLength _projectnameColumnWidth = 50d.GetGridLength();
	public GridLength ProjectnameColumnWidth {
		get { return _projectnameColumnWidth; }
		set { SetProperty(ref _projectnameColumnWidth, value); }
	}

	private string _projectnameColumnHeader = "";
	public string ProjectnameColumnHeader {
		get { return _projectnameColumnHeader; }
		set { SetProperty(ref _projectnameColumnHeader, value); }
	}

	private string _backButtonText = "";
	public string BackButtonText {
		get { return _backButtonText; }
		set { SetProperty(ref _backButtonText, value); }
	}

	private bool _showBackButton = true;
	public bool ShowBackButton {
		get { return _showBackButton; }
		set { SetProperty(ref _showBackButton, value); }
	}

	private string _refreshButtonText;
	public string RefreshButtonText {
		get { return _refreshButtonText; }
		set { SetProperty(ref _refreshButtonText, value); }
	}

	private bool _showRefreshButton = true;
	public bool ShowRefreshButton {
		get { return _showRefreshButton; }
		set { SetProperty(ref _showRefreshButton, value); }
	}
	#endregion

	#region control method bindings
	/// <summary>
	/// Expression-bodied, so each read of any of these command properties builds a new command
	/// instance.
	/// </summary>
	public BxCommand GoBackCommand => new BxCommand(timeService, () => {
		GoBack(null);
	});

	/// <summary>
	/// Wraps the typed text as the GTIN of a ScannerData so typed and scanned input share Search.
	/// Passing false as scanned makes an empty result always refocus the search bar.
	/// </summary>
	public BxCommand SearchCommand => new BxCommand(timeService, async () => {
		await RunSearch(new ScannerData() { GTIN = SearchText }, false);
	});

	public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

	public BxCommand RefreshCommand => new BxCommand(timeService, async () => {
		await Refresh();
	});
	#endregion


	/// <summary>
	/// Routine starts as "salesorder"; OnNavigatingTo replaces it with the session's current
	/// routine when that differs.
	/// </summary>
	public ProjectListPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, IApiCallManager apiCallManager, IProjectSearchService projectSearchService, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService) {
        this.navigationService = navigationService;
        this.timeService = timeService;
        this.configService = configService;
        this.deviceService = deviceService;
        this.dialogService = dialogService;
		this.projectSearchService = projectSearchService;

		Routine = "salesorder";
		Screen = "projectlist";
    }

	/// <summary>
	/// Re-queries with the current SearchText, even when it is blank, and always shows the result
	/// as a list. Unlike Search it never returns a single hit on its own.
	/// </summary>
	private async Task Refresh() {
		try {
			var projects = await GetProjects(SearchText);
			SetProjects(projects, CurrentSession.Instance.HardwareKeyboard);
		} catch (Exception ex) {
			// Alerts play a sound unless the system "sounds" setting is exactly "false"; every
			// alert in this class follows the same rule.
			await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
		}
	}

	/// <summary>
	/// Every branch passes the text, limit and filter; the second Search argument is true in online
	/// steps, and the fourth is true only on the last call of a branch. For example, "onlinefirst"
	/// calls Search(text, true, limit, false, filter) and retries with (false, true) only when the
	/// first call returns zero rows.
	/// </summary>
	public async Task<List<IDictionary<string, object>>> GetProjects(string searchText) {
		// The filter is null unless there is a non-blank customer number and filtering by customer
		// is on.
		IDictionary<string, object> filter = !string.IsNullOrWhiteSpace(Customerno) && FilterProjectsByCustomer ? new Dictionary<string, object>() { { "customerno", Customerno } } : null;
		List<IDictionary<string, object>> projects;
		switch(ProjectSearchMethod.RemoveWhitespace().ToLower()) {
			case "onlinefirst":
				projects = await projectSearchService.Search(searchText, true, ProjectLimit, false, filter);
				if(projects.Count == 0) projects = await projectSearchService.Search(searchText, false, ProjectLimit, true, filter);
				break;
			case "offlinefirst":
				projects = await projectSearchService.Search(searchText, false, ProjectLimit, false, filter);
				if(projects.Count == 0) projects = await projectSearchService.Search(searchText, true, ProjectLimit, true, filter);
				break;
			case "onlineonly":
				projects = await projectSearchService.Search(searchText, true, ProjectLimit, true, filter);
				break;
			case "offlineonly":
			// Covers "offlineonly" and every value matching no other case.
			default:
				projects = await projectSearchService.Search(searchText, false, ProjectLimit, true, filter);
				break;
		}
		return projects;
    }

	/// <summary>
	/// Turns each result dictionary into an observable one for binding. The first-row selection is
	/// posted to the main thread and any exception there is swallowed.
	/// </summary>
	public void SetProjects(List<IDictionary<string, object>> projects, bool selectItem) {
		Items = new ObservableCollection<ObservableDictionary<string, object>>(projects.Select(p => p.ToObservable()).ToList());
		// select the first item on hardware keyboard devices
		if(selectItem) {
			deviceService.RunOnMainThread(() => {
				try {
					SelectedItem = Items.FirstOrDefault();
				} catch { }
			});
		}
	}

	/// <summary>
	/// A tap both selects the row and returns it straight away; a null item with nothing selected
	/// does nothing.
	/// </summary>
	private void ItemTapped(ObservableDictionary<string, object> item) {
		try {
			// called when tapping an item
			if (item != SelectedItem) { SelectedItem = item; }
			if (SelectedItem != null) {
                SelectProject();
			}
		} catch (Exception ex) {
			dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
		}
	}

	/// <summary>
	/// Hands the current selection back to the previous page through GoBack.
	/// </summary>
	public void SelectProject() {
		var parameter = new NavigationParameters {
			{ "selectedProject", SelectedItem }
		};
		GoBack(parameter);
	}

	/// <summary>
	/// Null parameters give a plain back navigation, as used by the back command and the back key.
	/// </summary>
	public void GoBack(NavigationParameters parameters) {
		try {
			deviceService.RunOnMainThread(() => {
				navigationService.GoBackAsync(parameters);
			});
		} catch (Exception ex) {
			dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
		}
	}

	/// <summary>
	/// Sets the busy flag before searching; Search clears it again in its finally block on the main
	/// thread.
	/// </summary>
	private async Task RunSearch(ScannerData scannerData, bool scanned) {
		IsSearching = true;
		await Search(scannerData, scanned);
	}

	public async Task Search(ScannerData scannerData, bool scanned) {
		try {
			// search for scanned item
			var searchText = string.IsNullOrWhiteSpace(scannerData?.GTIN) ? scannerData?.Extra?.Get("project") : scannerData.GTIN;
			if(string.IsNullOrWhiteSpace(searchText)) throw new BxException("Browsing not available");
			var projects = await GetProjects(searchText);
			// Results are handled on the main thread because they change bound properties and may
			// navigate away.
			deviceService.RunOnMainThread(() => {
				CheckSearchResults(projects, scanned, searchText);
			});
		} catch (Exception ex) {
			deviceService.RunOnMainThread(() => {
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			});
		} finally {
			deviceService.RunOnMainThread(() => {
				IsSearching = false;
			});
		}
    }

	/// <summary>
	/// Zero results show an alert and refocus the search bar for typed input or hardware-keyboard
	/// devices. One result is selected and returned at once. More results fill the list and clear
	/// the search text.
	/// </summary>
	public void CheckSearchResults(List<IDictionary<string, object>> projects, bool scanned, string searchText) {
		try {
			if(projects == null || projects.Count == 0) {
				dialogService.DisplayAlert(Text("Error"), Text("No projects found for search:") + " " + searchText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
				if(!scanned || CurrentSession.Instance.HardwareKeyboard) SearchFocused = true;
			} else if(projects.Count == 1) {
				SelectedItem = projects.First().ToObservable();
				SelectProject();
			} else {
				SetProjects(projects, CurrentSession.Instance.HardwareKeyboard);
				SearchText = "";
			}
		} catch (Exception ex) {
            dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
		} finally {
			deviceService.RunOnMainThread(() => {
				IsSearching = false;
			});
		}
	}

	/// <summary>
	/// The order matters: Routine must be set first because ApplyConfig reads settings under it,
	/// and parameters come last so that a customer number can zero the column widths that
	/// ApplyConfig just set.
	/// </summary>
	public void OnNavigatingTo(NavigationParameters parameters) {
        try {
			if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine)) { Routine = CurrentSession.Instance.CurrentRoutine; }
			ApplyConfig();
			TranslateText();
            // The "salesOrder" routine uses "ProjectList"; a routine named "service" would use
            // "service_ProjectList".
            string screen = Routine.EqualsIgnoreCase("salesOrder") ? "ProjectList" : Routine + "_ProjectList";
			AddClientUI?.Invoke(null, null, null, screen, null);
			CheckOnNavigatingParameters(parameters);
		} catch (Exception ex) {
			dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
		}
	}

	/// <summary>
	/// "projects" is a preloaded list shown without selecting a row. "customerno" and
	/// "customername" feed CustomerInfo, and a non-blank customer number also hides both customer
	/// columns.
	/// </summary>
	public void CheckOnNavigatingParameters(NavigationParameters parameters) {
		if (parameters != null) {
			if (parameters.ContainsKey("projects")) {
				var projects = parameters.GetValue<List<IDictionary<string, object>>>("projects");
				SetProjects(projects, false);
			}
			if (parameters.ContainsKey("customerno")) {
				Customerno = parameters.GetValue<string>("customerno");
				if (!string.IsNullOrWhiteSpace(Customerno)) {
					// Customerno not empty, don't use columns
					CustomernoColumnWidth = CustomernameColumnWidth = 0d.GetGridLength();
				}
			}
			if (parameters.ContainsKey("customername")) {
				Customername = parameters.GetValue<string>("customername");
			}
		}
	}

	/// <summary>
	/// Each setting overrides the value only when it is not blank, and the comparison is exact and
	/// case-sensitive. So "true" switches a flag on, while "True" or "yes" switch it off.
	/// </summary>
	public override void ApplyConfig() {
		// set default config
		SetDefaultConfig();
		// customerno
		var showProjectCustomerno = configService.GetSetting(Routine, "ShowProjectCustomerno");
		if (!string.IsNullOrWhiteSpace(showProjectCustomerno)) { ShowCustomerno = showProjectCustomerno == "true"; }
		// customername
		var showProjectCustomername = configService.GetSetting(Routine, "ShowProjectCustomername");
		if (!string.IsNullOrWhiteSpace(showProjectCustomername)) { ShowCustomername = showProjectCustomername == "true"; }
		// both shown: use combined customer info instead
		if (ShowCustomername && ShowCustomerno) {
			ShowCustomerno = false;
			ShowCustomername = false;
			ShowCustomerInfo = true;
		} else {
			ShowCustomerInfo = false;
		}
		// showbackbutton
		var showProjectBackButton = configService.GetSetting(Routine, "ShowProjectBackButton");
		if (!string.IsNullOrWhiteSpace(showProjectBackButton)) { ShowBackButton = showProjectBackButton == "true"; }
		// showrefreshbutton
		var showProjectRefreshButton = configService.GetSetting(Routine, "ShowProjectRefreshButton");
		if (!string.IsNullOrWhiteSpace(showProjectRefreshButton)) { ShowRefreshButton = showProjectRefreshButton == "true"; }
		// projectsbycustomer
		var config = configService.GetSetting(Routine, "FilterProjectsByCustomer");
		if (!string.IsNullOrWhiteSpace(config)) { FilterProjectsByCustomer = config == "true"; }
		// width of columns
		if (double.TryParse(configService.GetSetting(Routine, "ProjectCustomernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double projectCustomernoColumnWidth)) CustomernoColumnWidth = projectCustomernoColumnWidth.GetGridLength();
		if (double.TryParse(configService.GetSetting(Routine, "ProjectCustomernameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double projectCustomernameColumnWidth)) CustomernameColumnWidth = projectCustomernameColumnWidth.GetGridLength();
		if (double.TryParse(configService.GetSetting(Routine, "ProjectProjectColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double projectProjectColumnWidth)) ProjectColumnWidth = projectProjectColumnWidth.GetGridLength();
		if (double.TryParse(configService.GetSetting(Routine, "ProjectProjectnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double projectProjectnameColumnWidth)) ProjectnameColumnWidth = projectProjectnameColumnWidth.GetGridLength();
		// projectlimit
		if (int.TryParse(configService.GetSetting(Routine, "ProjectLimit"), out int projectlimit)) ProjectLimit = projectlimit;
		// FINALLY SET SEARCH METHOD
		ProjectSearchMethod = configService.GetSetting(Routine, "ProjectSearchMethod");
	}

	/// <summary>
	/// Resets only the boolean flags; the widths, ProjectLimit and ProjectSearchMethod carry over
	/// between navigations unless a setting replaces them.
	/// </summary>
	private void SetDefaultConfig() {
        ShowCustomerno = true;
        ShowCustomername = true;
        ShowCustomerInfo = false;
        ShowBackButton = true;
        ShowRefreshButton = true;
        FilterProjectsByCustomer = true;
    }

	/// <summary>
	/// Each label key goes through Text, so headers and buttons follow the active translation.
	/// </summary>
	public override void TranslateText() {
		SearchBarPlaceholder = Text("Search...");
		CustomernoColumnHeader = Text("Custno");
		CustomernameColumnHeader = Text("Custname");
		ProjectColumnHeader = Text("Project");
		ProjectnameColumnHeader = Text("Name");
		BackButtonText = Text("BACK");
		RefreshButtonText = Text("REFRESH");
	}

	/// <summary>
	/// On hardware-keyboard devices the search bar gets focus and the first row is preselected, so
	/// the arrow keys and Enter work at once. IsNavigating is cleared before the base activation
	/// call.
	/// </summary>
	public override void OnNavigatedTo(NavigationParameters parameters) {
		base.OnNavigatedTo(parameters);
        try {
			if (CurrentSession.Instance.HardwareKeyboard) {
				SearchFocused = true;
				if (Items != null && Items.Any()) {
					SelectedItem = Items.First();
				}
			}
		} catch (Exception ex) {
			dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
		}
		IsNavigating = false;
        RunActivation(true);
	}

    /// <summary>
    /// Returns true when the key is handled here and false to let it pass on. Enter with non-blank
    /// search text returns false so the search bar can submit. F9, Enter and Back share the
    /// LastKeyDown time, so a second press within 300 ms is ignored.
    /// </summary>
    public bool? KeyDown(KeyCode keyCode) {
        try {
            int index = 0;
            switch (keyCode) {
                case KeyCode.DpadUp:
                    // If SelectedItem is not in Items, IndexOf gives -1, so Up does nothing and
                    // Down selects row 0.
                    index = Items.IndexOf(SelectedItem);
                    if (index > 0) {
                        deviceService.RunOnMainThread(() => {
                            SelectedItem = Items[index - 1];
                        });
                    };
                    return true;
                case KeyCode.DpadDown:
                    index = Items.IndexOf(SelectedItem);
                    // With 3 rows and row 2 selected, 3 > 3 is false and the selection stays on
                    // the last row.
                    if (Items.Count > index + 1) {
                        deviceService.RunOnMainThread(() => {
                            SelectedItem = Items[index + 1];
                        });
                    };
                    return true;
                case KeyCode.F9:
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) {
                        RunGetConfig();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
                case KeyCode.Enter:
                    if (string.IsNullOrWhiteSpace(SearchText)) {
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) {
                            SelectProject();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    }
                    break;
                case KeyCode.Back:
                    if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300) {
                        RunGoBack();
                        LastKeyDown = DateTime.Now;
                    }
                    return true;
            }
        } catch { }
        return false;
    }

    public void RunGoBack() {
        GoBack(null);
    }

    /// <summary>
    /// Points the shared key, scanner and barcode back hooks at this instance; Deactivate sets them
    /// to null so they stop calling into this page.
    /// </summary>
    public override void Activate() {
        try {
            KeyEventHandler.Instance.KeyDown = KeyDown;
            ScannerService.Instance.Scanned = OnScanned;
            BarcodeCommandHandler.Instance.GoBack = RunGoBack;
        } catch { }
    }

    public override void Deactivate() {
        try {
            KeyEventHandler.Instance.KeyDown = null;
            ScannerService.Instance.Scanned = null;
            BarcodeCommandHandler.Instance.GoBack = null;
        } catch { }
    }

    /// <summary>
    /// Scanner errors and input with neither a GTIN nor any Extra entry become alerts. Extra
    /// entries without a "project" key pass this check and then fail inside Search. Valid input
    /// runs the same search as typing, with scanned set to true.
    /// </summary>
    public void OnScanned(ScannerData scannerData) {
        try {
            if (!string.IsNullOrWhiteSpace(scannerData.Error)) throw new BxException(scannerData.Error);
            if (string.IsNullOrWhiteSpace(scannerData.GTIN) && !(scannerData.Extra?.Any() ?? false)) throw new BxException("No data in input");
            deviceService.RunOnMainThread(async() => {
                await RunSearch(scannerData, true);
            });
        } catch (Exception ex) {
            deviceService.RunOnMainThread(() => {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            });
        }
	}
}

}
