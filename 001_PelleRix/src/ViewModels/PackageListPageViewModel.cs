/*
 * View model for a list page where the user picks one package and sends it back to the page that
 * opened it. OnNavigatingTo first settles the routine, applies that routine's display settings and
 * translations, and registers client UI. It then loads the package rows and product or batch
 * details from the navigation parameters. The user can choose a row by tapping it, or move through
 * the rows with D-pad keys and confirm with Enter. The choice goes back through GoBackAsync under
 * "selectedPackage". While the page is active, Activate and Deactivate point the shared key,
 * scanner and barcode handlers at this instance.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Glob = System.Globalization;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
	public class PackageListPageViewModel : BxViewModel, INavigatingAware
	{
		private readonly INavigationService navigationService;
		private readonly ITimeService timeService;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService;
		private readonly IDialogService dialogService;
		private readonly IErrorReportService errorReportService;

		#region Properties
		private string _productno = "";
		public string Productno
		{
			get { return _productno; }
			set
			{
				SetProperty(ref _productno, value);
				// ProductInfo is rebuilt whenever either part changes, so it can briefly hold a
				// half-filled value: Productno "A1" with an empty Productname gives "A1 - ".
				ProductInfo = $"{Productno} - {Productname}";
			}
		}

		private bool _showProductno = true;
		public bool ShowProductno
		{
			get { return _showProductno; }
			set { SetProperty(ref _showProductno, value); }
		}

		private string _productname = "";
		public string Productname
		{
			get { return _productname; }
			set
			{
				SetProperty(ref _productname, value);
				ProductInfo = $"{Productno} - {Productname}";
			}
		}

		private bool _showProductname = true;
		public bool ShowProductname
		{
			get { return _showProductname; }
			set { SetProperty(ref _showProductname, value); }
		}

		private string _productInfo = "";
		public string ProductInfo
		{
			get { return _productInfo; }
			set { SetProperty(ref _productInfo, value); }
		}

		/// <summary>
		/// ApplyConfig turns this on only when both the number and the name would be shown, and
		/// then hides those two separate fields.
		/// </summary>
		private bool _showProductInfo = false;
		public bool ShowProductInfo
		{
			get { return _showProductInfo; }
			set { SetProperty(ref _showProductInfo, value); }
		}

		private string _batchno;
		public string Batchno
		{
			get { return _batchno; }
			set { SetProperty(ref _batchno, value); }
		}

		private bool _showBatchno;
		public bool ShowBatchno
		{
			get { return _showBatchno; }
			set { SetProperty(ref _showBatchno, value); }
		}

		/// <summary>
		/// OnNavigatingTo replaces this whole collection instead of filling it, so the Items setter
		/// raises the change notification.
		/// </summary>
		private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
		public ObservableCollection<ObservableDictionary<string, object>> Items
		{
			get { return _items; }
			set { SetProperty(ref _items, value); }
		}

		private ObservableDictionary<string, object> _selectedItem;
		public ObservableDictionary<string, object> SelectedItem
		{
			get { return _selectedItem; }
			set
			{
				SetProperty(ref _selectedItem, value);
			}
		}

		/// <summary>
		/// These start values must match SetDefaultConfig, which resets them to 30 and 70 before
		/// each ApplyConfig.
		/// </summary>
		private GridLength _idColumnWidth = 30.GetGridLength();
		public GridLength IdColumnWidth
		{
			get { return _idColumnWidth; }
			set { SetProperty(ref _idColumnWidth, value); }
		}

		private string _idColumnHeader = "";
		public string IdColumnHeader
		{
			get { return _idColumnHeader; }
			set { SetProperty(ref _idColumnHeader, value); }
		}

		private GridLength _nameColumnWidth = 70.GetGridLength();
		public GridLength NameColumnWidth
		{
			get { return _nameColumnWidth; }
			set { SetProperty(ref _nameColumnWidth, value); }
		}

		private string _nameColumnHeader = "";
		public string NameColumnHeader
		{
			get { return _nameColumnHeader; }
			set { SetProperty(ref _nameColumnHeader, value); }
		}

		private string _backButtonText = "";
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

		#endregion

		public PackageListPageViewModel(
			INavigationService navigationService
			, ITimeService timeService
			, ITranslationService translationService
			, IConfigService configService
			, IDeviceService deviceService
			, IDialogService dialogService
			, IApiCallManager apiCallManager
			, IBxRepository bxRepository
			, IDataService dataService
			, IFileService fileService
			, IToastService toastService
			, IErrorReportService errorReportService
		) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.timeService = timeService;
			this.configService = configService;
			this.deviceService = deviceService;
			this.dialogService = dialogService;
			this.errorReportService = errorReportService;

			// This is the default routine. OnNavigatingTo replaces it with the session's routine
			// whenever that routine is set and differs.
			Routine = "pickinglist";
			Screen = "packagelist";
		}

		#region MyRegion

		/// <summary>
		/// Being expression-bodied, these properties build a new command object on every read.
		/// </summary>
		public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

		public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand => new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);

		#endregion

		#region Methods

		public void GoBack()
		{
			try
			{
				deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
			}
			catch (Exception ex)
			{
				// The last argument plays the alert sound unless the "system/sounds" setting is
				// exactly "false"; a missing setting still plays it.
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		private void ItemTapped(ObservableDictionary<string, object> item)
		{
			try
			{
				// A tap first becomes the selection, so SelectPackage sends the tapped row. A null
				// tap clears the selection and navigates nowhere.
				if (item != SelectedItem)
				{
					SelectedItem = item;
				}

				if (SelectedItem != null)
				{
					SelectPackage();
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		public void SelectPackage()
		{
			// Prism passes these parameters to the page being returned to. From the Enter key,
			// SelectedItem may be null here.
			var parameters = new NavigationParameters
			{
				{ "selectedPackage", SelectedItem }
			};

			deviceService.RunOnMainThread(() =>
			{
				navigationService.GoBackAsync(parameters);
			});
		}

		public void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				// The comparison ignores case, so "PickingList" in the session leaves Routine as
				// "pickinglist".
				if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
					!Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
				{
					Routine = CurrentSession.Instance.CurrentRoutine;
				}

				// The routine must be final before these calls, because the config lookups and the
				// client UI page name both depend on it.
				ApplyConfig();
				TranslateText();

				AddClientUIToPage(parameters);

				if (parameters != null)
				{
					if (parameters.ContainsKey("packagelist"))
					{
						var tempItems = parameters.GetValue<List<IDictionary<string, object>>>("packagelist");
						// Each incoming dictionary is converted to an ObservableDictionary, so the
						// rows the view binds to are ObservableDictionary instances rather than
						// the incoming dictionaries.
						Items = new ObservableCollection<ObservableDictionary<string, object>>(tempItems.Select(p => p.ToObservable()));
					}

					if (parameters.ContainsKey("productno"))
					{
						Productno = parameters.GetValue<string>("productno");
					}

					if (parameters.ContainsKey("productname"))
					{
						Productname = parameters.GetValue<string>("productname");
					}

					if (parameters.ContainsKey("batchno"))
					{
						Batchno = parameters.GetValue<string>("batchno");
						// A non-blank batch number only switches ShowBatchno on; nothing here
						// switches it off again.
						if (!string.IsNullOrWhiteSpace(Batchno))
						{
							ShowBatchno = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				// This runs only for a fresh push, not when navigating back onto the page, so the
				// client UI is added once per visit. The page name is "PackageList" for routine
				// "pickinglist" and "receiving_PackageList" for routine "receiving".
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					// Adding page
					// Need to stick with the hardcode for this one, as different routines use the same view.
					var page = Routine.EqualsIgnoreCase("pickinglist") ? "PackageList" : $"{Routine}_PackageList";
					AddClientUI?.Invoke(null, null, null, page, null);
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
		}

		public override void ApplyConfig()
		{
			SetDefaultConfig();

			// A blank or missing setting keeps the default of true. Any other value except "true",
			// such as "yes", hides the field.
			var showProductno = configService.GetSetting(Routine, "ShowProductno");
			if (!string.IsNullOrWhiteSpace(showProductno))
			{
				ShowProductno = showProductno == "true";
			}

			var showProductname = configService.GetSetting(Routine, "ShowProductname");
			if (!string.IsNullOrWhiteSpace(showProductname))
			{
				ShowProductname = showProductname == "true";
			}

			// The defaults fall into this branch, so out of the box one combined "no - name" line
			// is shown. With ShowProductno "false", only the name field is shown.
			if (ShowProductname && ShowProductno)
			{
				ShowProductno = false;
				ShowProductname = false;
				ShowProductInfo = true;
			}
			else
			{
				ShowProductInfo = false;
			}

			var idColumnWidthStr = configService.GetSetting(Routine, "PackageIdColumnWidth");
			// The number is parsed in invariant culture and allows only a decimal point. "45.5" is
			// accepted, while "45,5" or "-10" fail and keep the default width.
			if (double.TryParse(idColumnWidthStr, Glob.NumberStyles.AllowDecimalPoint, Glob.CultureInfo.InvariantCulture, out double idColumnWidth))
			{
				IdColumnWidth = idColumnWidth.GetGridLength();
			}

			var nameColumnWidthStr = configService.GetSetting(Routine, "PackageNameColumnWidth");
			if (double.TryParse(nameColumnWidthStr, Glob.NumberStyles.AllowDecimalPoint, Glob.CultureInfo.InvariantCulture, out double nameColumnWidth))
			{
				NameColumnWidth = nameColumnWidth.GetGridLength();
			}

			var showPackageName = configService.GetSetting(Routine, "ShowPackageName");
			// Unless ShowPackageName is exactly "true", the name column collapses to zero width,
			// overriding any PackageNameColumnWidth set above.
			if (showPackageName != "true")
			{
				NameColumnWidth = 0.GetGridLength();
			}
		}

		/// <summary>
		/// Resetting first stops values left over from an earlier routine from surviving when the
		/// new routine leaves a setting blank.
		/// </summary>
		private void SetDefaultConfig()
		{
			IdColumnWidth = 30.GetGridLength();
			NameColumnWidth = 70.GetGridLength();
			ShowProductno = true;
			ShowProductname = true;
		}

		public override void TranslateText()
		{
			IdColumnHeader = Text("Id");
			NameColumnHeader = Text("Name");
			BackButtonText = Text("BACK");
		}

		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			try
			{
				if (CurrentSession.Instance.HardwareKeyboard)
				{
					// With a hardware keyboard the first row is preselected, so the D-pad keys and
					// Enter have a starting row.
					if (Items?.Any() == true)
					{
						SelectedItem = Items.First();
					}
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}

			// This runs outside the try, so activation, which hooks up the key and scanner
			// handlers, still happens even if preselection failed.
			IsNavigating = false;
			RunActivation(true);
		}

		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				// IndexOf returns -1 when nothing is selected. Up then does nothing, and Down
				// moves to Items[0]. With 3 rows and index 2, Down checks 3 > 3, which is false,
				// so the selection stays.
				var index = 0;
				switch (keyCode)
				{
					case KeyCode.DpadUp:
						index = Items.IndexOf(SelectedItem);
						if (index > 0)
						{
							// The index is captured by the closure, and the selection is changed
							// on the main thread, which drives the bound view.
							deviceService.RunOnMainThread(() => { SelectedItem = Items[index - 1]; });
						}
						// Returning true marks the key as handled. False is returned for any other
						// key, or after an exception.
						return true;

					case KeyCode.DpadDown:
						index = Items.IndexOf(SelectedItem);
						if (Items.Count() > index + 1)
						{
							deviceService.RunOnMainThread(() => { SelectedItem = Items[index + 1]; });
						}
						return true;

					case KeyCode.Enter:
						// Enter, F9 and Back share one 300 ms guard through LastKeyDown, so
						// pressing one blocks all three for that long. The arrow keys have no such
						// guard.
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							SelectPackage();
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

					case KeyCode.Back:
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							GoBack();
							LastKeyDown = DateTime.Now;
						}
						return true;

					default:
						break;
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}

			return false;
		}

		#region IActivationAware

		public override void Activate()
		{
			try
			{
				// These shared singletons receive input for whichever page last activated.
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
				// Clearing the handlers here stops a hidden page from still reacting to keys,
				// scans or barcode commands.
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
		/// This is the scanner callback set in Activate. Its body is empty, so a scan on this page
		/// changes nothing.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
		}

		#endregion

		#endregion
	}
}
