/*
 * Shows the delivery address and reference fields of an order passed in through navigation. It
 * writes each edited field back into that order's dictionary when its entry loses focus. On
 * arrival, OnNavigatingTo picks the routine, reads per-routine settings that decide which fields
 * show and how wide their headers are, translates the labels, copies the order's values into the
 * bound properties, and asks any client-UI subscriber to add its own elements. While the page is
 * active, the shared key, scanner and barcode-back handlers point at this instance. Deactivate
 * clears them again.
 */
using System;
using Prism.Commands;
using Prism.Navigation;

namespace PelleRix.ViewModels
{
	public class ShipmentAddressPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
	{
		/// <summary>
		/// Holds the order shared with the caller; nothing here copies it, so edits made through
		/// EntryUnfocused go into the caller's dictionary.
		/// </summary>
		private ObservableDictionary<string, object> _order;

		public ObservableDictionary<string, object> Order 
		{
			get { return _order; }
			set { SetProperty(ref _order, value); }
		}

		/// <summary>
		/// Default header width; it matches the value SetDefaultConfig restores and is replaced
		/// only by a parseable "AddressHeaderWidth" setting.
		/// </summary>
		private double _addressHeaderWidth = 90;
		public double AddressHeaderWidth
		{
			get { return _addressHeaderWidth; }
			set { SetProperty(ref _addressHeaderWidth, value); }
		}

		/// <summary>
		/// Every field below comes as a trio: a translated header, the text value bound to an
		/// entry, and a visibility flag that ApplyConfig sets.
		/// </summary>
		private string _delNameHeader;
		public string DelNameHeader
		{
			get { return _delNameHeader; }
			set { SetProperty(ref _delNameHeader, value); }
		}

		private string _delName = "";
		public string DelName
		{
			get { return _delName; }
			set { SetProperty(ref _delName, value); }
		}

		private bool _showDelName = true;
		public bool ShowDelName
		{
			get { return _showDelName; }
			set { SetProperty(ref _showDelName, value); }
		}

		private string _delAddressHeader;
		public string DelAddressHeader
		{
			get { return _delAddressHeader; }
			set { SetProperty(ref _delAddressHeader, value); }
		}

		private string _delAddress = "";
		public string DelAddress
		{
			get { return _delAddress; }
			set { SetProperty(ref _delAddress, value); }
		}

		private bool _showDelAddress = true;
		public bool ShowDelAddress
		{
			get { return _showDelAddress; }
			set { SetProperty(ref _showDelAddress, value); }
		}

		private string _delAddress2Header;
		public string DelAddress2Header
		{
			get { return _delAddress2Header; }
			set { SetProperty(ref _delAddress2Header, value); }
		}

		private string _delAddress2 = "";
		public string DelAddress2
		{
			get { return _delAddress2; }
			set { SetProperty(ref _delAddress2, value); }
		}

		private bool _showDelAddress2 = true;
		public bool ShowDelAddress2
		{
			get { return _showDelAddress2; }
			set { SetProperty(ref _showDelAddress2, value); }
		}

		private string _delPostCodeHeader;
		public string DelPostCodeHeader
		{
			get { return _delPostCodeHeader; }
			set { SetProperty(ref _delPostCodeHeader, value); }
		}

		private string _delPostCode = "";
		public string DelPostCode
		{
			get { return _delPostCode; }
			set { SetProperty(ref _delPostCode, value); }
		}

		private bool _showDelPostCode = true;
		public bool ShowDelPostCode
		{
			get { return _showDelPostCode; }
			set { SetProperty(ref _showDelPostCode, value); }
		}

		private string _delCityHeader;
		public string DelCityHeader
		{
			get { return _delCityHeader; }
			set { SetProperty(ref _delCityHeader, value); }
		}

		private string _delCity = "";
		public string DelCity
		{
			get { return _delCity; }
			set { SetProperty(ref _delCity, value); }
		}

		private bool _showDelCity = true;
		public bool ShowDelCity
		{
			get { return _showDelCity; }
			set { SetProperty(ref _showDelCity, value); }
		}

		private string _delStateHeader;
		public string DelStateHeader
		{
			get { return _delStateHeader; }
			set { SetProperty(ref _delStateHeader, value); }
		}

		private string _delState = "";
		public string DelState
		{
			get { return _delState; }
			set { SetProperty(ref _delState, value); }
		}

		/// <summary>
		/// Hidden by default, as in SetDefaultConfig; only a "true" setting shows it.
		/// </summary>
		private bool _showDelState = false;
		public bool ShowDelState
		{
			get { return _showDelState; }
			set { SetProperty(ref _showDelState, value); }
		}

		private string _delCountryHeader;
		public string DelCountryHeader
		{
			get { return _delCountryHeader; }
			set { SetProperty(ref _delCountryHeader, value); }
		}

