/*
 * Lets the user draw a signature and sends it back to the previous page as the "signature"
 * navigation parameter. An optional "action" value received on arrival is returned as
 * "signatureaction". An "orderno" value is kept for display. Errors are shown as alerts only, and
 * the key and activation handlers discard exceptions silently.
 */
using System;
using Microsoft.AppCenter.Crashes;
using Prism.Commands;
using Prism.Navigation;

namespace PelleRix.ViewModels
{
	public class SignaturePageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
	{
		/// <summary>
		/// Set only when arriving parameters contain "action" and never cleared, so a value from an
		/// earlier visit stays in place if a later visit omits it.
		/// </summary>
		public string Action { get; set; }

		private string _captionText = "";
		public string CaptionText
		{
			get { return _captionText; }
			set { SetProperty(ref _captionText, value); }
		}

		private string _clearText = "";
		public string ClearText
		{
			get { return _clearText; }
			set { SetProperty(ref _clearText, value); }
		}

		private string _orderno = "";
		public string Orderno
		{
			get { return _orderno; }
			set { SetProperty(ref _orderno, value); }
		}

		private string _backButtonText = "";
		public string BackButtonText
		{
			get { return _backButtonText; }
			set { SetProperty(ref _backButtonText, value); }
		}

		private string _confirmButtonText = "";
		public string ConfirmButtonText
		{
			get { return _confirmButtonText; }
			set { SetProperty(ref _confirmButtonText, value); }
		}

		private readonly INavigationService navigationService;
		private readonly IDialogService dialogService;
		private readonly ITimeService timeService;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService;

		public SignaturePageViewModel(INavigationService navigationService,
			IDialogService dialogService,
			ITranslationService translationService,
			ITimeService timeService,
			IConfigService configService,
			IDeviceService deviceService,
			IApiCallManager apiCallManager,
			IBxRepository bxRepository,
			IDataService dataService,
			IFileService fileService,
			IToastService toastService,
			IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.dialogService = dialogService;
			this.timeService = timeService;
			this.configService = configService;
			this.deviceService = deviceService;

			Routine = "general";
			Screen = "signature";
		}

		/// <summary>
		/// The page supplies the signature as the command parameter; a new command is built on each
		/// read.
		/// </summary>
		public DelegateCommand<string> ConfirmCommand => new DelegateCommand<string>((signature) => Confirm(signature));

		public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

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
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// The signature is always added, even when empty or null. The action is added only when it
		/// is not blank, so the caller should test for the "signatureaction" key before reading it.
		/// </summary>
		private void Confirm(string signature)
		{
			NavigationParameters parameters;
			try
			{
				parameters = new NavigationParameters { { "signature", signature } };
				if (!string.IsNullOrWhiteSpace(Action))
				{
					parameters.Add("signatureaction", Action);
				}
				// Going back with parameters hands them to the previous page's navigation
				// handlers; the task is not awaited here.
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

		/// <summary>
		/// Labels are translated before parameters are read, so they appear even when parameters
		/// are null or a lookup throws.
		/// </summary>
		public async void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				TranslateText();
				if (parameters != null)
				{
					// GetValue is called only after ContainsKey, so absent keys leave Orderno and
					// Action unchanged.
					if (parameters.ContainsKey("orderno")) { Orderno = parameters.GetValue<string>("orderno"); }
					if (parameters.ContainsKey("action")) { Action = parameters.GetValue<string>("action"); }
				}
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		public override void TranslateText()
		{
			CaptionText = Text("Signature");
			ClearText = Text("Clear");
			BackButtonText = Text("BACK");
			ConfirmButtonText = Text("CONFIRM");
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
		/// Back and F9 behave as on the other pages: each acts at most once per 300 ms and is
		/// always reported as consumed. Exceptions are swallowed and turn into a false return.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				switch (keyCode)
				{
					case KeyCode.Back:
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							GoBack();
							LastKeyDown = DateTime.Now;
						}
						return true;
					case KeyCode.F9:
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							RunGetConfig();
							LastKeyDown = DateTime.Now;
						}
						return true;
				}
			}
			catch (Exception) { }

			return false;
		}

		public override void Activate()
		{
			try
			{
				// Takes over the shared key, scanner and barcode-back slots for this page;
				// Deactivate sets them back to null.
				KeyEventHandler.Instance.KeyDown = KeyDown;
				ScannerService.Instance.Scanned = OnScanned;
				BarcodeCommandHandler.Instance.GoBack = GoBack;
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

		/// <summary>
		/// Scans are received but ignored on this page.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
		}
	}
}
