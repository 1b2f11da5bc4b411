/*
 * Lets the user type or select a warehouse, then downloads stock-count data for it and returns to
 * the previous page with the warehouse code. OnNavigatingTo settles the routine, applies config,
 * translates the labels and reads "selectedWarehouse" and "lineCount". OnNavigatedTo focuses the
 * entry field and activates the page. Confirm, by button or F1, runs ApproveWarehouse, then
 * GetStockCountProducts. That method asks for confirmation, downloads through dataService, may
 * recreate the local line table, shows a summary and navigates back. IsBusy is raised during the
 * download and on going back, and is cleared on the main thread.
 */
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Xamarin.Forms;
using System.Globalization;
using Newtonsoft.Json;

namespace PelleRix.ViewModels
{
	public class StockCountWarehousePageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
	{
		private readonly INavigationService navigationService;
		private readonly ITimeService timeService;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService;
		private readonly IDialogService dialogService;
		private readonly IDataService dataService;
		private readonly ITempRepository tempRepository;

		/// <summary>
		/// Default header width. SetDefaultConfig uses the same 90.
		/// </summary>
		private double _warehouseHeaderWidth = 90;
		public double WarehouseHeaderWidth
		{
			get { return _warehouseHeaderWidth; }
			set { SetProperty(ref _warehouseHeaderWidth, value); }
		}

		/// <summary>
		/// Taken from the "lineCount" parameter and 0 when none was passed. A value of 0 makes a
		/// completed download recreate the line table.
		/// </summary>
		public int LineCount { get; set; }

		private string _warehouse;
		public string Warehouse
		{
			get { return _warehouse; }
			set { SetProperty(ref _warehouse, value); }
		}

		private string _warehouseHeader;
		public string WarehouseHeader
		{
			get { return _warehouseHeader; }
			set { SetProperty(ref _warehouseHeader, value); }
		}

		private bool _showWarehouse = true;
		public bool ShowWarehouse
		{
			get { return _showWarehouse; }
			set { SetProperty(ref _showWarehouse, value); }
		}

		/// <summary>
		/// Switched to Numeric only by the NumericWarehouse setting. SetDefaultConfig puts it back
		/// to Default on each ApplyConfig.
		/// </summary>
		private Keyboard _warehouseKeyboard = Keyboard.Default;
		public Keyboard WarehouseKeyboard
		{
			get { return _warehouseKeyboard; }
			set { SetProperty(ref _warehouseKeyboard, value); }
		}

		/// <summary>
		/// Set to true to request focus on the entry field, both on arrival and after a failed
		/// validation.
		/// </summary>
		private bool _warehouseFocused;
		public bool WarehouseFocused
		{
			get { return _warehouseFocused; }
			set { SetProperty(ref _warehouseFocused, value); }
		}

		private bool _showWarehouseSelection;
		public bool ShowWarehouseSelection
		{
			get { return _showWarehouseSelection; }
			set { SetProperty(ref _showWarehouseSelection, value); }
		}

		private string _warehouseName;
		public string WarehouseName
		{
			get { return _warehouseName; }
			set { SetProperty(ref _warehouseName, value); }
		}

		private string _warehouseNameHeader;
		public string WarehouseNameHeader
		{
			get { return _warehouseNameHeader; }
			set { SetProperty(ref _warehouseNameHeader, value); }
		}

