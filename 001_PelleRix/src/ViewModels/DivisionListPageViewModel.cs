/*
 * Lets the user pick a division from a list and returns it to the previous page under the
 * navigation parameter "selectedDivision". Rows arrive as a "divisions" navigation parameter, or
 * from a typed search, a scan or a refresh, all through GetDivisions. GetDivisions picks the
 * online/offline order from the configured search method. A search with no hits shows an alert,
 * one hit is chosen and sent back at once, and several hits fill the list. OnNavigatingTo sets the
 * routine, config and captions before OnNavigatedTo sets focus and the starting selection.
 * Activate points the shared key, scan and go-back handlers at this instance, and Deactivate
 * clears them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public class DivisionListPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IDialogService dialogService;
        /// <summary>
        /// Every GetDivisions branch calls this service's Search. The second argument is true in
        /// the branches named online and false in those named offline. The fourth argument, false,
        /// is passed only on the first try of the two fallback branches.
        /// </summary>
        private readonly IDivisionSearchService divisionSearchService;

        /// <summary>
        /// Passed as the row limit to every Search call. ApplyConfig replaces it only when the
        /// "DivisionLimit" setting parses as an int, so a bad value keeps whatever limit was in
        /// place.
        /// </summary>
        public int DivisionLimit { get; set; } = 100;
        /// <summary>
        /// ApplyConfig reassigns this on every call, even when the setting is missing.
        /// </summary>
        public string DivisionSearchMethod { get; set; }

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
        /// <summary>
        /// Set to true to ask the view to focus the search bar after a list load, a failed search
        /// or arrival with a hardware keyboard. Nothing in this class sets it back to false.
        /// </summary>
        private bool _searchFocused = false;
        public bool SearchFocused
        {
            get => _searchFocused;
            set => SetProperty(ref _searchFocused, value);
        }
        /// <summary>
        /// SelectDivision sends this row back. It is also the anchor that KeyDown moves up and down
        /// from.
        /// </summary>
        private ObservableDictionary<string, object> _selectedItem;
        public ObservableDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }
        private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
        public ObservableCollection<ObservableDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }
        /// <summary>
        /// Default column widths. ApplyConfig overrides them only when its width settings parse,
        /// and SetDefaultConfig does not reset them.
        /// </summary>
        private GridLength _divisionColumnWidth = Extensions.GetGridLength(30);
        public GridLength DivisionColumnWidth
        {
            get => _divisionColumnWidth;
            set => SetProperty(ref _divisionColumnWidth, value);
        }
        private string _divisionColumnHeader = "";
        public string DivisionColumnHeader
        {
            get => _divisionColumnHeader;
            set => SetProperty(ref _divisionColumnHeader, value);
        }

        private GridLength _divisionnameColumnWidth = Extensions.GetGridLength(70);
        public GridLength DivisionnameColumnWidth
        {
            get => _divisionnameColumnWidth;
            set => SetProperty(ref _divisionnameColumnWidth, value);
        }
        private string _divisionnameColumnHeader = "";
        public string DivisionnameColumnHeader
        {
            get => _divisionnameColumnHeader;
            set => SetProperty(ref _divisionnameColumnHeader, value);
        }
        private string _backButtonText = "";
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
        public DivisionListPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDeviceService deviceService,
            IDialogService dialogService,
            IApiCallManager apiCallManager,
            IDivisionSearchService divisionSearchService,
            IBxRepository bxRepository,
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
            this.divisionSearchService = divisionSearchService;
            // Routine is the settings section ApplyConfig reads from. OnNavigatingTo may replace
            // it with the session's current routine.
            Routine = "salesorder";
            Screen = "divisionlist";
        }

        #region -----Commands-----

        /// <summary>
        /// These commands are expression-bodied, so each read of a property builds a new command
        /// object.
        /// </summary>
        public BxCommand GoBackCommand => new BxCommand(timeService, () => GoBack(null));

        /// <summary>
        /// Typed text goes in as the GTIN with scanned false. Blank text has no scanner extras to
        /// fall back on, so Search reports "Browsing not available".
        /// </summary>
        public BxCommand SearchCommand => new BxCommand(timeService, async () => await RunSearch(new ScannerData { GTIN = SearchText }, false));

        public Prism.Commands.DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new Prism.Commands.DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

        public BxCommand RefreshCommand => new BxCommand(timeService, async () => await Refresh());

        #endregion

        #region -----Methods-----

        /// <summary>
        /// Reloads with the current SearchText, blank text included, without Search's single-hit
        /// auto-select. The first row is preselected only with a hardware keyboard.
        /// </summary>
        private async System.Threading.Tasks.Task Refresh()
        {
            try
            {
                SetDivisions(await GetDivisions(SearchText), CurrentSession.Instance.HardwareKeyboard);
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public async System.Threading.Tasks.Task<List<IDictionary<string, object>>> GetDivisions(string searchText)
        {
            // An unset or unrecognized method, including null, falls to the offline-only default.
            // Spaces and case are ignored, so "Online First" matches "onlinefirst".
            switch (Extensions.RemoveWhitespace(DivisionSearchMethod ?? "").ToLower())
            {
                case "onlinefirst":
                    {
                        // The fallback call is made only when the first source returns zero rows.
                        // For example, "onlinefirst" with no online hits retries with false and
                        // returns those rows. The retry omits the fourth argument.
                        var divisions = await divisionSearchService.Search(searchText, true, DivisionLimit, false);
                        if (divisions.Count == 0)
                            divisions = await divisionSearchService.Search(searchText, false, DivisionLimit);
                        return divisions;
                    }
                case "offlinefirst":
                    {
                        var divisions = await divisionSearchService.Search(searchText, false, DivisionLimit, false);
                        if (divisions.Count == 0)
                            divisions = await divisionSearchService.Search(searchText, true, DivisionLimit);
                        return divisions;
                    }
                case "onlineonly":
                    {
                        var divisions = await divisionSearchService.Search(searchText, true, DivisionLimit);
                        return divisions;
                    }
                default:
                    {
                        var divisions = await divisionSearchService.Search(searchText, false, DivisionLimit);
                        return divisions;
                    }
            }
        }

        public void SetDivisions(List<IDictionary<string, object>> divisions, bool selectItem)
        {
            // Replaces the whole collection rather than changing it in place, converting each row
            // with ToObservable. The old SelectedItem is then no longer one of the Items.
            Items = new ObservableCollection<ObservableDictionary<string, object>>(divisions.Select(p => p.ToObservable()));
            // Selection and focus change on the main thread. Any exception there is swallowed, so
            // a failed preselect leaves the list shown with nothing selected.
            if (selectItem)
                deviceService.RunOnMainThread(() =>
                {
                    try
                    {
                        SelectedItem = Items.FirstOrDefault();
                        SearchFocused = true;
                    }
                    catch
                    {
                    }
                });
        }

        /// <summary>
        /// A null tap clears SelectedItem, and the null check then skips navigation. Any other row
        /// becomes the selection and is sent back at once.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item)
        {
            try
            {
                if (item != SelectedItem)
                {
                    SelectedItem = item;
                }
                if (SelectedItem != null)
                {
                    SelectDivision();
                }
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// SelectedItem is sent as it is, even when null. That happens when Enter is pressed on an
        /// empty list.
        /// </summary>
        public void SelectDivision()
        {
            var parameters = new NavigationParameters
            {
                { "selectedDivision", SelectedItem }
            };
            GoBack(parameters);
        }

        /// <summary>
        /// A null parameter set (the back button, Back key or barcode go-back) returns without a
        /// division.
        /// </summary>
        public void GoBack(NavigationParameters parameters)
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    // The returned task is not awaited, so a navigation failure reported through
                    // that task does not reach the catch below.
                    navigationService.GoBackAsync(parameters);
                });
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }
        
        private async System.Threading.Tasks.Task RunSearch(ScannerData scannerData, bool scanned)
        {
            // Raised here and lowered either in CheckSearchResults' finally or in Search's catch,
            // so every finished search clears it.
            IsSearching = true;
            await Search(scannerData, scanned);
        }

        public async System.Threading.Tasks.Task Search(ScannerData scannerData, bool scanned)
        {
            try
            {
                // A typed or scanned GTIN wins. Only when it is null or blank is the "division"
                // value from the scanner extras used.
                var searchText = string.IsNullOrWhiteSpace(scannerData?.GTIN) ? scannerData?.Extra?.Get("division") : scannerData.GTIN;
                // Blank input throws into the catch below, which shows the message and clears
                // IsSearching.
                if (string.IsNullOrWhiteSpace(searchText))
                    throw new BxException("Browsing not available");
                var divisions = await GetDivisions(searchText);
                // The results are checked on the main thread because CheckSearchResults changes
                // bound properties and may navigate.
                deviceService.RunOnMainThread(() => CheckSearchResults(divisions, scanned, searchText));
            }
            catch (Exception exception)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                deviceService.RunOnMainThread(() =>
                {
                    IsSearching = false;
                });
            }
        }

        public void CheckSearchResults(List<IDictionary<string, object>> divisions, bool scanned, string searchText)
        {
            try
            {
                // Three outcomes. No rows shows an alert. One row is sent back without showing the
                // list. Several rows fill the list and clear the search box, so a scan giving
                // three rows shows those three with an empty search bar.
                if (divisions == null || divisions.Count == 0)
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No divisions found for search:") + " " + searchText, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    // Focus returns to the search bar after a typed miss. After a scanned miss it
                    // does so only on a device with a hardware keyboard.
                    if (!scanned || CurrentSession.Instance.HardwareKeyboard)
                    {
                        SearchFocused = true;
                    }
                }
                else if (divisions.Count == 1)
                {
                    SelectedItem = divisions.First().ToObservable();
                    SelectDivision();
                }
                else
                {
                    SetDivisions(divisions, CurrentSession.Instance.HardwareKeyboard);
                    SearchText = "";
                }
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                // Runs after every outcome, errors included, so the busy state never stays set.
                deviceService.RunOnMainThread(() =>
                {
                    IsSearching = false;
                });
            }
        }

        /// <summary>
        /// With a hardware keyboard, the first row is preselected so Enter and the D-pad work at
        /// once. The list may already hold rows passed in OnNavigatingTo.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                    if (Items?.Any() == true)
                    {
                        SelectedItem = Items.First();
                    }
                }
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
            IsNavigating = false;
            RunActivation(true);
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // The routine is settled before ApplyConfig because every setting is read under
                // Routine. A blank session routine keeps the current one.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }
                ApplyConfig();
                TranslateText();
                CheckOnNavigatingParameters(parameters);
            }
            catch (Exception exception)
            {
                dialogService.DisplayAlert(Text("Error"), Text(exception.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public void CheckOnNavigatingParameters(NavigationParameters parameters)
        {
            // Rows passed in by the caller are shown without preselecting. OnNavigatedTo does the
            // selection afterwards when a hardware keyboard is present.
            if (parameters != null && parameters.ContainsKey("divisions"))
            {
                var divisions = parameters.GetValue<List<IDictionary<string, object>>>("divisions");
                SetDivisions(divisions, false);
            }
        }

        public override void ApplyConfig()
        {
            // Buttons are reset first so a setting removed since the last visit does not leave a
            // button hidden.
            SetDefaultConfig();
            var showBackButton = configService.GetSetting(Routine, "ShowDivisionBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButton))
            {
                // A value other than exactly "true" hides the button. The comparison is
                // case-sensitive, so "True" also hides it.
                ShowBackButton = showBackButton == "true";
            }
            var showRefreshButton = configService.GetSetting(Routine, "ShowDivisionRefreshButton");
            if (!string.IsNullOrWhiteSpace(showRefreshButton))
            {
                ShowRefreshButton = showRefreshButton == "true";
            }
            // Parsed with the invariant culture and only AllowDecimalPoint. "45.5" is accepted,
            // but "-10", "1,000" or " 45" fail and keep the previous width.
            if (double.TryParse(configService.GetSetting(Routine, "DivisionDivisionColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var divisionColumnWidth))
            {
                DivisionColumnWidth = divisionColumnWidth.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "DivisionDivisionnameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var divisionnameColumnWidth))
            {
                DivisionnameColumnWidth = divisionnameColumnWidth.GetGridLength();
            }
            if (int.TryParse(configService.GetSetting(Routine, "DivisionLimit"), out var divisionLimit))
            {
                DivisionLimit = divisionLimit;
            }
            DivisionSearchMethod = configService.GetSetting(Routine, "DivisionSearchMethod");
        }

        private void SetDefaultConfig()
        {
            ShowBackButton = true;
            ShowRefreshButton = true;
        }

        public override void TranslateText()
        {
            SearchBarPlaceholder = Text("Search...");
            DivisionColumnHeader = Text("Division");
            DivisionnameColumnHeader = Text("Name");
            BackButtonText = Text("BACK");
            RefreshButtonText = Text("REFRESH");
        }

        /// <summary>
        /// Returns true when this page handled the key and false otherwise. An exception inside is
        /// swallowed and also gives false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                var index = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // IndexOf gives -1 when SelectedItem is null or not in Items. Up then does
                        // nothing. Down checks Items.Count > 0 and selects the first row.
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0)
                        {
                            // index is captured before the main-thread callback runs. The row
                            // chosen is the neighbour of the selection at the time of the key
                            // press.
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[index - 1];
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[index + 1];
                            });
                        }
                        return true;
                    case KeyCode.F9:
                        // F9, Enter and Back share LastKeyDown. A second press of any of them
                        // within 300 ms of the last accepted one is ignored but still reported as
                        // handled.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Enter:
                        // Enter with blank search text sends the selected row back.
                        if (string.IsNullOrWhiteSpace(SearchText))
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                SelectDivision();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                        // With text in the search bar, Enter is left unhandled and the method
                        // returns false.
                        break;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                }
            }
            catch
            {
            }

            return false;
        }

        public void RunGoBack()
        {
            GoBack(null);
        }

        public override void Activate()
        {
            try
            {
                // These are single delegate slots on shared instances. Assigning replaces whatever
                // handlers another page set, and Deactivate nulls them again.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = RunGoBack;
            }
            catch
            {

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
            catch
            {

            }
        }

        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                // A scanner error or an empty scan becomes an alert instead of a search.
                if (!string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }
                // A scan with no GTIN is accepted when it carries any extras. Search then falls
                // back to the "division" extra.
                if (string.IsNullOrWhiteSpace(scannerData.GTIN) && scannerData.Extra?.Any() != true)
                {
                    throw new BxException("No data in input");
                }
                // Runs the search on the main thread with scanned set to true. That choice changes
                // whether a miss refocuses the search bar.
                deviceService.RunOnMainThread(async () =>
                {
                    await RunSearch(scannerData, true);
                });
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
}
