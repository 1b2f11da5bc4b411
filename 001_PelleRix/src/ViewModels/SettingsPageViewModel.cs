/*
 * Backs the settings screen: it shows the device serial number, app version, current client
 * profile and company code, each with a translated label and a visibility flag, and offers logout,
 * update, config reload, back and change-profile actions. Before the page appears, OnNavigatingTo
 * applies config flags and translations and reads the values from the device and the current
 * session. Changing profile fetches the profiles, opens ItemListPage, and gets back a list index
 * in OnNavigatedTo, which confirms, posts the choice and reloads config. Long-running work sets
 * IsBusy first and clears it on the main thread in a finally block. Activate and Deactivate attach
 * and detach this instance's key, scanner and barcode handlers on shared singletons.
 */
using System;
using Xamarin.Forms;
using Prism.Navigation;
using Prism.Ioc;
using Xamarin.Essentials;
using System.Collections.Generic;
using PelleRix.Exceptions;
using System.Globalization;
using System.Threading.Tasks;

namespace PelleRix.ViewModels
{
    public class SettingsPageViewModel : BxViewModel, INavigationAware
    {
        /// <summary>
        /// The starting width of 75 is turned into a GridLength; ApplyConfig replaces it only when
        /// the "HeaderWidth" setting parses as a number.
        /// </summary>
        private GridLength _headerWidth = (75).GetGridLength();
        public GridLength HeaderWidth
        {
            get
            {
                return _headerWidth;
            }
            set
            {
                SetProperty(ref _headerWidth, value);
            }
        }

        /// <summary>
        /// Filled by ChangeProfile and indexed later in OnNavigatedTo with the index the list page
        /// returns, so the two must refer to the same list.
        /// </summary>
        public List<IDictionary<string, object>> ClientProfiles { get; set; }

        private string _serialno = "";
        public string Serialno
        {
            get
            {
                return _serialno;
            }
            set
            {
                SetProperty(ref _serialno, value);
            }
        }
        private string _serialnoHeader = "";
        public string SerialnoHeader
        {
            get
            {
                return _serialnoHeader;
            }
            set
            {
                SetProperty(ref _serialnoHeader, value);
            }
        }
        /// <summary>
        /// The Show* flags start as true and change only when ApplyConfig finds a non-blank setting
        /// for them.
        /// </summary>
        private bool _showSerialno = true;
        public bool ShowSerialno
        {
            get
            {
                return _showSerialno;
            }
            set
            {
                SetProperty(ref _showSerialno, value);
            }
        }

