/*
 * Shows a list of units handed in by the previous page and sends the chosen one back to that page.
 * OnNavigatingTo settles the routine, reads column widths from config under that routine,
 * translates the headers and fills Items from the "units" parameter. OnNavigatedTo then preselects
 * the first row on hardware-keyboard devices and activates the page. A tap, or Enter on the
 * selected row, navigates back with the row under "selectedUnit". Activate and Deactivate attach
 * and detach this page's key, scan and barcode go-back handlers on shared singletons.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using System.Globalization;

namespace PelleRix.ViewModels
{
	public class StockCountUnitListPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
	{
		private readonly INavigationService navigationService;
		private readonly ITimeService timeService;
		private readonly IConfigService configService;
		private readonly IDialogService dialogService;
		private readonly IDeviceService deviceService;
		private readonly IErrorReportService errorReportService;

		/// <summary>
		/// One observable dictionary per unit. Only SetItems adds to it, and nothing in this class
		/// clears it.
		/// </summary>
		private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
		private ObservableDictionary<string, object> _selectedItem;
		public ObservableDictionary<string, object> SelectedItem
		{
			get { return _selectedItem; }
			set { SetProperty(ref _selectedItem, value); }
		}

		public ObservableCollection<ObservableDictionary<string, object>> Items
		{
			get { return _items; }
			set { SetProperty(ref _items, value); }
		}

		/// <summary>
		/// By default only the unit text column is visible, at 100, and every other column is 0.
		/// SetDefaultConfig restores these same values, so change both places together.
		/// </summary>
		private GridLength _unitNameColumnWidth = 0.GetGridLength();
		public GridLength UnitNameColumnWidth
		{
			get { return _unitNameColumnWidth; }
			set { SetProperty(ref _unitNameColumnWidth, value); }
		}

		private string _unitNameColumnHeader;
		public string UnitNameColumnHeader
		{
			get { return _unitNameColumnHeader; }
			set { SetProperty(ref _unitNameColumnHeader, value); }
		}

		private GridLength _unitFactorColumnWidth = 0.GetGridLength();
		public GridLength UnitFactorColumnWidth
		{
			get { return _unitFactorColumnWidth; }
			set { SetProperty(ref _unitFactorColumnWidth, value); }
		}

		private string _unitFactorColumnHeader;
		public string UnitFactorColumnHeader
		{
			get { return _unitFactorColumnHeader; }
			set { SetProperty(ref _unitFactorColumnHeader, value); }
		}
		
		private GridLength _unitTextColumnWidth = 100.GetGridLength();
		public GridLength UnitTextColumnWidth
		{
			get { return _unitTextColumnWidth; }
			set { SetProperty(ref _unitTextColumnWidth, value); }
		}

		private string _unitTextColumnHeader;
		public string UnitTextColumnHeader
		{
			get { return _unitTextColumnHeader; }
			set { SetProperty(ref _unitTextColumnHeader, value); }
		}

		private GridLength _variantColumnWidth = 0.GetGridLength();
		public GridLength VariantColumnWidth
		{
			get { return _variantColumnWidth; }
			set { SetProperty(ref _variantColumnWidth, value); }
		}

		private string _variantColumnHeader;
		public string VariantColumnHeader
		{
			get { return _variantColumnHeader; }
			set { SetProperty(ref _variantColumnHeader, value); }
		}

		private GridLength _variantNameColumnWidth = 0.GetGridLength();
		public GridLength VariantNameColumnWidth
		{
			get { return _variantNameColumnWidth; }
			set { SetProperty(ref _variantNameColumnWidth, value); }
		}

		private string _variantNameColumnHeader;
		public string VariantNameColumnHeader
		{
			get { return _variantNameColumnHeader; }
			set { SetProperty(ref _variantNameColumnHeader, value); }
		}

		/// <summary>
		/// Stays empty until TranslateText runs during OnNavigatingTo.
		/// </summary>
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

		public StockCountUnitListPageViewModel(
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
			IErrorReportService errorReportService)
			: base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.timeService = timeService;
			this.configService = configService;
			this.deviceService = deviceService;
			this.dialogService = dialogService;
			this.errorReportService = errorReportService;
			// Routine is only the default here. OnNavigatingTo replaces it with the session
			// routine, and both config keys and the client UI file name depend on it.
			Routine = "stockCount";
			Screen = "stockCountUnitList";
		}

		public BxCommand GoBackCommand
		{
			get
			{
				// A new command object is built on every read of the property.
				return new BxCommand(timeService, () =>
				{
					GoBack();
				});
			}
		}

		public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
		{
			get
			{
				return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
			}
		}

		/// <summary>
		/// GoBack dispatches the navigation to the main thread. The task from GoBackAsync is not
		/// awaited, so failures inside the asynchronous navigation never reach this catch; only
		/// exceptions thrown while scheduling do.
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
				// Sound is on unless the "sounds" setting is exactly "false", so a missing setting
				// plays sound.
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// A tap both selects the row and immediately returns it. A null item with a non-null
		/// selection clears the selection and sends nothing back. A null item with no selection
		/// does nothing.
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
					SelectUnit();
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		private void SelectUnit()
		{
			try
			{
				var parameters = new NavigationParameters();
				// The previous page receives the same dictionary instance that is shown in the
				// list.
				parameters.Add("selectedUnit", SelectedItem);
				deviceService.RunOnMainThread(() =>
				{
					navigationService.GoBackAsync(parameters);
				});
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// Null or empty input leaves Items untouched. Each unit dictionary is changed in place to
		/// gain a "unittext" entry before it is converted and appended. Existing rows are kept, so
		/// a second call adds duplicates.
		/// </summary>
		private void SetItems(List<IDictionary<string, object>> units)
		{
			if (units == null || units.Count == 0)
			{
				return;
			}
			for (int i = 0; i < units.Count; i++)
			{
				var unit = units[i];
				unit["unittext"] = GetUnitText(unit);
				Items.Add(unit.ToObservable());
			}
		}

		/// <summary>
		/// ApplyConfig resets to defaults first, so a removed setting reverts its column. Parsing
		/// is invariant culture with only a decimal point allowed. "80.5" gives 80.5, while "80,5",
		/// "-10" or an empty value fail and leave the default in place.
		/// </summary>
		public override void ApplyConfig()
		{
			SetDefaultConfig();

			if (Double.TryParse(configService.GetSetting(Routine, "UnitListUnitNameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width))
			{
				UnitNameColumnWidth = width.GetGridLength();
			}
			if (Double.TryParse(configService.GetSetting(Routine, "UnitListUnitFactorColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
			{
				UnitFactorColumnWidth = width.GetGridLength();
			}
			if (Double.TryParse(configService.GetSetting(Routine, "UnitListUnitTextColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
			{
				UnitTextColumnWidth = width.GetGridLength();
			}
			if (Double.TryParse(configService.GetSetting(Routine, "UnitListVariantColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
			{
				VariantColumnWidth = width.GetGridLength();
			}
			if (Double.TryParse(configService.GetSetting(Routine, "UnitListVariantNameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out width))
			{
				VariantNameColumnWidth = width.GetGridLength();
			}
		}

		private void SetDefaultConfig()
		{
			UnitNameColumnWidth = 0.GetGridLength();
			UnitFactorColumnWidth = 0.GetGridLength();
			UnitTextColumnWidth = 100.GetGridLength();
			VariantColumnWidth = 0.GetGridLength();
			VariantNameColumnWidth = 0.GetGridLength();
		}

		public override void TranslateText()
		{
			// The unit name and unit text columns share the "Unit" header.
			UnitNameColumnHeader = Text("Unit");
			UnitFactorColumnHeader = Text("Qty");
			UnitTextColumnHeader = Text("Unit");
			VariantColumnHeader = Text("Var");
			VariantNameColumnHeader = Text("Var Name");
			BackButtonText = Text("BACK");
		}

		/// <summary>
		/// The body is empty. Activate still registers it as this page's scan callback.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
		}

		/// <summary>
		/// async void, so exceptions must be caught here. Routine is settled first because
		/// ApplyConfig and AddClientUIToPage both read it.
		/// </summary>
		public async void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				// The session routine wins when it is non-blank and differs ignoring case.
				if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
					!Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
				{
					Routine = CurrentSession.Instance.CurrentRoutine;
				}
				ApplyConfig();
				TranslateText();
				AddClientUIToPage(parameters);

				if (parameters.ContainsKey("units"))
				{
					var units = parameters.GetValue<List<IDictionary<string, object>>>("units");
					SetItems(units);
				}
			}
			catch (Exception ex)
			{
				// Awaited only here; every other handler in this class fires the alert without
				// waiting for it.
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// Client UI is added only on a New navigation, not when returning to this page. Routine
		/// "stockCount" in any case gives "stockCountUnitList", and "inventory" gives
		/// "inventory_stockCountUnitList". With no AddClientUI subscriber nothing happens. Errors
		/// are only reported, with no dialog shown.
		/// </summary>
		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					string fileName = Routine.EqualsIgnoreCase("stockCount") ? "stockCountUnitList" : Routine + "_stockCountUnitList";
					AddClientUI?.Invoke(null, null, null, fileName, null);
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
		}

		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			try
			{
				// With a hardware keyboard the first row is preselected so the Dpad keys have a
				// starting point.
				if (CurrentSession.Instance.HardwareKeyboard)
				{
					if (Items?.Count > 0)
					{
						deviceService.RunOnMainThread(() =>
						{
							SelectedItem = Items[0];
						});
					}
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
			// Navigation is marked finished only after the selection step, then the page is
			// activated.
			IsNavigating = false;
			RunActivation(true);
		}

		/// <summary>
		/// KeyDown returns true for the five keys it handles, even when throttled, and false for
		/// any other key or on an exception. Enter, F9 and Back share a 300 ms throttle through
		/// LastKeyDown, and only a key that passes it updates that stamp. Dpad keys are never
		/// throttled.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				var index = 0;
				switch (keyCode)
				{
					case KeyCode.DpadUp:
						// IndexOf gives -1 when nothing is selected. Up then does nothing at -1 or
						// 0, while Down from -1 selects Items[0].
						index = Items.IndexOf(SelectedItem);
						if (index > 0)
						{
							deviceService.RunOnMainThread(() =>
							{
								SelectedItem = Items[index - 1];
							});
						}
						return true;
					case KeyCode.DpadDown:
						index = Items.IndexOf(SelectedItem);
						// With 3 items and index 2, Count 3 is not greater than 3, so the
						// selection stays on the last row.
						if (Items.Count > index + 1)
						{
							deviceService.RunOnMainThread(() =>
							{
								SelectedItem = Items[index + 1];
							});
						}
						return true;
					case KeyCode.F9:
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							RunGetConfig();
							LastKeyDown = DateTime.Now;
						}
						return true;
					case KeyCode.Enter:
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							if (SelectedItem != null)
							{
								SelectUnit();
							}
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
				// Each slot holds one handler, so the most recently activated page receives the
				// events.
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
				// Clearing the slots stops this page from reacting after it is left.
				KeyEventHandler.Instance.KeyDown = null;
				ScannerService.Instance.Scanned = null;
				BarcodeCommandHandler.Instance.GoBack = null;
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
		}
	}
}