		private string _delCountry = "";
		public string DelCountry
		{
			get { return _delCountry; }
			set { SetProperty(ref _delCountry, value); }
		}

		private bool _showDelCountry = true;
		public bool ShowDelCountry
		{
			get { return _showDelCountry; }
			set { SetProperty(ref _showDelCountry, value); }
		}

		private string _delMailHeader;
		public string DelMailHeader
		{
			get { return _delMailHeader; }
			set { SetProperty(ref _delMailHeader, value); }
		}

		private string _delMail = "";
		public string DelMail
		{
			get { return _delMail; }
			set { SetProperty(ref _delMail, value); }
		}

		private bool _showDelMail = true;
		public bool ShowDelMail
		{
			get { return _showDelMail; }
			set { SetProperty(ref _showDelMail, value); }
		}

		private string _delMobileHeader;
		public string DelMobileHeader
		{
			get { return _delMobileHeader; }
			set { SetProperty(ref _delMobileHeader, value); }
		}

		private string _delMobile = "";
		public string DelMobile
		{
			get { return _delMobile; }
			set { SetProperty(ref _delMobile, value); }
		}

		private bool _showDelMobile = true;
		public bool ShowDelMobile
		{
			get { return _showDelMobile; }
			set { SetProperty(ref _showDelMobile, value); }
		}

		private string _yourRefHeader;
		public string YourRefHeader
		{
			get { return _yourRefHeader; }
			set { SetProperty(ref _yourRefHeader, value); }
		}

		private string _yourRef = "";
		public string YourRef
		{
			get { return _yourRef; }
			set { SetProperty(ref _yourRef, value); }
		}

		private bool _showYourRef = true;
		public bool ShowYourRef
		{
			get { return _showYourRef; }
			set { SetProperty(ref _showYourRef, value); }
		}

		private string _ourRefHeader;
		public string OurRefHeader
		{
			get { return _ourRefHeader; }
			set { SetProperty(ref _ourRefHeader, value); }
		}

		private string _ourRef = "";
		public string OurRef
		{
			get { return _ourRef; }
			set { SetProperty(ref _ourRef, value); }
		}

		private bool _showOurRef = true;
		public bool ShowOurRef
		{
			get { return _showOurRef; }
			set { SetProperty(ref _showOurRef, value); }
		}

		private string _ordernosHeader;
		public string OrdernosHeader
		{
			get { return _ordernosHeader; }
			set { SetProperty(ref _ordernosHeader, value); }
		}

		private string _ordernos = "";
		public string Ordernos
		{
			get { return _ordernos; }
			set { SetProperty(ref _ordernos, value); }
		}

		/// <summary>
		/// Like the state field, order numbers start hidden and need an explicit "true" setting to
		/// show.
		/// </summary>
		private bool _showOrdernos = false;
		public bool ShowOrdernos
		{
			get { return _showOrdernos; }
			set { SetProperty(ref _showOrdernos, value); }
		}

		private string _backButtonText;
		public string BackButtonText
		{
			get { return _backButtonText; }
			set { SetProperty(ref _backButtonText, value); }
		}

		private bool _showBackButton = true;
		public bool ShowBackButton
		{
			get { return _showBackButton; }
			set { SetProperty(ref _showBackButton, value); }
		}
		private readonly INavigationService navigationService;
		private readonly ITimeService timeService;
		private readonly IDialogService dialogService;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService;
		private readonly IErrorReportService errorReportService;

		/// <summary>
		/// The base class receives all services; only the ones this page calls directly are kept in
		/// its own fields.
		/// </summary>
		public ShipmentAddressPageViewModel(INavigationService navigationService,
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
			IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.timeService = timeService;
			this.dialogService = dialogService;
			this.configService = configService;
			this.deviceService = deviceService;
			this.errorReportService = errorReportService;

			// Starting routine, which OnNavigatingTo replaces when the session names a different
			// non-blank routine.
			Routine = "pickinglist";
			Screen = "shipmentAddress";
		}

