/*
 * Backs a screen where product identifiers (GTIN, batch number, serial number, expiry date) are
 * scanned or typed, an action is picked, and the data is posted to an "export/evis/{action}"
 * endpoint, with the server's answer shown as a status line. Scans arrive through OnScanned once
 * Activate has registered it, and fill both the bound properties and the Values dictionary. Typed
 * edits reach Values only when a field loses focus. SelectAction opens a list page whose chosen
 * index comes back through OnNavigatingTo and is looked up in Actions. Send runs on a background
 * task and pushes every UI change back to the main thread.
 */
using PelleRix.Exceptions;
using PelleRix.ViewModels;
using Microsoft.AppCenter.Crashes;
using Prism.Commands;
using Prism.Events;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// View model for the evis routine; it also acts on navigation events (OnNavigatingTo,
    /// OnNavigatedTo) to load config, translate labels and receive list selections.
    /// </summary>
    public class EvisPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IDialogService dialogService;
        private readonly IConfigService configService;
        private readonly IDeviceService deviceService;
        private readonly IApiCallManager apiCallManager;

        /// <summary>
        /// Payload for the POST in Send. The field handlers fill the keys "gtin", "batchno",
        /// "serialno" and "expirydatestring", and Send adds "action" and "manualdataentry". Clear
        /// empties it entirely, and the "Values" name is handed to AddClientUI so added client
        /// controls can bind into it.
        /// </summary>
        private ObservableDictionary<string, object> _values = new ObservableDictionary<string, object>();
        public ObservableDictionary<string, object> Values
        {
            get => _values;
            set => SetProperty(ref _values, value);
        }

        /// <summary>
        /// Filled only by SelectAction. OnNavigatingTo treats the returned selection as a position
        /// in this list, so the order here must match the order of items shown on the list page.
        /// </summary>
        public List<string> Actions { get; set; }

        /// <summary>
        /// When true, OnScanned starts a send at once, provided the scan left the send button
        /// enabled.
        /// </summary>
        public bool AutoSendOnScan { get; set; }

        /// <summary>
        /// Set to true whenever an unfocus handler detects a typed change, and to false by each
        /// scan. Send writes it into Values, so the server can tell typed data from scanned data.
        /// </summary>
        public bool ManualDataEntry { get; set; }

        /// <summary>
        /// The initial 80 matches SetDefaultConfig. The value is passed to AddClientUI as the
        /// header width for added rows.
        /// </summary>
        private double _headerWidth = 80.0;
        public double HeaderWidth
        {
            get => _headerWidth;
            set => SetProperty(ref _headerWidth, value);
        }

        private string _actionHeader;
        public string ActionHeader
        {
            get => _actionHeader;
            set => SetProperty(ref _actionHeader, value);
        }

        /// <summary>
        /// _action is the label on screen and holds the translated text once an action is chosen.
        /// _actionName keeps the untranslated name used in the endpoint path. For example, picking
        /// "Supplied" may show a translated word while the request still goes to
        /// "export/evis/Supplied".
        /// </summary>
        private string _action = "Verify";
        private string _actionName = "Verify";
        public string Action
        {
            get => _action;
            set => SetProperty(ref _action, value);
        }

        private bool _showAction = true;
        public bool ShowAction
        {
            get => _showAction;
            set => SetProperty(ref _showAction, value);
        }

        private string _gtinHeader;
        public string GtinHeader
        {
            get => _gtinHeader;
            set => SetProperty(ref _gtinHeader, value);
        }

        private string _gtin = "";
        public string Gtin
        {
            get => _gtin;
            set => SetProperty(ref _gtin, value);
        }

        private bool _showGtin = true;
        public bool ShowGtin
        {
            get => _showGtin;
            set => SetProperty(ref _showGtin, value);
        }

        private string _batchnoHeader;
        public string BatchnoHeader
        {
            get => _batchnoHeader;
            set => SetProperty(ref _batchnoHeader, value);
        }

        private string _batchno = "";
        public string Batchno
        {
            get => _batchno;
            set => SetProperty(ref _batchno, value);

        }

        /// <summary>
        /// Starts false, but ApplyConfig calls SetDefaultConfig first, which sets it to true unless
        /// the config says otherwise.
        /// </summary>
        private bool _showBatchno;
        public bool ShowBatchno
        {
            get => _showBatchno;
            set => SetProperty(ref _showBatchno, value);
        }

        private string _serialnoHeader;
        public string SerialnoHeader
        {
            get => _serialnoHeader;
            set => SetProperty(ref _serialnoHeader, value);
        }

        private string _serialno = "";
        public string Serialno
        {
            get => _serialno;
            set => SetProperty(ref _serialno, value);
        }

        private bool _showSerialno;
        public bool ShowSerialno
        {
            get => _showSerialno;
            set => SetProperty(ref _showSerialno, value);
        }

        private string _expiryDateHeader;
        public string ExpiryDateHeader
        {
            get => _expiryDateHeader;
            set => SetProperty(ref _expiryDateHeader, value);
        }

        private string _expiryDateString = "";
        public string ExpiryDateString
        {
            get => _expiryDateString;
            set => SetProperty(ref _expiryDateString, value);
        }

        private bool _showExpiryDate = true;
        public bool ShowExpiryDate
        {
            get => _showExpiryDate;
            set => SetProperty(ref _showExpiryDate, value);
        }

        private string _status = "";
        public string Status
        {
            get => _status;
            // Assigning any blank or whitespace status also hides the status row. Edits, scans and
            // Clear all assign "" so that an old result disappears.
            set
            {
                SetProperty(ref _status, value);
                ShowStatus = !string.IsNullOrWhiteSpace(value);
            }
        }

        private bool _showStatus;
        public bool ShowStatus
        {
            get => _showStatus;
            set => SetProperty(ref _showStatus, value);
        }
        private Color _statusColor = Color.FromHex("000000");
        public Color StatusColor
        {
            get => _statusColor;
            set => SetProperty(ref _statusColor, value);
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }

        private bool _showBackButton;
        public bool ShowBackButton
        {
            get => _showBackButton;
            set => SetProperty(ref _showBackButton, value);
        }

        private string _clearButtonText;
        public string ClearButtonText
        {
            get => _clearButtonText;
            set => SetProperty(ref _clearButtonText, value);
        }

        private bool _showClearButton = true;
        public bool ShowClearButton
        {
            get => _showClearButton;
            set => SetProperty(ref _showClearButton, value);
        }

        private string _sendButtonText;
        public string SendButtonText
        {
            get => _sendButtonText;
            set => SetProperty(ref _sendButtonText, value);
        }

        private bool _showSendButton;
        public bool ShowSendButton
        {
            get => _showSendButton;
            set => SetProperty(ref _showSendButton, value);
        }

        private bool _sendButtonEnabled;
        public bool SendButtonEnabled
        {
            get => _sendButtonEnabled;
            // The colour follows the enabled state: dark blue when enabled and grey when disabled,
            // matching the initial grey below.
            set
            {
                SetProperty(ref _sendButtonEnabled, value);
                SendButtonColor = value ? Color.FromHex("1A237E") : Color.FromHex("D2D3D6");
            }
        }
        private Color _sendButtonColor = Color.FromHex("D2D3D6");
        public Color SendButtonColor
        {
            get => _sendButtonColor;
            set => SetProperty(ref _sendButtonColor, value);
        }

        /// <summary>
        /// Keeps its own references to the services it uses directly, and also hands them to the
        /// base class. Routine starts as "evis", but OnNavigatingTo can replace it with the
        /// session's current routine before any config is read.
        /// </summary>
        public EvisPageViewModel
        (
            INavigationService navigationService,
            ITranslationService translationService,
            ITimeService timeService,
            IDialogService dialogService,
            IConfigService configService,
            IDeviceService deviceService,
            IApiCallManager apiCallManager,
            IBxRepository bxRepository,
            IFileService fileService,
            IDataService dataService,
            IToastService toastService,
            IErrorReportService errorReportService
        ) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            this.apiCallManager = apiCallManager;

            Routine = "evis";
            Screen = "evis";
        }

        /// <summary>
        /// These properties build a new command object on every read rather than caching one.
        /// </summary>
        public BxCommand SelectActionCommand => new BxCommand(timeService, SelectAction);

        public DelegateCommand GtinUnfocusedCommand => new DelegateCommand(GtinUnfocused);
        public DelegateCommand BatchnoUnfocusedCommand => new DelegateCommand(BatchnoUnfocused);
        public DelegateCommand SerialnoUnfocusedCommand => new DelegateCommand(SerialnoUnfocused);
        public DelegateCommand ExpiryDateUnfocusedCommand => new DelegateCommand(ExpiryDateUnfocused);

        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        public BxCommand ClearCommand => new BxCommand(timeService, Clear);
        /// <summary>
        /// The command's can-execute check reads SendButtonEnabled, so a send is offered only when
        /// a GTIN and an action are both present.
        /// </summary>
        public BxCommand SendCommand => new BxCommand(timeService, RunSend, () => SendButtonEnabled);

        /// <summary>
        /// IsBusy is set before the task starts so the UI shows busy at once. The task is not
        /// awaited, and Send handles its own errors and clears IsBusy in its finally block.
        /// </summary>
        private void RunSend()
        {
            IsBusy = true;
            _ = Task.Run(Send);
        }

        /// <summary>
        /// The guard repeats the button check because RunSend is also reached from F1 and from
        /// auto-send. An early return still runs the finally block, so IsBusy is reset. The button
        /// is disabled for the time the request is in flight, which blocks a second send.
        /// Afterwards EnableSendButton recomputes the state from Gtin and Action.
        /// </summary>
        public async Task Send()
        {
            try
            {
                if (!SendButtonEnabled)
                {
                    return;
                }

                deviceService.RunOnMainThread(() =>
                {
                    SendButtonEnabled = false;
                });
                // The action is written on every send. OnNavigatingTo stores the untranslated
                // action name, and this line writes that same untranslated name again, while the
                // Action property holds the translated label once an action has been picked.
                Values["action"] = _actionName;
                Values["manualdataentry"] = ManualDataEntry;
                // Adds employee data to the payload for the current routine before posting.
                Values.SetEmployeeOnOrder(Routine);
                // With _actionName "Verify" the call goes to "export/evis/Verify", with "2.0"
                // passed as the second argument.
                string function = "export/evis/" + _actionName;
                Response response = await apiCallManager.Post(function, "2.0", Values);

                if (response.Success)
                {
                    // Only the first record of the response data is read. If the data, the record
                    // or its "verificationResultMessage" is missing, the null-conditional chain
                    // yields a blank status, which is then replaced by "OK".
                    List<IDictionary<string, object>> dictionaryList = response.Data?.ToDictionaryList();
                    IDictionary<string, object> kvid = dictionaryList?.FirstOrDefault();
                    deviceService.RunOnMainThread(() =>
                    {
                        Status = kvid?.Get("verificationResultMessage");
                        if (string.IsNullOrWhiteSpace(Status))
                        {
                            Status = "OK";
                        }
                        StatusColor = Color.FromHex("000000");
                    });
                }
                else
                {
                    // A failed response shows the server error in red and plays a notification
                    // sound. The sound is requested from the background thread, not inside the
                    // main-thread block.
                    deviceService.RunOnMainThread(() =>
                    {
                        Status = response.Error;
                        StatusColor = Color.FromHex("FF0000");
                    });
                    dialogService.PlayNotificationSound();
                }
            }
            catch (Exception ex)
            {
                // An exception becomes an alert with a translated message. The last argument is
                // true unless the system "sounds" setting is exactly "false".
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
            finally
            {
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                    EnableSendButton();
                });
            }
        }

        /// <summary>
        /// Resets the fields, the status and the payload. The chosen action survives in Action and
        /// _actionName, and Send writes it back into Values on the next send. ManualDataEntry is
        /// not reset here, but Send writes its current value each time.
        /// </summary>
        private void Clear()
        {
            try
            {
                Gtin = "";
                Batchno = "";
                Serialno = "";
                ExpiryDateString = "";
                Status = "";
                SendButtonEnabled = false;
                Values.Clear();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// The navigation is only dispatched to the main thread and not awaited, so this try block
        /// catches failures to dispatch, not failures of the navigation itself.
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
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
        }

        /// <summary>
        /// Only Gtin and Action are required; batch, serial and expiry may be blank. For example,
        /// Gtin "0123" with Action "Verify" enables the button, while a GTIN of spaces disables it.
        /// </summary>
        public void EnableSendButton()
        {
            try
            {
                SendButtonEnabled = !string.IsNullOrWhiteSpace(Gtin) && !string.IsNullOrWhiteSpace(Action);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Runs when the GTIN entry loses focus. It is the only unfocus handler that recomputes the
        /// send button, because Gtin is the only field that state depends on.
        /// </summary>
        private void GtinUnfocused()
        {
            try
            {
                // The stored value is compared with the typed text without regard to case, with
                // null treated as "". A stored "abc" and a typed "ABC" therefore count as
                // unchanged: Values keeps "abc" and ManualDataEntry is left alone.
                var gtinWasEdited = (Values.Get("gtin") ?? "").EqualsIgnoreCase(Gtin ?? "") == false;
                if (!gtinWasEdited)
                {
                    return;
                }
                Values["gtin"] = Gtin;
                Status = "";
                ManualDataEntry = true;
                EnableSendButton();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Same edit check as for the GTIN, applied to the batch number. The send button is not
        /// touched here.
        /// </summary>
        private void BatchnoUnfocused()
        {
            try
            {
                var batchnoWasEdited = (Values.Get("batchno") ?? "").EqualsIgnoreCase(Batchno ?? "") == false;
                if (!batchnoWasEdited)
                {
                    return;
                }
                Values["batchno"] = Batchno;
                Status = "";
                ManualDataEntry = true;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Same edit check as for the GTIN, applied to the serial number. The send button is not
        /// touched here.
        /// </summary>
        private void SerialnoUnfocused()
        {
            try
            {
                var serialnoWasEdited = (Values.Get("serialno") ?? "").EqualsIgnoreCase(Serialno ?? "") == false;
                if (!serialnoWasEdited)
                {
                    return;
                }
                Values["serialno"] = Serialno;
                Status = "";
                ManualDataEntry = true;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Same edit check as for the GTIN, applied to the expiry date text. The send button is not
        /// touched here.
        /// </summary>
        private void ExpiryDateUnfocused()
        {
            try
            {
                // The edit check reads the key "expirydatestring", the same key the value is
                // stored under below.
                var expiryDateStringWasEdited = (Values.Get("expirydatestring") ?? "").EqualsIgnoreCase(ExpiryDateString ?? "") == false;
                if (!expiryDateStringWasEdited)
                {
                    return;
                }
                Values["expirydatestring"] = ExpiryDateString;
                Status = "";
                ManualDataEntry = true;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }


        /// <summary>
        /// Rebuilds Actions each time the list is opened, so a config change takes effect on the
        /// next pick. A setting such as "Verify, Destroyed" becomes ["Verify", "Destroyed"],
        /// because entries are trimmed. A blank setting falls back to the four built-in actions.
        /// </summary>
        private void SelectAction()
        {
            NavigationParameters parameters;
            try
            {
                string actionsString = configService.GetSetting(Routine, "Actions", true);
                if (!string.IsNullOrWhiteSpace(actionsString))
                {
                    Actions = actionsString.Split(',').Select(o => o.Trim()).ToList();
                }
                else
                {
                    Actions = new List<string> { "Verify", "Supplied", "Active", "Destroyed" };
                }
                // Only the display names are translated. The untranslated entries stay in Actions
                // so that the returned position can be mapped back to the name used in the
                // endpoint.
                var items = new List<ListItem>();
                foreach (string action in Actions)
                {
                    items.Add(new ListItem { Name = Text(action) });
                }
                // The list page is told to return its choice under "selectedAction", which is the
                // key OnNavigatingTo checks first.
                string returnParameterName = "selectedAction";
                string listName = Text("Action");
                parameters = new NavigationParameters { { "returnParameterName", returnParameterName }, { "listName", listName }, { "items", items } };
                deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ListViewPage", parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Chooses one of three paths. A return from the action list applies the chosen action, a
        /// return from a combo box is forwarded, and any other arrival runs the full setup. The
        /// method is async void, so the awaited alert is the last point where its own errors are
        /// handled.
        /// </summary>
        async public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                if (parameters.ContainsKey("selectedAction"))
                {
                    // The value is a position in Actions. With Actions ["Verify", "Destroyed"] and
                    // the second row picked, 1 gives "Destroyed": the label shows
                    // Text("Destroyed"), and later sends post to "export/evis/Destroyed".
                    int selectedAction = parameters.GetValue<int>("selectedAction");
                    var action = Actions[selectedAction];
                    Action = Text(action);
                    Values["action"] = action;
                    _actionName = action;
                    Status = "";
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
                else
                {
                    // Adopts the session's routine when it is set and differs from the current
                    // one. This changes which config section ApplyConfig reads and the row type
                    // built in AddClientUIToPage.
                    if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
                        Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine) == false)
                    {
                        Routine = CurrentSession.Instance.CurrentRoutine;
                    }
                    // Config is applied before translation and before the client UI is added, so
                    // HeaderWidth already holds its configured value when it is passed to
                    // AddClientUI.
                    ApplyConfig();
                    TranslateText();
                    AddClientUIToPage(parameters);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                    Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Adds the client UI only on a New navigation, so returning from the list page does not
        /// add the rows a second time. Routine "evis" gives row type "evis", and a routine such as
        /// "abc" gives "abc_evis". Any failure here is ignored silently.
        /// </summary>
        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                NavigationMode navigationMode = parameters.GetNavigationMode();
                if (navigationMode == NavigationMode.New)
                {
                    var rowtype = Routine.EqualsIgnoreCase("evis") ? "evis" : Routine + "_evis";
                    AddClientUI?.Invoke("Values", null, null, rowtype, HeaderWidth);
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Each field header gets a trailing colon after translation; button captions do not.
        /// </summary>
        public override void TranslateText()
        {
            ActionHeader = Text("Action") + ":";
            GtinHeader = Text("Gtin", "") + ":";
            BatchnoHeader = Text("Batchno") + ":";
            SerialnoHeader = Text("Serialno") + ":";
            ExpiryDateHeader = Text("Expiry Date") + ":";
            BackButtonText = Text("BACK");
            ClearButtonText = Text("CLEAR");
            SendButtonText = Text("SEND");
        }

        /// <summary>
        /// Defaults are applied first so that any key missing from config keeps its default. Only
        /// the exact text "true" turns a flag on; any other non-blank value, "True" included, turns
        /// it off.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            string configValue = configService.GetSetting(Routine, "ShowAction");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowAction = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "ShowGtin");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowGtin = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "ShowBatchno");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowBatchno = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "ShowSerialno");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowSerialno = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "ShowExpiryDate");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowExpiryDate = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowBackButton = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "ShowClearButton");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowClearButton = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "ShowSendButton");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                ShowSendButton = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "AutoSendOnScan");
            if (!string.IsNullOrWhiteSpace(configValue))
            {
                AutoSendOnScan = configValue == "true";
            }

            configValue = configService.GetSetting(Routine, "HeaderWidth");
            // The value is parsed with the invariant culture and decimal points only. "95.5" gives
            // 95.5, while "-10", "1,000" or a missing value fail to parse and leave the default of
            // 80.
            if (double.TryParse(configValue, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double headerWidth))
            {
                HeaderWidth = headerWidth;
            }
        }

        /// <summary>
        /// These defaults override the field initial values once ApplyConfig runs. All fields and
        /// buttons are shown, and auto-send is off.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowAction = true;
            ShowGtin = true;
            ShowBatchno = true;
            ShowSerialno = true;
            ShowExpiryDate = true;

            ShowBackButton = true;
            ShowClearButton = true;
            ShowSendButton = true;

            AutoSendOnScan = false;

            HeaderWidth = 80.0;
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            // After the base handling, IsNavigating is cleared and activation runs with true.
            base.OnNavigatedTo(parameters);
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Validates first, so a rejected scan leaves the previous values and status in place. A
        /// scan always resets ManualDataEntry to false, even when some fields were typed earlier.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                ValidateScannerData(scannerData);
                // The chained assignment stores the same scanned value in the property and in
                // Values. A later unfocus then sees no difference and does not mark the data as
                // typed. Missing parts of a scan overwrite earlier values too.
                Values["gtin"] = Gtin = scannerData.GTIN;
                Values["batchno"] = Batchno = scannerData.Batchno;
                Values["serialno"] = Serialno = scannerData.Serialno;
                Values["expirydatestring"] = ExpiryDateString = scannerData.ExpiryDateString;
                Status = "";
                ManualDataEntry = false;
                EnableSendButton();
                if (SendButtonEnabled && AutoSendOnScan)
                {
                    RunSend();
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message),
                        Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
        }

        /// <summary>
        /// Any scanner error wins, even if identifiers were also read. Otherwise the scan is
        /// accepted as soon as one of GTIN, batch, serial or expiry has text. If none has, the
        /// first other kind of content found decides the message. For example, a code carrying only
        /// a best-before date throws "Cannot scan only best before date here". OnScanned translates
        /// the message before showing it.
        /// </summary>
        public void ValidateScannerData(ScannerData scannerData)
        {
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
            {
                return;
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
            {
                return;
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
            {
                return;
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.ExpiryDateString))
            {
                return;
            }
            else if (scannerData.BestBeforeDate.HasValue)
            {
                throw new BxException("Cannot scan only best before date here");
            }
            else if (scannerData.ProductionDate.HasValue)
            {
                throw new BxException("Cannot scan only production date here");
            }
            else if (scannerData.Extra?.Any() == true)
            {
                throw new BxException("Cannot scan only custom values here");
            }
            else if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
            {
                throw new BxException("Cannot scan only serialno from/to here");
            }
            else if (scannerData.SerialnoList?.Count > 0)
            {
                throw new BxException("Cannot scan only serialno list here");
            }
            else
            {
                throw new BxException("No data in input");
            }
        }

        /// <summary>
        /// Returns true for F1, F9 and Back even when the press is ignored, so those keys are
        /// always treated as handled. The 300 ms window uses one LastKeyDown for all three keys: F1
        /// followed by Back 200 ms later drops the Back press. F1 goes through RunSend, and Send's
        /// own check still applies.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                switch (keyCode)
                {
                    case KeyCode.F1:
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                RunSend();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                    case KeyCode.F9:
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                RunGetConfig();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                    case KeyCode.Back:
                        {
                            if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                            {
                                GoBack();
                                LastKeyDown = DateTime.Now;
                            }
                            return true;
                        }
                    default:
                        break;
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Registers this page's handlers on the shared key, scanner and barcode-command objects.
        /// Each assignment replaces any earlier handler, so only the last activated page receives
        /// the events.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Unhooks all three handlers by setting them to null. Any error is ignored, as in
        /// Activate.
        /// </summary>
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
                return;
            }
        }
    }
}