		private bool _showWarehouseName;
		public bool ShowWarehouseName
		{
			get { return _showWarehouseName; }
			set { SetProperty(ref _showWarehouseName, value); }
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

		private string _confirmButtonText;
		public string ConfirmButtonText
		{
			get { return _confirmButtonText; }
			set { SetProperty(ref _confirmButtonText, value); }
		}

		private bool _showConfirmButton = true;
		public bool ShowConfirmButton
		{
			get { return _showConfirmButton; }
			set { SetProperty(ref _showConfirmButton, value); }
		}

		public StockCountWarehousePageViewModel(
			INavigationService navigationService,
			ITimeService timeService,
			ITranslationService translationService,
			IConfigService configService,
			IDeviceService deviceService,
			IDialogService dialogService,
			IApiCallManager apiCallManager,
			IBxRepository bxRepository,
			IDataService dataService,
			ITempRepository tempRepository,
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
			this.dataService = dataService;
			this.tempRepository = tempRepository;
			// Lower-case default. Comparisons elsewhere ignore case, and OnNavigatingTo may
			// replace it with the session routine.
			Routine = "stockcount";
			Screen = "stockcountwarehouse";
		}

		public BxCommand GoBackCommand
		{
			get
			{
				return new BxCommand(timeService, () =>
				{
					RunGoBack();
				});
			}
		}

		public DelegateCommand WarehouseUnfocusedCommand
		{
			get
			{
				return new DelegateCommand(WarehouseUnfocused);
			}
		}

		public BxCommand SelectWarehouseCommand
		{
			get
			{
				return new BxCommand(timeService, async () =>
				{
					// Uses the same key that OnNavigatingTo reads back as an index into
					// Warehouses.
					await RunSelectWarehouse("selectedWarehouse");
				});
			}
		}

		public BxCommand ConfirmCommand
		{
			get
			{
				return new BxCommand(timeService, () =>
				{
					RunConfirm();
				});
			}
		}

		/// <summary>
		/// async void, so every failure is caught here and shown in a dialog. Exceptions thrown by
		/// ValidateWarehouse inside ApproveWarehouse also land here.
		/// </summary>
		private async void RunConfirm()
		{
			try
			{
                if (!ApproveWarehouse())
                {
                    return;
                }
				await GetStockCountProducts(Warehouse);
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// A blank entry always fails. Server validation runs only when ValidateWarehouse is
		/// exactly "true", and a null response or a blank "warehouse" in it fails. The alerts are
		/// not awaited, so false returns while the dialog is still open.
		/// </summary>
		public bool ApproveWarehouse()
		{
			if (String.IsNullOrWhiteSpace(Warehouse))
			{
				dialogService.DisplayAlert(Text("Error"), Text("Warehouse must be entered"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				return false;
			}

			if (configService.GetSetting(Routine, "ValidateWarehouse") == "true")
			{
				var validateWarehouse = ValidateWarehouse(Warehouse);
				if (String.IsNullOrWhiteSpace(validateWarehouse?.Get("warehouse")))
				{
					dialogService.DisplayAlert(Text("Error"), Text("Warehouse") + " " + Warehouse + " " + Text("not valid"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					WarehouseFocused = true;
					return false;
				}
			}
			return true;
		}

		public async Task GetStockCountProducts(string warehouse)
		{
			try
			{
				// ConfigureAwait(false) lets the rest of the method continue off the UI thread.
				// That is why the dialogs and the IsBusy reset below are sent through
				// RunOnMainThread.
				if (await dialogService.DisplayAlert(Text("Data", "stockcountlineinfo"), Text("Receive stockcountproducts?", "stockcountlineinfo"), Text("YES", "stockcountlineinfo"), Text("NO", "stockcountlineinfo"), false).ConfigureAwait(false))
				{
					IsBusy = true;
					// Builds a one-condition JSON filter. JsonConvert.ToString quotes and escapes
					// the value, so warehouse 01 becomes
					// [{"property":"warehouse","value":"01","operator":"=","}] without the
					// trailing quote and comma, that is
					// [{"property":"warehouse","value":"01","operator":"="}].
					var filter = new Dictionary<string, object> { { "filter", "[" + "{\"property\":\"warehouse\",\"value\":" + JsonConvert.ToString(warehouse) + ",\"operator\":\"=\"}" + "]" } };

					var result = await dataService.GetStockCountDatabase(filter);

					var message = "";
					// The products line is always shown. Units, batches and minutes appear only
					// when above zero. For example, 120 products, 0 units, 5 batches, 1 min and 7
					// sec give three lines, the last being the transfer time of 1 min and 7 sec.
					message = message + (result.Get<int>("stockcountproducts")) + " " + Text("Stockcountproducts received", "stockcountlineinfo") + "\n";
					if (result.Get<int>("stockcountunits") > 0)
					{
						message = message + (result.Get<int>("stockcountunits")) + " " + Text("Units received", "stockcountlineinfo") + "\n";
					}
					if (result.Get<int>("stockcountbatches") > 0)
					{
						message = message + (result.Get<int>("stockcountbatches")) + " " + Text("Batches received", "stockcountlineinfo") + "\n";
					}
					message = message + Text("Transfer time", "stockcountlineinfo") + ": ";
					if (result.Get<int>("minutes") > 0)
					{
						message = message + (result.Get<int>("minutes")) + " " + Text("min", "stockcountlineinfo") + " " + Text("and", "stockcountlineinfo") + " ";
					}
					message = message + (result.Get<int>("seconds")) + " " + Text("sec", "stockcountlineinfo");

					// The existing lines are kept when the caller reported a non-zero line count.
					if (LineCount == 0)
					{
						ResetStockCountLineTable();
					}
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Download complete", "stockcountlineinfo"), message, Text("OK", "stockcountlineinfo"), false).ConfigureAwait(false);
					});
					var parameters = new NavigationParameters();
					// Sends back the typed warehouse code as a string.
					parameters.Add("selectedWarehouse", Warehouse);
					GoBack(parameters);
				}
			}
			catch (Exception ex)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error", "stockcountlineinfo"), Text(ex.Message, "stockcountlineinfo"), Text("OK", "stockcountlineinfo"), configService.GetSetting("system", "sounds") != "false");
				});
			}
			finally
			{
				// Runs even when the user answered NO, so IsBusy is always cleared.
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}
		}

		/// <summary>
		/// Routine "stockcount" in any case maps to "StockCountLine", and "recount" maps to
		/// "recountLine". The table is dropped and recreated empty inside one transaction. Any
		/// failure, including in BeginTransaction, triggers a rollback and the exception is
		/// swallowed.
		/// </summary>
		public void ResetStockCountLineTable()
		{
			try
			{
				var tableName = (Routine.EqualsIgnoreCase("StockCount")) ? "StockCountLine" : (Routine + "Line");
				tempRepository.BeginTransaction();
				tempRepository.DropTable(tableName);
				tempRepository.CreateTable(new Dictionary<string, object> { }, tableName, "");
				tempRepository.EndTransaction();

			}
			catch
			{
				tempRepository.RollbackTransaction();
			}
		}

		private void WarehouseUnfocused()
		{
			try
			{
				// Lookup on leaving the field happens only when the name is shown.
				if (ShowWarehouseName)
				{
					IDictionary<string, object> validateResponse = null;
					try
					{
						// Validation errors are ignored and treated as an unknown warehouse, which
						// clears the name.
						validateResponse = ValidateWarehouse(Warehouse);
					}
					catch
					{
					}
					if (!String.IsNullOrWhiteSpace(validateResponse?.Get("warehouse")))
					{
						// The entry text is replaced with the warehouse value returned by the
						// lookup.
						UpdateWarehouse(validateResponse.Get("warehouse"), validateResponse.Get("warehousename"));
					}
					else
					{
						WarehouseName = "";
					}
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		public void UpdateWarehouse(string warehouse, string warehouseName = "")
		{
			WarehouseName = warehouseName;
			Warehouse = warehouse;
		}

		/// <summary>
		/// IsBusy is raised on the calling thread, then GoBack runs on a worker thread. GoBack
		/// moves the navigation and the IsBusy reset back to the main thread.
		/// </summary>
		public void RunGoBack()
		{
			IsBusy = true;
			Task.Run(() =>
			{
				GoBack(null);
			});
		}

		/// <summary>
		/// Null parameters give a plain back navigation. The task from GoBackAsync is not awaited,
		/// so only scheduling failures reach the catch.
		/// </summary>
		public void GoBack(NavigationParameters parameters)
		{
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
			finally
			{
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}
		}

		public void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
					!Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
				{
					Routine = CurrentSession.Instance.CurrentRoutine;
				}
				ApplyConfig();
				TranslateText();

				if (parameters.ContainsKey("selectedWarehouse"))
				{
					// The parameter is read as an int index into Warehouses, and the entry at that
					// index fills both code and name.
					var index = parameters.GetValue<int>("selectedWarehouse");
					var warehouse = Warehouses[index];

					UpdateWarehouse(warehouse.Get("warehouse"), warehouse.Get("warehousename"));
				}
				if (parameters.ContainsKey("lineCount"))
				{
					LineCount = parameters.GetValue<int>("lineCount");
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		public override void TranslateText()
		{
			WarehouseHeader = Text("Warehouse") + ":";
			WarehouseNameHeader = Text("Name") + ":";

			BackButtonText = Text("BACK");
			ConfirmButtonText = Text("CONFIRM");
		}

		/// <summary>
		/// For each boolean setting, a blank value keeps the default and any non-blank value other
		/// than "true" means false. Turning on warehouse selection hides the manual entry field.
		/// </summary>
		public override void ApplyConfig()
		{
			SetDefaultConfig();

			var showWarehouseName = configService.GetSetting(Routine, "ShowWarehouseName");
			if (!String.IsNullOrWhiteSpace(showWarehouseName))
			{
				ShowWarehouseName = showWarehouseName == "true";
			}

			var showWarehouseSelection = configService.GetSetting(Routine, "ShowWarehouseSelection");
			if (!String.IsNullOrWhiteSpace(showWarehouseSelection))
			{
				ShowWarehouseSelection = showWarehouseSelection == "true";
			}
			if (ShowWarehouseSelection)
			{
				ShowWarehouse = false;
			}

			var showBackButton = configService.GetSetting(Routine, "ShowBackButton");
			if (!String.IsNullOrWhiteSpace(showBackButton))
			{
				ShowBackButton = showBackButton == "true";
			}

			if (configService.GetSetting(Routine, "NumericWarehouse") == "true")
			{
				WarehouseKeyboard = Keyboard.Numeric;
			}

			// Parsed like the other widths: invariant culture with a decimal point only. A failed
			// parse keeps 90.
			if (Double.TryParse(configService.GetSetting(Routine, "WarehouseHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double width))
			{
				WarehouseHeaderWidth = width;
			}
		}

		public void SetDefaultConfig()
		{
			ShowWarehouse = true;
			ShowWarehouseName = false;
			ShowWarehouseSelection = false;
			ShowBackButton = true;
			WarehouseHeaderWidth = 90;
			WarehouseKeyboard = Keyboard.Default;
		}

		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			// Focus is requested only when the manual entry field is in use.
			if (!ShowWarehouseSelection)
			{
				WarehouseFocused = true;
			}
			IsNavigating = false;
			RunActivation(true);
		}

		/// <summary>
		/// F1, F9 and Back share a 300 ms throttle through LastKeyDown and report handled even when
		/// throttled. Any other key, or an exception, which is silently swallowed, returns false.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				switch (keyCode)
				{
					case KeyCode.F1:
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							RunConfirm();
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

		public override void Activate()
		{
			try
			{
				KeyEventHandler.Instance.KeyDown = KeyDown;
				ScannerService.Instance.Scanned = OnScanned;
				// Barcode go-back uses RunGoBack, so IsBusy is raised there too.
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

		/// <summary>
		/// Empty body, but Activate still registers it as the scan callback.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
		}
	}
}
