/*
 * Runs the login screen, which collects company code, username and password and drives two flows:
 * plain login and device pairing. Both flows need a device serial. When it is blank, they open an
 * in-page naming dialog and record in Pairing which flow to resume. DialogOk then builds the
 * serial, saves it and reruns that flow. Login goes through AuthorizeLogin and on to MenuPage.
 * Pairing calls AuthorizeLogin with pairing set to get a password, then Pair repeats a confirm
 * prompt and FinishPairing until it succeeds or is cancelled. Input can also come from scans,
 * F1/F2 keys and barcode commands, which Activate hooks into shared singletons and Deactivate
 * unhooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Prism.Commands;
using Prism.Navigation;

namespace PelleRix.ViewModels
{
    public class LoginPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        private readonly IDialogService dialogService;
        private readonly INavigationService navigationService;
        private readonly ILoginService loginService;
        private readonly IDeviceService deviceService;
        private readonly IDeviceInfo deviceInfo;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly ICustomBarcodeService customBarcodeService;
        private readonly IFileService fileService;


		/// <summary>
		/// Tells DialogOk which flow to resume after the device is named. RunPair sets it to true
		/// and Login sets it to false, each just before opening the dialog.
		/// </summary>
		public bool Pairing { get; set; }

		public LoginPageViewModel(
			INavigationService navigationService,
			IDialogService dialogService,
			ILoginService loginService, 
			IDeviceService deviceService,
			IDeviceInfo deviceInfo,
			ITimeService timeService,
			ITranslationService translationService,
			IConfigService configService,
			ICustomBarcodeService customBarcodeService,
			IApiCallManager apiCallManager,
			IBxRepository bxRepository,
			IFileService fileService,
			IDataService dataService,
			IToastService toastService,
            IErrorReportService errorReportService
		) : base(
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
			this.loginService = loginService;
			this.navigationService = navigationService;
			this.dialogService = dialogService;
			this.deviceService = deviceService;
			this.deviceInfo = deviceInfo;
			this.timeService = timeService;
			this.configService = configService;
			this.customBarcodeService = customBarcodeService;
			this.fileService = fileService;

			this.Routine = "general";
			this.Screen = "login";
		}
		private string _companyCode;
		public string CompanyCode { 
			get => _companyCode;
			set => SetProperty(ref _companyCode, value);
		}

		private bool _companyCodeFocused;
		public bool CompanyCodeFocused
		{
			get => _companyCodeFocused;
			set => SetProperty(ref _companyCodeFocused, value);
		}

		private string _username;
		public string Username { 
			get => _username;
			set => SetProperty(ref _username, value);
			
		}

		private bool _usernameFocused;
		public bool UsernameFocused
		{
			get => _usernameFocused;
			set => SetProperty(ref _usernameFocused, value);
		}

		private string _password;
		public string Password { 
			get => _password;
			set => SetProperty(ref _password, value);
		}

		private bool _passwordFocused;
		public bool PasswordFocused
		{
			get => _passwordFocused;
			set => SetProperty(ref _passwordFocused, value);
		}

		private string _companyCodePlaceholder;
		public string CompanyCodePlaceholder
		{
			get => _companyCodePlaceholder;
			set => SetProperty(ref _companyCodePlaceholder, value);
		}

		private string _usernamePlaceholder;
		public string UsernamePlaceholder {
			get => _usernamePlaceholder;
			set => SetProperty(ref _usernamePlaceholder, value);
		}

		private string _passwordPlaceholder;
		public string PasswordPlaceholder {
			get => _passwordPlaceholder;
			set => SetProperty(ref _passwordPlaceholder, value);
		}

		private string _loginButtonText;
		public string LoginButtonText
		{
			get => _loginButtonText;
			set => SetProperty(ref _loginButtonText, value);
		}

		/// <summary>
		/// These properties are expression-bodied, so every read builds a new BxCommand around the
		/// handler.
		/// </summary>
		public BxCommand LoginCommand => new BxCommand(timeService, Login);
		public BxCommand PairCommand => new BxCommand(timeService, RunPair);	

		public BxCommand CompanyCodeCompletedCommand => new BxCommand(timeService, CompanyCodeCompleted);
		public BxCommand UsernameCompletedCommand => new BxCommand(timeService, UsernameCompleted);
		/// <summary>
		/// Pressing completion in the password field runs the same Login as the button does.
		/// </summary>
		public BxCommand PasswordCompletedCommand => new BxCommand(timeService, Login);

		private string _serialnoHeader;
		public string SerialnoHeader
		{
			get => _serialnoHeader;
			set => SetProperty(ref _serialnoHeader, value);
		}
		private string _serialno;
		public string Serialno
		{
			get => _serialno;
			set => SetProperty(ref _serialno, value);
		}
		private string _serialnoWarning;
		public string SerialnoWarning
		{
			get => _serialnoWarning;
			set => SetProperty(ref _serialnoWarning, value);
		}
		private string _version;
		public string Version
		{
			get => _version;
			set => SetProperty(ref _version, value);
		}
		private string _versionHeader;
		public string VersionHeader {
			get => _versionHeader;
			set => SetProperty(ref _versionHeader, value);
		}
		private string _dialogName = "";
		public string DialogName
		{
			get => _dialogName;
			set => SetProperty(ref _dialogName, value);
		}
		private string _dialogInput = "";
		public string DialogInput
		{
			get => _dialogInput;
			set => SetProperty(ref _dialogInput, value);
		}
		private bool _dialogVisible;
		public bool DialogVisible
		{
			get => _dialogVisible;
			set => SetProperty(ref _dialogVisible, value);
		}
		private bool _dialogEntryFocus;
		public bool DialogEntryFocus
		{
			get => _dialogEntryFocus;
			set => SetProperty(ref _dialogEntryFocus, value);
		}
		private bool _unfocusDialogEntry;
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
		public BxCommand DialogCancelCommand => new BxCommand(timeService, DialogCancel);
		public BxCommand DialogOkCommand => new BxCommand(timeService, DialogOk);

		/// <summary>
		/// Applies the name typed into the device-name dialog. The name gets a fresh GUID appended,
		/// so two devices given the same name still get distinct serials: "Store1" becomes
		/// "Store1-" followed by a GUID. The serial is written to BxDeviceSerial.txt, the dialog is
		/// hidden and cleared, and the flow chosen by Pairing reruns. Because Serialno is now
		/// non-blank, that flow passes its serial check instead of reopening the dialog.
		/// </summary>
		private void DialogOk()
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(DialogInput))
				{
					Serialno = $"{DialogInput}-{Guid.NewGuid()}";
					fileService.WriteFile("BxDeviceSerial.txt", Serialno);
					deviceService.RunOnMainThread(() =>
					{
						UnfocusDialogEntry = true;
					});
					DialogVisible = false;
					DialogInput = "";
					if (Pairing)
                    {
						RunPair();
                    }
                    else
                    {
						Login();
                    }
				}
				else
				{
					// A blank name only alerts and refocuses the entry, and the dialog stays open.
					// As everywhere in this class, the last argument is true unless the
					// system/sounds setting is "false".
					dialogService.DisplayAlert(Text("Error"), Text("Device name cannot be empty"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); ;
					deviceService.RunOnMainThread(() =>
					{
						DialogEntryFocus = true;
					});
				}
            }
			catch (Exception ex)
			{
				// Errors here, for example from writing the serial file, are shown and the entry
				// is refocused so the user can retry.
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); ;
				deviceService.RunOnMainThread(() =>
				{
					DialogEntryFocus = true;
				});
			}
		}

		/// <summary>
		/// Hides the dialog without resuming either flow. Serialno stays blank, so the next login
		/// or pair attempt reopens the dialog.
		/// </summary>
		private void DialogCancel()
		{
			try
			{
				DialogInput = "";
				DialogVisible = false;
            }
			catch (Exception ex)
			{
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); ;
			}
		}


		/// <summary>
		/// Keyboard completion steps focus from company code to username, and UsernameCompleted
		/// steps it on to password. The focus flags are set on the main thread.
		/// </summary>
		private void CompanyCodeCompleted()
		{
			deviceService.RunOnMainThread(() =>
			{
				UsernameFocused = true;
			});
		}

		private void UsernameCompleted()
		{
			deviceService.RunOnMainThread(() =>
			{
				PasswordFocused = true;
			});
		}


		/// <summary>
		/// This method is async void, so callers such as buttons, keys, scans and DialogOk do not
		/// wait for it, and its own catch is the last handler for its errors.
		/// </summary>
		private async void Login()
		{
			try
			{
				// With no serial, the dialog is opened with Pairing false, so DialogOk resumes
				// this login afterward.
				if (string.IsNullOrWhiteSpace(Serialno))
					{
					Pairing = false;
					deviceService.RunOnMainThread(() => 
					{ 
						DialogVisible = DialogEntryFocus = true;
					});
					return;
				}
				
				// AuthorizeLogin clears IsBusy in its finally block. The catch below clears it if
				// something fails before that call.
				IsBusy = true;
					var credentials = new UserLoginCredentials
					{
						CompanyCode = CompanyCode,
						Username = Username,
						Password = Password,
						DeviceModel = deviceInfo.Model,
						Productname = "BxMobile Complete Android",
						FirstLogin = true
					};
					await AuthorizeLogin(credentials);
			}
			catch (Exception e)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				deviceService.RunOnMainThread(() => {
					IsBusy = false;
				});
			}
		}

		/// <summary>
		/// Returns a success flag and, only when pairing, the password taken from the "password"
		/// entry of the first result row. That password is null when the result is null or empty. A
		/// normal login instead navigates to MenuPage with a "login" parameter. On failure this
		/// method shows the alert itself and returns (false, ""), so callers should not alert
		/// again. The finally block clears IsBusy on every path.
		/// </summary>
		public async Task<(bool, string)> AuthorizeLogin(UserLoginCredentials credentials, bool pairing = false)
		{

			var password = "";
			try
			{
				var loginResult = await loginService.Login(credentials, pairing);
				if (pairing)
				{
					password = loginResult?.FirstOrDefault()?.Get("password");
				}
				else
				{
					var parameters = new NavigationParameters() { { "login", "" } };
					deviceService.RunOnMainThread(() =>
					{
						
						// NavigateAsync is started inside the main-thread lambda and is not
						// awaited.
						navigationService.NavigateAsync("PelleRix:///MenuPage", parameters);
					});
				}
			}
			catch (Exception ex)
			{
				{
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					});
				}
				return (false, "");
			}
			finally
			{
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}
			return (true, password);
		}

		/// <summary>
		/// Mirrors Login's serial check but sets Pairing to true, so the naming dialog resumes
		/// pairing. The pairing request carries only the company code and the serial.
		/// </summary>
		private async void RunPair()
		{
			try
            {
                if (string.IsNullOrWhiteSpace(Serialno))
                {
					Pairing = true;
					deviceService.RunOnMainThread(() =>
					{
						DialogVisible = DialogEntryFocus = true;
					});
					return;
				}

				IsBusy = true;

				var credentials = new UserLoginCredentials
				{
					CompanyCode = CompanyCode,
					Serialno = Serialno
				};
				// AuthorizeLogin runs on a thread-pool task. Its UI changes, namely the alert,
				// navigation and IsBusy, are sent through RunOnMainThread. Pair runs only on
				// success and gets the returned password.
				var (pairingOk, pairingPassword) = await Task.Run(() => AuthorizeLogin(credentials, true));
				if (pairingOk)
				{
					await Pair(pairingPassword);
				}
			}
			catch (Exception e)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Repeats an activation prompt until pairing finishes or the user cancels. When the prompt
		/// returns false, the method exits. Otherwise FinishPairing runs and its tuple feeds back
		/// into next and error. After a failure such as "Device not active", the next prompt
		/// appends "\n\nError: Device not active" and passes the sounds-derived flag instead of
		/// false.
		/// </summary>
		public async Task Pair(string password)
		{
			bool next = true;
			string error = "";
			while (next)
			{
				bool vibrate = false;
				var message = Text("The device is registered. Activate the device in BxAdmin before you proceed.");
				if (!string.IsNullOrWhiteSpace(error))
				{
					message += $"\n\n{Text("Error")}: {error}";
					vibrate = configService.GetSetting("system", "sounds") != "false";
				}
				next = await dialogService.DisplayAlert(Text("Pairing"), message, Text("OK"), Text("CANCEL"), vibrate);
				if (!next)
					return;

				IsBusy = true;
				(next, error) = await FinishPairing(password);
				
			}
		}

		/// <summary>
		/// The tuple means "ask again", not success. It is (false, "") after a successful login,
		/// which ends Pair's loop, and (true, message) after an exception, which makes Pair show
		/// the prompt again. The login uses the serial as the username and the pairing password as
		/// the password. The finally block clears IsBusy that Pair set.
		/// </summary>
		public async Task<(bool, string)> FinishPairing(string password)
		{
			try
			{
				var credentials = new UserLoginCredentials
				{
					CompanyCode = CompanyCode,
					Username = Serialno,
					Password = password,
					DeviceModel = deviceInfo.Model,
					Productname = "BxMobile Complete Android",
					FirstLogin = true
				};
				var result = await loginService.Login(credentials);
				var parameters = new NavigationParameters() { { "login", "" } };
				deviceService.RunOnMainThread(() =>
				{
					navigationService.NavigateAsync("PelleRix:///MenuPage", parameters);
				});
				return (false, "");
			}
			catch (Exception ex)
			{
                return (true, ex.Message);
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
		/// Fills translated labels, then the serial and app version. It then registers
		/// GlobalContext callbacks so other code can push a new serial or warning, or make this
		/// page re-read the serial once permission is granted. The callbacks keep pointing at this
		/// view model until OnNavigatedFrom clears them.
		/// </summary>
		public void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				TranslateText();
				SerialnoHeader = "S:";
				Serialno = deviceService.GetSerialno();
				VersionHeader = "V:";
				Version = deviceInfo.SWVersion;

				GlobalContext.Instance.SetSerialno = new Action<string>((serialno) =>
				{
					Serialno = serialno;
				});

				GlobalContext.Instance.SetSerialnoWarning = new Action<string>((warning) =>
				{
					SerialnoWarning = warning;
				});

				GlobalContext.Instance.SerialnoPermissionGranted = new Action(() =>
				{
					Serialno = deviceService.GetSerialno();
				});

			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}
		public override void TranslateText()
		{
			CompanyCodePlaceholder = Text("Companycode");
			UsernamePlaceholder = Text("Username");
			PasswordPlaceholder = Text("Password");
			LoginButtonText = Text("Login");
			DialogName = Text("Name the device");
			DialogCancelButtonText = Text("CANCEL");
			DialogOkButtonText = Text("OK");
		}

		/// <summary>
		/// With a hardware keyboard, focus starts in the company code field. Errors in that step
		/// are ignored, so IsNavigating is still reset and RunActivation still called.
		/// </summary>
		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
					deviceService.RunOnMainThread(() => {
						CompanyCodeFocused = true;
					});
                }
            }
			catch
            {
				// Do nothing
            }
			IsNavigating = false;
			RunActivation();
		}

		/// <summary>
		/// Detaches the serial callbacks registered in OnNavigatingTo so they stop updating this
		/// page once it is left.
		/// </summary>
		public override void OnNavigatedFrom(NavigationParameters parameters)
		{
			try
			{
				GlobalContext.Instance.SetSerialno = null;
				GlobalContext.Instance.SetSerialnoWarning = null;
				GlobalContext.Instance.SerialnoPermissionGranted = null;
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Handles a scan by decoding it and raising decoder errors as alerts. A scan with neither
		/// a GTIN nor any extra fields is reported as an error. A scan with a GTIN but no extras
		/// passes the checks and changes nothing.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
			try
			{
				scannerData = DecodeLoginScan(scannerData);

				if (!string.IsNullOrWhiteSpace(scannerData.Error))
				{
					throw new BxException(scannerData.Error);
				}
				if (string.IsNullOrWhiteSpace(scannerData.GTIN) && (scannerData.Extra == null || !scannerData.Extra.Any()))
				{
					throw new BxException("No GTIN in input");
				}
				if (scannerData?.Extra != null && scannerData.Extra.Any())
				{
					AddScannerData(scannerData);
				}

			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Builds a single custom-barcode rule. The regex expects "c:", "u:" and "p:" sections
		/// separated by optional newlines, for example "c:C1\nu:U1\np:P1". The rule's outputfield
		/// lists companycode, username and password, the keys AddScannerData reads back from Extra.
		/// The GTIN is decoded against this rule alone, not GlobalContext's custom barcodes.
		/// </summary>
		public ScannerData DecodeLoginScan(ScannerData scannerData)
		{

			string regex = @"^c:(.+)\n*u:(.+)\n*p:(.+)$";
			Dictionary<string, object> x = new Dictionary<string, object>()
			{
				{ "regexmatch", regex },
				{ "enabled", true },
				{ "outputfield", "companycode,username,password" },
			};
			List<IDictionary<string, object>> barcode = new List<IDictionary<string, object>>() { x };

			return customBarcodeService.Decode(scannerData.GTIN, barcode, "");
		}

		/// <summary>
		/// Only non-blank scanned values overwrite the fields, so a partial scan keeps typed
		/// values. Login starts only when a password was scanned and the company code and username,
		/// whether scanned or typed, are both non-blank.
		/// </summary>
		public void AddScannerData(ScannerData scannerData)
		{
			if (scannerData.Extra != null)
			{
				if (!string.IsNullOrWhiteSpace(scannerData.Extra.Get("companycode")))
				{
					CompanyCode = scannerData.Extra.Get("companycode");
				}
				if (!string.IsNullOrWhiteSpace(scannerData.Extra.Get("username")))
				{
					Username = scannerData.Extra.Get("username");
				}
				if (!string.IsNullOrWhiteSpace(scannerData.Extra.Get("password")))
				{
					Password = scannerData.Extra.Get("password");
					if (!string.IsNullOrWhiteSpace(CompanyCode) && !string.IsNullOrWhiteSpace(Username))
                    {
						Login();
                    }
				}
			}
		}

		/// <summary>
		/// Logs in only when all three values are non-blank. Otherwise it does nothing and shows no
		/// alert.
		/// </summary>
		public void BarcodeCommandLogin(string companyCode, string username, string password)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(companyCode) && !string.IsNullOrWhiteSpace(username) && !string.IsNullOrWhiteSpace(password))
				{
					CompanyCode = companyCode;
					Username = username;
					Password = password;
					Login();
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}


		/// <summary>
		/// F1 runs Login and F2 runs RunPair, debounced to one action per 300 ms. Two F1 presses
		/// 200 ms apart run Login once, because LastKeyDown is updated only when an action runs.
		/// Both keys return true even when debounced. Other keys, and any exception, return false.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				if (keyCode == KeyCode.F1)
				{
					if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
					{
						Login();
						LastKeyDown = DateTime.Now;
					}
					return true;
				}
				else if (keyCode == KeyCode.F2)
				{
					if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
					{
						RunPair();
						LastKeyDown = DateTime.Now;
					}
					return true;
				}
			}
			catch
			{
				// Do nothing
			}
			return false;
		}


		/// <summary>
		/// Points the shared key, scanner and barcode-command singletons at this page, replacing
		/// whatever handler was set before. Deactivate sets them back to null.
		/// </summary>
		public override void Activate()
		{
			try
			{
				KeyEventHandler.Instance.KeyDown = KeyDown;
				ScannerService.Instance.Scanned = OnScanned;
				BarcodeCommandHandler.Instance.Login = BarcodeCommandLogin;
			}
			catch
            {
				// Do nothing
            }
		}

		public override void Deactivate()
		{
			try
			{
				KeyEventHandler.Instance.KeyDown = null;
				ScannerService.Instance.Scanned = null;
				BarcodeCommandHandler.Instance.Login = null;
			}
			catch
            {
				// Do nothing
            }
		}

	}
}