        private string _version = "";
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                SetProperty(ref _version, value);
            }
        }
        private string _versionHeader = "";
        public string VersionHeader
        {
            get
            {
                return _versionHeader;
            }
            set
            {
                SetProperty(ref _versionHeader, value);
            }
        }
        private bool _showVersion = true;
        public bool ShowVersion
        {
            get
            {
                return _showVersion;
            }
            set
            {
                SetProperty(ref _showVersion, value);
            }
        }


        /// <summary>
        /// Taken from the session's login settings, both on navigation and again after each config
        /// reload.
        /// </summary>
        private string _clientProfile = "";
        public string ClientProfile
        {
            get
            {
                return _clientProfile;
            }
            set
            {
                SetProperty(ref _clientProfile, value);
            }
        }
        private string _clientProfileHeader = "";
        public string ClientProfileHeader
        {
            get
            {
                return _clientProfileHeader;
            }
            set
            {
                SetProperty(ref _clientProfileHeader, value);
            }
        }
        private bool _showClientProfile = true;
        public bool ShowClientProfile
        {
            get
            {
                return _showClientProfile;
            }
            set
            {
                SetProperty(ref _showClientProfile, value);
            }
        }

        private string _companyCode = "";
        public string CompanyCode
        {
            get
            {
                return _companyCode;
            }
            set
            {
                SetProperty(ref _companyCode, value);
            }
        }
        private string _companyCodeHeader = "";
        public string CompanyCodeHeader
        {
            get
            {
                return _companyCodeHeader;
            }
            set
            {
                SetProperty(ref _companyCodeHeader, value);
            }
        }
        private bool _showCompanyCode = true;
        public bool ShowCompanyCode
        {
            get
            {
                return _showCompanyCode;
            }
            set
            {
                SetProperty(ref _showCompanyCode, value);
            }
        }
        private string _logoutButtonText = "";
        public string LogoutButtonText
        {
            get
            {
                return _logoutButtonText;
            }
            set
            {
                SetProperty(ref _logoutButtonText, value);
            }
        }
        private bool _showLogoutButton = true;
        public bool ShowLogoutButton
        {
            get
            {
                return _showLogoutButton;
            }
            set
            {
                SetProperty(ref _showLogoutButton, value);
            }
        }
        private string _updateButtonText = "";
        public string UpdateButtonText
        {
            get
            {
                return _updateButtonText;
            }
            set
            {
                SetProperty(ref _updateButtonText, value);
            }
        }
        private bool _showUpdateButton = true;
        public bool ShowUpdateButton
        {
            get
            {
                return _showUpdateButton;
            }
            set
            {
                SetProperty(ref _showUpdateButton, value);
            }
        }

        private string _configButtonText = "";
        public string ConfigButtonText
        {
            get
            {
                return _configButtonText;
            }
            set
            {
                SetProperty(ref _configButtonText, value);
            }
        }

        private string _backButtonText = "";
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

        private string _changeProfileButtonText = "";
        public string ChangeProfileButtonText
        {
            get
            {
                return _changeProfileButtonText;
            }
            set
            {
                SetProperty(ref _changeProfileButtonText, value);
            }
        }

        /// <summary>
        /// Starts hidden; ApplyConfig recomputes it on every call from the system access group and
        /// allowChangeProfile settings.
        /// </summary>
        private bool _showChangeProfileButton = false;
        public bool ShowChangeProfileButton
        {
            get
            {
                return _showChangeProfileButton;
            }
            set
            {
                SetProperty(ref _showChangeProfileButton, value);
            }
        }

        #region Dependencies

        /// <summary>
        /// Private copies of services that are also passed to the base class; the methods below use
        /// these fields directly.
        /// </summary>
        private readonly INavigationService navigationService;
        private readonly IApiCallManager apiCallManager;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDeviceInfo deviceInfo;

        public SettingsPageViewModel(
                INavigationService navigationService,
                IFileService fileService,
                IApiCallManager apiCallManager,
                IDialogService dialogService,
                IDeviceService deviceService,
                ITimeService timeService,
                ITranslationService translationService,
                IConfigService configService,
                IDeviceInfo deviceInfo,
                IBxRepository bxRepository,
                IDataService dataService,
                IToastService toastService,
                IErrorReportService errorReportService) :
            base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.apiCallManager = apiCallManager;
            this.dialogService = dialogService;
            this.deviceService = deviceService;
            this.timeService = timeService;
            this.configService = configService;
            this.deviceInfo = deviceInfo;
            // Routine and Screen are base-class properties set here to "general" and "settings".
            Routine = "general";
            Screen = "settings";
        }
        #endregion

        #region LogOutCommand
        public BxCommand LogOutCommand
        {
            get
            {
                // Each read of the property builds a new BxCommand around the async logout flow.
                return new BxCommand(timeService, async () =>
                {
                    await RunLogOut();
                });
            }
        }
        #endregion LogOutCommand

        #region UpdateCommand
        public BxCommand UpdateCommand
        {
            get
            {
                return new BxCommand(timeService, () =>
                {
                    // Runs the base class's update routine with false and an empty string.
                    UpdateApp(false, "");
                });
            }
        }
        #endregion UpdateCommand

        #region GetConfigCommand
        public BxCommand GetConfigCommand
        {
            get
            {
                return new BxCommand(timeService, RunGetConfig);
            }
        }
        #endregion GetConfigCommand

        #region GoBackCommand
        public BxCommand GoBackCommand
        {
            get
            {
                return new BxCommand(timeService, GoBack);
            }
        }
        #endregion GoBackCommand

        #region ChangeProfileCommand
        public BxCommand ChangeProfileCommand
        {
            get
            {
                return new BxCommand(timeService, RunChangeProfile);
            }
        }

        /// <summary>
        /// Sets IsBusy on the calling thread, then runs ChangeProfile in the background without
        /// awaiting it; ChangeProfile catches its own errors and clears IsBusy in its finally
        /// block, so nothing is lost by discarding the task.
        /// </summary>
        private void RunChangeProfile()
        {
            IsBusy = true;
            _ = Task.Run(async () =>
            {
                await ChangeProfile();
            });
        }

        public async Task ChangeProfile()
        {
            try

            {
                // An empty result throws a BxException, which the catch below shows as an alert,
                // and no navigation happens.
                ClientProfiles = await apiCallManager.GetItems("myprofiles", "1.0", 100, "", "", false, true);
                if (ClientProfiles.Count == 0)
                    throw new BxException("No client profiles found");

                // Each list item is built from a profile's companyname and profilename; the list
                // page sends back the chosen position under "selectedClientProfile", which
                // OnNavigatedTo uses to index ClientProfiles.
                var listItems = ClientProfiles.ToListItemList("companyname", "profilename", "");

                var parameters = new NavigationParameters
                    {
                        { "items", listItems},
                        { "returnParameterName", "selectedClientProfile" },
                        { "header1", Text("Company") },
                        { "header2", Text("Profile") }
                    };

                // This method runs on a background task, so navigation is sent to the main thread.
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.NavigateAsync("ItemListPage", parameters);
                });
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() =>
                {
                    // Sound is played for any "sounds" setting other than exactly "false", blank
                    // included.
                    dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Asks for confirmation with the profile and company names, posts the chosen profile to
        /// "myprofiles", then reloads config. Choosing NO returns before IsBusy is set, but the
        /// finally block still clears it.
        /// </summary>
        public async Task SelectClientProfile(IDictionary<string, object> clientProfile)
        {
            try
            {
                var message = Text("Are you sure you want to change to profile")
                    + ": " + clientProfile.Get<string>("profilename", true, true)
                    + " " + Text("on company")
                    + ": " + clientProfile.Get<string>("companyname", true, true);
                var answer = await dialogService.DisplayAlert(Text("Change profile?"), message, Text("YES"), Text("NO"), false);

                if (!answer)
                    return;

                IsBusy = true;

                var response = await apiCallManager.Post("myprofiles", "1.0", clientProfile);
                // A failed post is reported with the server's error text, or with the status code
                // when no error text is present.
                if (!response.Success)
                    throw new BxException(response.Error ?? response.StatusCode.ToString());

                // GetConfig catches and shows its own errors and clears IsBusy, so failures there
                // do not reach the catch below.
                await GetConfig();
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        #endregion ChangeProfileCommand

        /// <summary>
        /// Asks the user to confirm before calling the base LogOut. Because of
        /// ConfigureAwait(false), the code after the dialog may not resume on the UI context.
        /// </summary>
        private async Task RunLogOut()
        {
            try
            {
                var answer = await dialogService.DisplayAlert(
                 Text("Logout?"),
                 Text("Are you sure you want to logout?"),
                 Text("YES"), Text("NO")).ConfigureAwait(false);
                if (!answer)
                    return;
                LogOut();
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }
        }
        /// <summary>
        /// Async void, so callers cannot await it, and errors are handled here. After the
        /// confirmation, which uses ConfigureAwait(false), IsBusy is set and GetConfig runs on the
        /// thread pool. GetConfig clears IsBusy itself, so the catch here resets it only for
        /// failures outside GetConfig.
        /// </summary>
        private async void RunGetConfig()
        {
            try
            {
                var answer = await dialogService.DisplayAlert(
                    Text("Config?"),
                    Text("Get config?"),
                    Text("YES"), Text("NO")).ConfigureAwait(false);
                if (!answer)
                    return;
                IsBusy = true;
                await Task.Run(async () =>
                {
                    await GetConfig();
                });
            }
            catch (Exception e)
            {
                IsBusy = false;
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Loads the profile settings from the server, shows a summary built from the session's
        /// login settings, then reapplies the config flags and translations so the visible fields
        /// and labels match the new config. Finally it refreshes ClientProfile from the session.
        /// The alert is queued on the main thread and not awaited, so the reapply runs without
        /// waiting for the user to close it.
        /// </summary>
        public async Task GetConfig()
        {
            try
            {
                await apiCallManager.GetProfileSettings(true);

                var message = apiCallManager.GetConfigMessage(CurrentSession.Instance.LoginSettings);
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Complete"), message, Text("OK"));
                });

                ApplyConfig();
                TranslateText();


                ClientProfile = CurrentSession.Instance.LoginSettings.Profilename;
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }
        /// <summary>
        /// Queues back navigation on the main thread without awaiting it. KeyDown and the barcode
        /// handler also call this.
        /// </summary>
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Fills the screen before it appears. A null company code becomes an empty string, and any
        /// failure is shown as an alert instead of stopping navigation.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                ApplyConfig();
                TranslateText();
                Serialno = deviceService.GetSerialno();
                Version = deviceInfo.SWVersion;
                ClientProfile = CurrentSession.Instance.LoginSettings.Profilename;
                CompanyCode = CurrentSession.Instance.LoginSettings.CompanyCode ?? "";

            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Each visibility flag is set only when its setting is non-blank, and it is true only for
        /// the exact lowercase "true". For example, "True" or "yes" hides the field, while an empty
        /// setting keeps the current value.
        /// </summary>
        public override void ApplyConfig()
        {
            var general = configService.GetSetting("general", "ShowSerialno");
            if (!string.IsNullOrWhiteSpace(general))
            {
                ShowSerialno = general == "true";
            }

            var showVersion = configService.GetSetting("general", "ShowVersion");
            if (!string.IsNullOrWhiteSpace(showVersion))
            {
                ShowVersion = showVersion == "true";
            }

            var showClientProfile = configService.GetSetting("general", "ShowClientProfile");
            if (!string.IsNullOrWhiteSpace(showClientProfile))
            {
                ShowClientProfile = showClientProfile == "true";
            }

            var showCompanyCode = configService.GetSetting("general", "ShowCompanyCode");
            if (!string.IsNullOrWhiteSpace(showCompanyCode))
            {
                ShowCompanyCode = showCompanyCode == "true";
            }

            var showLogoutButton = configService.GetSetting("general", "ShowLogoutButton");
            if (!string.IsNullOrWhiteSpace(showLogoutButton))
            {
                ShowLogoutButton = showLogoutButton == "true";
            }

            var showUpdateButton = configService.GetSetting("general", "ShowUpdateButton");
            // On iOS the update button is always hidden, whatever the setting says.
            if (deviceInfo.Platform == DevicePlatform.iOS)
                ShowUpdateButton = false;
            else if (!string.IsNullOrWhiteSpace(showUpdateButton))
            {
                ShowUpdateButton = showUpdateButton == "true";
            }

            var allowChangeProfile = configService.GetSetting("system", "allowChangeProfile");
            var accessGroup = configService.GetSetting("system", "accessGroup");
            //Only if have system access group - standard users should not be able to change profile, via the front end
            ShowChangeProfileButton = !string.IsNullOrWhiteSpace(accessGroup) && allowChangeProfile != "false";

            // Only digits and a decimal point are accepted, using the invariant culture. "80.5"
            // gives 80.5, while "-5", "1,000" or " 80" fail to parse and leave the current width
            // unchanged.
            if (double.TryParse(configService.GetSetting("general", "HeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var headerWidth))
            {
                HeaderWidth = headerWidth.GetGridLength();
            }
        }

        /// <summary>
        /// Labels get a trailing colon (for example Text("Version") + ":"), while button captions
        /// use the translated text as is. GetConfig calls this again, so the text follows a
        /// language change in the reloaded config.
        /// </summary>
        public override void TranslateText()
        {
            SerialnoHeader = Text("Serialno") + ":";
            VersionHeader = Text("Version") + ":";
            ClientProfileHeader = Text("Profile") + ":";
            CompanyCodeHeader = Text("Company") + ":";

            BackButtonText = Text("BACK");
            ConfigButtonText = Text("CONFIG");
            LogoutButtonText = Text("LOGOUT");
            UpdateButtonText = Text("UPDATE");
            ChangeProfileButtonText = Text("Profile");
        }
        /// <summary>
        /// Async void override. It calls the base handler first, then handles a return from
        /// ItemListPage that carries a "selectedClientProfile" index. IsNavigating is cleared and
        /// RunActivation runs only after any profile selection has finished, and also after an
        /// error.
        /// </summary>
        public async override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);

            try
            {

                if (parameters != null)
                {
                    if (parameters.ContainsKey("selectedClientProfile"))
                    {
                        var clientProfileIndex = parameters.GetValue<int>("selectedClientProfile");
                        // A null list or an index outside it throws, and the catch below shows the
                        // error as an alert.
                        var clientProfile = ClientProfiles[clientProfileIndex];
                        await SelectClientProfile(clientProfile);
                    }
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
            }

            IsNavigating = false;
            RunActivation();
        }

        /// <summary>
        /// F9 reloads config and Back navigates back, each throttled to one action per 300 ms using
        /// LastKeyDown. For example, F9 pressed twice 200 ms apart runs the reload once. Handled
        /// keys return true even when throttled, so the press is still consumed. Other keys, or an
        /// exception, return false.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.F9:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Back:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            GoBack();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    default:
                        return false;
                }
            }
            catch
            { }
            return false;
        }

        public override void Activate()
        {
            try
            {
                // These are shared singletons, so only the active view model receives keys, scans
                // and barcode commands; Deactivate sets each back to null.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
                BarcodeCommandHandler.Instance.LogOut = LogOut;
            }
            catch
            { }
        }
        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
                BarcodeCommandHandler.Instance.LogOut = null;
            }
            catch
            { }
        }

        /// <summary>
        /// Scans are ignored on this screen; the handler exists so that Activate has a method to
        /// register with the scanner.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {

        }

    }
}