		/// <summary>
		/// Each of these properties builds a new command on every read; each one pushes its entry's
		/// current text into Order under a fixed lowercase key.
		/// </summary>
		public DelegateCommand DelNameUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("delname", DelName);
		});

		public DelegateCommand DelAddressUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("deladdress", DelAddress);
		});

		public DelegateCommand DelAddress2UnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("deladdress2", DelAddress2);
		});

		public DelegateCommand DelPostCodeUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("delpostcode", DelPostCode);
		});

		public DelegateCommand DelCityUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("delcity", DelCity);
		});

		public DelegateCommand DelStateUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("delstate", DelState);
		});

		public DelegateCommand DelCountryUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("delcountry", DelCountry);
		});

		public DelegateCommand DelMailUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("delmail", DelMail);
		});

		public DelegateCommand DelMobileUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("delmobile", DelMobile);
		});

		public DelegateCommand YourRefUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("yourref", YourRef);
		});

		public DelegateCommand OurRefUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("ourref", OurRef);
		});

		public DelegateCommand OrdernosUnfocusedCommand => new DelegateCommand(() =>
		{
			EntryUnfocused("ordernos", Ordernos);
		});

		/// <summary>
		/// Back command built around the time service, calling GoBack.
		/// </summary>
		public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

		/// <summary>
		/// Writes one field into the order. If Order is still null or the write throws, the
		/// exception is shown as an alert and reported instead of escaping into the binding.
		/// </summary>
		private void EntryUnfocused(string key, string value)
		{
			try
			{
				Order[key] = value;
			}
			catch (Exception ex)
			{
				// The final argument is true unless the system "sounds" setting is exactly
				// "false".
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// Schedules navigation back on the main thread; the returned task is not awaited here, so
		/// only exceptions thrown while dispatching reach this catch.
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
				// The alert is also marshalled to the main thread because GoBack can be entered
				// from key and barcode handlers.
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// Handles two kinds of arrival: a fresh order to display, or a return carrying a combo box
		/// selection, which goes to the base handler. Any other parameters change nothing.
		/// </summary>
		public async void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				if (parameters.TryGetValue("order", out ObservableDictionary<string, object> order))
				{
					// The routine must be settled first, because ApplyConfig reads settings under
					// Routine and AddClientUIToPage builds its screen name from it.
					if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
					{
						Routine = CurrentSession.Instance.CurrentRoutine;
					}

					// Config runs before AddClientUIToPage so that the header width handed to
					// client UI is the configured one rather than a stale value.
					ApplyConfig();
					TranslateText();
					Order = order;
					DisplayOrderInfo(Order);
					AddClientUIToPage(parameters);
				}
				else if (parameters.ContainsKey("selectedComboBoxItem"))
				{
					ComboBox_ItemSelected(parameters);
				}
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// Adds client-defined UI only on a fresh (New) navigation, so returning to this page from
		/// a later one does not add it a second time.
		/// </summary>
		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					// Example: routine "pickinglist" gives "ShipmentAddress"; routine "packing"
					// gives "packing_ShipmentAddress".
					string screen = Routine.EqualsIgnoreCase("pickinglist") ? "ShipmentAddress" : Routine + "_ShipmentAddress";
					// Null-conditional: nothing happens when no handler is attached. Errors here
					// are only reported, not shown to the user.
					AddClientUI?.Invoke("Order", null, null, screen, AddressHeaderWidth);
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// Copies the order's values into the bound properties through the Get extension, which
		/// reads camel-case keys.
		/// </summary>
		public void DisplayOrderInfo(ObservableDictionary<string, object> order)
		{
			DelName = order.Get("delName");
			DelAddress = order.Get("delAddress");
			DelAddress2 = order.Get("delAddress2");
			DelPostCode = order.Get("delPostCode");
			DelCity = order.Get("delCity");
			DelState = order.Get("delState");
			DelCountry = order.Get("delCountry");
			DelMail = order.Get("delMail");
			DelMobile = order.Get("delMobile");
			YourRef = order.Get("yourRef");
			OurRef = order.Get("ourRef");
			Ordernos = order.Get("ordernos");
		}

		/// <summary>
		/// Each header gets a trailing colon after translation, e.g. "Name" becomes "Name:" in the
		/// current language; the back button has none.
		/// </summary>
		public override void TranslateText()
		{
			DelNameHeader = $"{Text("Name")}:";
			DelAddressHeader = $"{Text("Address")}:";
			DelAddress2Header = $"{Text("Address2")}:";
			DelPostCodeHeader = $"{Text("Post Code")}:";
			DelCityHeader = $"{Text("City")}:";
			DelStateHeader = $"{Text("State")}:";
			DelCountryHeader = $"{Text("Country")}:";
			DelMailHeader = $"{Text("Email")}:";
			DelMobileHeader = $"{Text("Mobile")}:";
			YourRefHeader = $"{Text("Your Ref")}:";
			OurRefHeader = $"{Text("Our Ref")}:";
			OrdernosHeader = $"{Text("Ordernos")}:";
			BackButtonText = Text("BACK");
		}

		/// <summary>
		/// Resets to defaults first, so flags set under an earlier routine do not leak into this
		/// one; a setting then overrides a default only when it is non-blank.
		/// </summary>
		public override void ApplyConfig()
		{
			SetDefaultConfig();

			var showDelName = configService.GetSetting(Routine, "ShowAddressDelName");
			// The comparison is exact and case-sensitive: "true" shows the field, while "True",
			// "yes" or "1" hide it, and a blank setting keeps the default.
			if (!string.IsNullOrWhiteSpace(showDelName)) { ShowDelName = showDelName == "true"; }

			var showDelAddress = configService.GetSetting(Routine, "ShowAddressDelAddress");
			if (!string.IsNullOrWhiteSpace(showDelAddress)) { ShowDelAddress = showDelAddress == "true"; }

			var showDelAddress2 = configService.GetSetting(Routine, "ShowAddressDelAddress2");
			if (!string.IsNullOrWhiteSpace(showDelAddress2)) { ShowDelAddress2 = showDelAddress2 == "true"; }

			var showDelPostCode = configService.GetSetting(Routine, "ShowAddressDelPostCode");
			if (!string.IsNullOrWhiteSpace(showDelPostCode)) { ShowDelPostCode = showDelPostCode == "true"; }

			var showDelCity = configService.GetSetting(Routine, "ShowAddressDelCity");
			if (!string.IsNullOrWhiteSpace(showDelCity)) { ShowDelCity = showDelCity == "true"; }

			var showDelState = configService.GetSetting(Routine, "ShowAddressDelState");
			if (!string.IsNullOrWhiteSpace(showDelState)) { ShowDelState = showDelState == "true"; }

			var showDelCountry = configService.GetSetting(Routine, "ShowAddressDelCountry");
			if (!string.IsNullOrWhiteSpace(showDelCountry)) { ShowDelCountry = showDelCountry == "true"; }

			var showDelMail = configService.GetSetting(Routine, "ShowAddressDelMail");
			if (!string.IsNullOrWhiteSpace(showDelMail)) { ShowDelMail = showDelMail == "true"; }

			var showDelMobile = configService.GetSetting(Routine, "ShowAddressDelMobile");
			if (!string.IsNullOrWhiteSpace(showDelMobile)) { ShowDelMobile = showDelMobile == "true"; }

			var showYourRef = configService.GetSetting(Routine, "ShowAddressYourRef");
			if (!string.IsNullOrWhiteSpace(showYourRef)) { ShowYourRef = showYourRef == "true"; }

			var showOurRef = configService.GetSetting(Routine, "ShowAddressOurRef");
			if (!string.IsNullOrWhiteSpace(showOurRef)) { ShowOurRef = showOurRef == "true"; }

			var showOrdernos = configService.GetSetting(Routine, "ShowAddressOrdernos");
			if (!string.IsNullOrWhiteSpace(showOrdernos)) { ShowOrdernos = showOrdernos == "true"; }

			var addressHeaderWidth = configService.GetSetting(Routine, "AddressHeaderWidth");
			// Only digits and a decimal point are accepted: "120.5" gives 120.5, while "-5",
			// "1,000" or " 90" fail to parse and leave the default of 90.
			if (double.TryParse(addressHeaderWidth, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out double width)) { AddressHeaderWidth = width; }
		}

		/// <summary>
		/// These values must stay in step with the field initialisers above, since ApplyConfig
		/// relies on this method for every setting left blank.
		/// </summary>
		public void SetDefaultConfig()
		{
			ShowDelName = true;
			ShowDelAddress = true;
			ShowDelAddress2 = true;
			ShowDelPostCode = true;
			ShowDelCity = true;
			ShowDelState = false;
			ShowDelCountry = true;
			ShowDelMail = true;
			ShowDelMobile = true;
			ShowYourRef = true;
			ShowOurRef = true;
			ShowOrdernos = false;
			AddressHeaderWidth = 90;
		}

		/// <summary>
		/// Once navigation has finished, clears the busy flag and starts the base activation
		/// routine.
		/// </summary>
		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			IsNavigating = false;
			RunActivation(true);
		}

		/// <summary>
		/// Returns true when the key was consumed, false for any other key or after an exception.
		/// Back and F9 are debounced by 300 ms.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				switch (keyCode)
				{
					case KeyCode.Back:
						// Example: Back pressed at 0 ms and again at 200 ms navigates once. The
						// second press is still consumed but does not move LastKeyDown, so a third
						// press at 350 ms acts.
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							GoBack();
							LastKeyDown = DateTime.Now;
						}
						return true;
					case KeyCode.F9:
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							// F9 reloads configuration through the base class under the same
							// debounce.
							RunGetConfig();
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

		public override void Activate()
		{
			try
			{
				// These are single shared slots, so activating this page replaces whatever handler
				// another page had registered.
				KeyEventHandler.Instance.KeyDown = KeyDown;
				ScannerService.Instance.Scanned = OnScanned;
				BarcodeCommandHandler.Instance.GoBack = GoBack;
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
				// Nulling the slots stops key, scan and barcode-back events from reaching this
				// page after it leaves.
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
		/// Scans are accepted while this page is active but ignored.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
		}
	}
}
