/*
 * Drives a page for changing a product's GTIN. A product arrives through navigation parameters and
 * is shown according to config settings. The user can pick a unit from a list page, edit the unit
 * factor, and type or scan a new GTIN. Send puts the product, unit and new GTIN to the "products"
 * API, then writes the change to the local repository and navigates back with the changed unit.
 * OnNavigatingTo runs both on first entry and on return from the unit list, so SelectUnit must
 * fill UnitSearchItems before the returned "selectedUnit" index is read.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using Xamarin.Essentials;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
	public class ProductChangeGTINPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
	{
		private readonly INavigationService navigationService;
		private readonly IDialogService dialogService;
		private readonly IBxRepository bxRepository;
		private readonly IApiCallManager apiCallManager;
		private readonly IDeviceService deviceService;
		private readonly ITimeService timeService;
		private readonly IConfigService configService;
		private readonly IToastService toastService;
		private readonly IKeyboardService keyboardService;

		/// <summary>
		/// Holds the raw field values of the product being edited. UpdateWithUnit and
		/// UnitFactorUnfocused overwrite its unit fields in place, and Send builds its payload from
		/// it rather than from the text properties.
		/// </summary>
		private ObservableDictionary<string, object> _product = new ObservableDictionary<string, object>();
		public ObservableDictionary<string, object> Product
		{
			get { return _product; }
			set { SetProperty(ref _product, value); }
		}

		/// <summary>
		/// Filled by SelectUnit. The list page returns only an index into this list, so the list
		/// must stay unchanged until that index comes back.
		/// </summary>
		public List<IDictionary<string, object>> UnitSearchItems { get; set; }
		/// <summary>
		/// Optional preloaded units from the "unitList" parameter. When it is non-empty, GetUnits
		/// uses it instead of querying the repository.
		/// </summary>
		public List<IDictionary<string, object>> UnitList { get; set; }
		/// <summary>
		/// When true, a scan or a completed new-GTIN entry sends at once without pressing Send.
		/// </summary>
		public bool AutoCompleteGTINChange { get; set; }

		/// <summary>
		/// Restored to 90 by SetDefaultConfig and passed to AddClientUI as the header width.
		/// </summary>
		private double _changeGTINHeaderWidth = 90;
		public double ChangeGTINHeaderWidth
		{
			get { return _changeGTINHeaderWidth; }
			set { SetProperty(ref _changeGTINHeaderWidth, value); }
		}

		string _productno = "";
		public string Productno
		{
			get { return _productno; }
			set
			{
				SetProperty(ref _productno, value);
				// Both setters rebuild ProductInfo. In ShowProduct, setting Productno "1001" while
				// the name is empty gives "1001 - ", and setting Productname "Bolt" next gives
				// "1001 - Bolt".
				ProductInfo = Productno + " - " + Productname;
			}
		}

		bool _showProductno = true;
		public bool ShowProductno
		{
			get { return _showProductno; }
			set { SetProperty(ref _showProductno, value); }
		}

		string _productname = "";
		public string Productname
		{
			get { return _productname; }
			set
			{
				SetProperty(ref _productname, value);
				ProductInfo = Productno + " - " + Productname;
			}
		}

		bool _showProductname = true;
		public bool ShowProductname
		{
			get { return _showProductname; }
			set { SetProperty(ref _showProductname, value); }
		}

		string _productInfo = "";
		public string ProductInfo
		{
			get { return _productInfo; }
			set { SetProperty(ref _productInfo, value); }
		}

		bool _showProductInfo = false;
		public bool ShowProductInfo
		{
			get { return _showProductInfo; }
			set { SetProperty(ref _showProductInfo, value); }
		}

		string _gtin;
		public string GTIN
		{
			get { return _gtin; }
			set { SetProperty(ref _gtin, value); }
		}

		string _gtinHeader;
		public string GTINHeader
		{
			get { return _gtinHeader; }
			set { SetProperty(ref _gtinHeader, value); }
		}

		bool _showGTIN = true;
		public bool ShowGTIN
		{
			get { return _showGTIN; }
			set { SetProperty(ref _showGTIN, value); }
		}

		string _unitname = "";
		public string Unitname
		{
			get { return _unitname; }
			set { SetProperty(ref _unitname, value); }
		}

		string _unitHeader;
		public string UnitHeader
		{
			get { return _unitHeader; }
			set { SetProperty(ref _unitHeader, value); }
		}

		bool _showUnit = true;
		public bool ShowUnit
		{
			get { return _showUnit; }
			set { SetProperty(ref _showUnit, value); }
		}

		/// <summary>
		/// Decides whether GetUnitForProduct runs and whether UpdateDatabase inserts a Unit row or
		/// updates the Product row. SetDefaultConfig does not reset it, so a blank setting keeps
		/// the last value.
		/// </summary>
		bool _units = true;
		public bool Units
		{
			get { return _units; }
			set { SetProperty(ref _units, value); }
		}

		/// <summary>
		/// Text as typed. It reaches Product["unitfactor"] only when UnitFactorUnfocused parses it
		/// successfully.
		/// </summary>
		string _unitFactor;
		public string UnitFactor
		{
			get { return _unitFactor; }
			set { SetProperty(ref _unitFactor, value); }
		}

		string _unitFactorHeader;
		public string UnitFactorHeader
		{
			get { return _unitFactorHeader; }
			set { SetProperty(ref _unitFactorHeader, value); }
		}

		bool _showUnitFactor = false;
		public bool ShowUnitFactor
		{
			get { return _showUnitFactor; }
			set { SetProperty(ref _showUnitFactor, value); }
		}

		bool _unitFactorFocused;
		public bool UnitFactorFocused
		{
			get { return _unitFactorFocused; }
			set { SetProperty(ref _unitFactorFocused, value); }
		}

		string _newGTIN;
		public string NewGTIN
		{
			get { return _newGTIN; }
			set { SetProperty(ref _newGTIN, value); }
		}

		string _newGTINHeader;
		public string NewGTINHeader
		{
			get { return _newGTINHeader; }
			set { SetProperty(ref _newGTINHeader, value); }
		}

		bool _showNewGTIN = true;
		public bool ShowNewGTIN
		{
			get { return _showNewGTIN; }
			set { SetProperty(ref _showNewGTIN, value); }
		}

		bool _newGTINFocused;
		public bool NewGTINFocused
		{
			get { return _newGTINFocused; }
			set { SetProperty(ref _newGTINFocused, value); }
		}

		/// <summary>
		/// This class only ever sets it to true, when a scan fills NewGTIN.
		/// </summary>
		private bool _unfocusNewGTIN;
		public bool UnfocusNewGTIN
		{
			get { return _unfocusNewGTIN; }
			set { SetProperty(ref _unfocusNewGTIN, value); }
		}

		string _backButtonText;
		public string BackButtonText
		{
			get { return _backButtonText; }
			set { SetProperty(ref _backButtonText, value); }
		}

		bool _showBackButton = true;
		public bool ShowBackButton
		{
			get { return _showBackButton; }
			set { SetProperty(ref _showBackButton, value); }
		}

		string _sendButtonText;
		public string SendButtonText
		{
			get { return _sendButtonText; }
			set { SetProperty(ref _sendButtonText, value); }
		}

		bool _showSendButton = true;
		public bool ShowSendButton
		{
			get { return _showSendButton; }
			set { SetProperty(ref _showSendButton, value); }
		}

		public ProductChangeGTINPageViewModel(INavigationService navigationService, IDialogService dialogService, IBxRepository bxRepository,
			IApiCallManager apiCallManager, IDeviceService deviceService, ITimeService timeService,
			ITranslationService translationService, IConfigService configService, IToastService toastService, IKeyboardService keyboardService, IDataService dataService, IFileService fileService, IErrorReportService errorReportService)
			: base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.dialogService = dialogService;
			this.bxRepository = bxRepository;
			this.apiCallManager = apiCallManager;
			this.deviceService = deviceService;
			this.timeService = timeService;
			this.configService = configService;
			this.toastService = toastService;
			this.keyboardService = keyboardService;

			Routine = "productlookup";
			Screen = "gtinchange";
		}

		/// <summary>
		/// Each read of the property builds a new command instance around the method.
		/// </summary>
		public BxCommand SendCommand
		{
			get { return new BxCommand(timeService, RunSend); }
		}

		public BxCommand GoBackCommand
		{
			get { return new BxCommand(timeService, GoBack); }
		}

		/// <summary>
		/// The bool? argument is passed through. The handler acts further only when it is true.
		/// </summary>
		public DelegateCommand<bool?> UnitFactorUnfocusedCommand
		{
			get { return new DelegateCommand<bool?>(completed => { UnitFactorUnfocused(completed); }); }
		}

		public BxCommand SelectUnitCommand
		{
			get { return new BxCommand(timeService, SelectUnit); }
		}

		public DelegateCommand<bool?> NewGTINUnfocusedCommand
		{
			get { return new DelegateCommand<bool?>(completed => { NewGTINUnfocused(completed); }); }
		}

		/// <summary>
		/// Sends only for a completed entry with auto-complete on. IsBusy is set before awaiting,
		/// and Send's finally clears it. Send catches its own errors, so this catch covers the
		/// rest.
		/// </summary>
		private async void NewGTINUnfocused(bool? completed)
		{
			try
			{
				if (completed == true && AutoCompleteGTINChange)
				{
					IsBusy = true;
					await Send();
				}
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
			}
		}

		public void UnitFactorUnfocused(bool? completed)
		{
			try
			{
				double result;
				// AllowDecimalPoint with the current culture rejects signs and group separators.
				// In an English culture "2.5" gives 2.5, while "-1" or "1,000" fail. A
				// comma-decimal culture needs "2,5".
				if (double.TryParse(UnitFactor, NumberStyles.AllowDecimalPoint, CultureInfo.CurrentCulture, out result))
				{
					Product["unitfactor"] = result;

					// With a hardware keyboard, a completed valid entry moves focus on to the new
					// GTIN field.
					if (completed == true && CurrentSession.Instance.HardwareKeyboard)
					{
						NewGTINFocused = true;
					}
				}
				else
				{
					// The alert is not awaited, so the method continues at once.
					// Product["unitfactor"] keeps its previous value.
					dialogService.DisplayAlert(Text("Error", ""), Text("Invalid input", ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");

					if (completed == true)
					{
						UnitFactorFocused = true;
					}
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
			}
		}

		private void SelectUnit()
		{
			try
			{
				// Units are fetched again on every selection, because the returned index must
				// refer to exactly this list.
				UnitSearchItems = GetUnits();

				if (UnitSearchItems.Count == 0)
				{
					dialogService.DisplayAlert(Text("Error", ""), Text("No units found", ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
					return;
				}

				// Maps each unit's unit, unitname and factor fields into the list page's items.
				var itemList = UnitSearchItems.ToListItemList("unit", "unitname", "factor").ToUnitList();
				
				NavigationParameters navigationParameter = new NavigationParameters();
				navigationParameter.Add("items", itemList);
				navigationParameter.Add("listName", Text("Units", ""));
				// The list page returns its choice under this name, which OnNavigatingTo handles.
				navigationParameter.Add("returnParameterName", "selectedUnit");

				deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("ListViewPage", navigationParameter); });
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
			}
		}

		public List<IDictionary<string, object>> GetUnits()
		{
			// Prefers the passed-in UnitList when it has at least one entry. A null or empty list
			// falls back to a repository search by product number.
			return UnitList?.Count > 0 ? UnitList : bxRepository.GetSearchItems("Unit", "productno", Productno, true, true);
		}

		public void GoBack()
		{
			try
			{
				deviceService.RunOnMainThread(() => { navigationService.GoBackAsync(); });
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Sets IsBusy on the calling thread, then starts Send on the thread pool without awaiting
		/// it. Send sends its UI work back through RunOnMainThread.
		/// </summary>
		private void RunSend()
		{
			IsBusy = true;
			Task.Run((Func<Task>)Send);
		}

		public async Task Send()
		{
			try
			{
				deviceService.RunOnMainThread(() => { keyboardService.HideKeyboard(); });

				#region Send call
				// The factor comes from Product, so an edit in the factor field that never parsed
				// is not sent. The unit is read as int? and the factor as double.
				Dictionary<string, object> parameters = new Dictionary<string, object>
				{
					{ "productno", Product.Get("productno") },
					{ "productid", Product.Get("productid") },
					{ "unit", Product.Get<int?>("unit") },
					{ "unitname", Product.Get("unitname") },
					{ "unitfactor", Product.Get<double>("unitfactor") },
					{ "gtin", NewGTIN }
				};

				var response = await apiCallManager.Put("products", "1.0", parameters);

				// A failed response becomes a BxException carrying the error text, or the status
				// code when there is none. It lands in the catch as an alert and the local
				// database is left unchanged.
				if (!response.Success)
					throw new BxException(response.Error ?? response.StatusCode.ToString());
				#endregion

				#region Update local database
				// Holds the same values as the payload, but under unit-table names: factor instead
				// of unitfactor, and no productid.
				Dictionary<string, object> unitDict = new Dictionary<string, object>()
				{
					{ "productno", Product.Get("productno") },
					{ "unit", Product.Get<int?>("unit") },
					{ "unitname", Product.Get("unitname") },
					{ "factor", Product.Get<double>("unitfactor") },
					{ "gtin", NewGTIN }
				};

				// The local write happens only after the server accepted the change.
				UpdateDatabase(unitDict);
				#endregion

				// The previous page receives the changed unit under "changedGTIN".
				NavigationParameters navigationParameters = new NavigationParameters
				{
					{ "changedGTIN", unitDict }
				};

				deviceService.RunOnMainThread(async () =>
				{
					await navigationService.GoBackAsync(navigationParameters);
					// The toast is shown only after the back navigation has completed.
					toastService.ShowToast(Text("GTIN changed on server", ""));
				});
			}
			catch (Exception ex)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
				});
			}
			finally
			{
				// Runs on success and failure alike, so the busy state never stays on.
				deviceService.RunOnMainThread(() => { IsBusy = false; });
			}
		}

		public void UpdateDatabase(IDictionary<string, object> unitDict)
		{
			// With units on, the whole unit dictionary is inserted as a Unit row. Otherwise only
			// the gtin of Product rows matching the product number is updated.
			if (Units)
			{
				bxRepository.Insert(unitDict, "Unit");
			}
			else
			{
				Dictionary<string, object> values = new Dictionary<string, object>
				{
					{ "gtin", NewGTIN }
				};

				Dictionary<string, object> filters = new Dictionary<string, object>
				{
					{ "productno", Product.Get("productno") }
				};

				bxRepository.Update(values, "Product", filters);
			}
		}

		public void ShowProduct(IDictionary<string, object> product)
		{
			// After a unit change this is called with Product itself, so it also serves to refresh
			// the display properties.
			Product.SetValues(product);

			Productno = Product.Get("productno");
			Productname = Product.Get("productname");
			GTIN = Product.Get("gtin");

			// For unitname "Box" and unitfactor "12", the unit shows as "Box (12)" when
			// ShowUnitFactor is false. With ShowUnitFactor true it shows just "Box", since the
			// factor has its own field.
			if (string.IsNullOrWhiteSpace(Product.Get("unitname")))
			{
				Unitname = "";
			}
			else
			{
				Unitname = Product.Get("unitname") ?? "";
				if (!string.IsNullOrWhiteSpace(Product.Get("unitfactor")) && !ShowUnitFactor)
				{
					Unitname += " (" + Product.Get("unitfactor") + ")";
				}
			}

			// Refills the factor field from Product so it follows the selected unit.
			UnitFactor = Product.Get("unitfactor");
		}
		
		public void UpdateWithUnit(IDictionary<string, object> unit)
		{
			// Copies the unit into Product, renaming factor to unitfactor. The unit's gtin
			// replaces the product's, so the GTIN shown becomes the selected unit's. The unit
			// number is read as a non-nullable int here.
			Product["unit"] = unit.Get<int>("unit");
			Product["unitname"] = unit.Get("unitname");
			Product["unitfactor"] = unit.Get<double>("factor");
			Product["gtin"] = unit.Get("gtin");
		}

		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			// With a hardware keyboard, focus starts in the new GTIN field.
			if (CurrentSession.Instance.HardwareKeyboard)
			{
				NewGTINFocused = true;
			}

			IsNavigating = false;

			RunActivation(true);
		}

		/// <summary>
		/// Config and texts are reapplied on every arrival, including the return from the unit
		/// list. Only the first matching parameter case is handled.
		/// </summary>
		public async void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				ApplyConfig();
				TranslateText();

				if (parameters.ContainsKey("product"))
				{
					var product = parameters.GetValue<IDictionary<string, object>>("product");

					ShowProduct(product);

					// "unitList" is read only together with "product".
					if (parameters.ContainsKey("unitList"))
					{
						UnitList = parameters.GetValue<List<IDictionary<string, object>>>("unitList");
					}

					if (Units)
					{
						GetUnitForProduct();
					}
				}
				else if (parameters.ContainsKey("selectedUnit"))
				{
					// The index refers into UnitSearchItems as SelectUnit filled it. An
					// out-of-range index throws and is shown as an alert.
					var unitIndex = parameters.GetValue<int>("selectedUnit");
					var unit = UnitSearchItems[unitIndex];
					UpdateWithUnit(unit);
					ShowProduct(Product);
				}
				else if (parameters.ContainsKey("selectedComboBoxItem"))
				{
					ComboBox_ItemSelected(parameters);
				}

				AddClientUIToPage(parameters);
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
			}
		}

		public void GetUnitForProduct()
		{
			// Matches on product number and unit name ignoring case, and on unit number, where two
			// nulls count as equal. With no match, Product stays as passed in.
			var product = GetUnits().FirstOrDefault(u => u.Get("productno").EqualsIgnoreCase(Product.Get("productno")) && u.Get<int?>("unit") == Product.Get<int?>("unit") && u.Get("unitname").EqualsIgnoreCase(Product.Get("unitname")));

			if (product != null)
			{
				UpdateWithUnit(product);
				ShowProduct(Product);
			}
		}

		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				// Only on a new navigation, so returning from the unit list does not add the
				// client UI a second time.
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					var component = "GTINChange";
					// Under "productlookup" the component is "GTINChange". A routine named
					// "inventory" would give "inventory_GTINChange".
					var productlookupComponent = Routine.EqualsIgnoreCase("productlookup") ? component : Routine + "_" + component;

					AddClientUI?.Invoke(null, "Product", null, productlookupComponent, ChangeGTINHeaderWidth);
				}
			}
			catch { }
		}

		public override void ApplyConfig()
		{
			// Starts from defaults. Each setting overrides a default only when it is non-blank,
			// and any value other than "true" counts as false.
			SetDefaultConfig();

			string productnoSetting = configService.GetSetting(Routine, "ShowChangeGTINProductno");
			if (!string.IsNullOrWhiteSpace(productnoSetting))
			{
				ShowProductno = productnoSetting == "true";
			}

			string productnameSetting = configService.GetSetting(Routine, "ShowChangeGTINProductname");
			if (!string.IsNullOrWhiteSpace(productnameSetting))
			{
				ShowProductname = productnameSetting == "true";
			}

			// When both number and name would show, they are replaced by the single combined
			// ProductInfo line.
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

			string gtinSetting = configService.GetSetting(Routine, "ShowChangeGTINGTIN");
			if (!string.IsNullOrWhiteSpace(gtinSetting))
			{
				ShowGTIN = gtinSetting == "true";
			}

			string unitSetting = configService.GetSetting(Routine, "ShowChangeGTINUnit");
			if (!string.IsNullOrWhiteSpace(unitSetting))
			{
				ShowUnit = unitSetting == "true";
			}

			string unitsSetting = configService.GetSetting(Routine, "Units");
			if (!string.IsNullOrWhiteSpace(unitsSetting))
			{
				Units = unitsSetting == "true";
			}

			string unitFactorSetting = configService.GetSetting(Routine, "ShowChangeGTINUnitFactor");
			if (!string.IsNullOrWhiteSpace(unitFactorSetting))
			{
				ShowUnitFactor = unitFactorSetting == "true";
			}

			string newGTINSetting = configService.GetSetting(Routine, "ShowChangeGTINNewGTIN");
			if (!string.IsNullOrWhiteSpace(newGTINSetting))
			{
				ShowNewGTIN = newGTINSetting == "true";
			}

			string autoCompleteSetting = configService.GetSetting(Routine, "AutoCompleteGTINChange");
			if (!string.IsNullOrWhiteSpace(autoCompleteSetting))
			{
				AutoCompleteGTINChange = autoCompleteSetting == "true";
			}

			// Parsed with the invariant culture, so "120.5" works on any device culture. A missing
			// or invalid value keeps the default of 90.
			if (double.TryParse(configService.GetSetting(Routine, "ChangeGTINHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double headerWidth))
			{
				ChangeGTINHeaderWidth = headerWidth;
			}
		}

		/// <summary>
		/// Does not touch Units or AutoCompleteGTINChange.
		/// </summary>
		public void SetDefaultConfig()
		{
			ShowProductno = true;
			ShowProductname = true;
			ShowProductInfo = false;
			ShowGTIN = true;
			ShowUnit = true;
			ShowUnitFactor = false;
			ShowNewGTIN = true;
			ChangeGTINHeaderWidth = 90;
		}

		public override void TranslateText()
		{
			// Each header gets a colon appended after its text.
			GTINHeader = Text("GTIN", "") + ":";
			UnitHeader = Text("Unit", "") + ":";
			UnitFactorHeader = Text("Factor", "") + ":";
			NewGTINHeader = Text("New GTIN", "") + ":";
			BackButtonText = Text("ABORT", "");
			SendButtonText = Text("SEND", "");
		}

		#region HardwareButtons
		/// <summary>
		/// F1 sends, F9 reloads config and Back goes back; these keys return true and any other key
		/// returns false. An exception is swallowed and also yields false.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				if (keyCode == KeyCode.F1)
				{
					// The 300 ms window is shared through LastKeyDown across all three keys. An F1
					// pressed 200 ms after Back is ignored but still returns true.
					if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
					{
						RunSend();
						LastKeyDown = DateTime.Now;
					}
					return true;
				}
				if (keyCode == KeyCode.F9)
				{
					if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
					{
						RunGetConfig();
						LastKeyDown = DateTime.Now;
					}
					return true;
				}
				if (keyCode == KeyCode.Back)
				{
					if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
					{
						GoBack();
						LastKeyDown = DateTime.Now;
					}
					return true;
				}
			}
			catch { }
			return false;
		}
		#endregion

		#region ListenerHandling
		public override void Activate()
		{
			try
			{
				// Assigning to these shared handlers replaces whatever handler was set before.
				// Deactivate sets them to null again.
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
		#endregion

		#region Barcode
		public async void OnScanned(ScannerData scannerData)
		{
			try
			{
				// A scanner error or an empty GTIN is turned into an alert.
				if (!string.IsNullOrWhiteSpace(scannerData.Error))
				{
					throw new BxException(scannerData.Error);
				}
				else if (string.IsNullOrWhiteSpace(scannerData.GTIN))
				{
					throw new BxException("No GTIN in input");
				}
				else
				{
					NewGTIN = scannerData.GTIN;
					// After filling NewGTIN the field is asked to lose focus. With auto-complete
					// on, the change is sent straight away.
					UnfocusNewGTIN = true;

					if (AutoCompleteGTINChange)
					{
						IsBusy = true;

						await Send();
					}
				}
			}
			catch (Exception ex)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error", ""), Text(ex.Message, ""), Text("OK", ""), configService.GetSetting("system", "sounds") != "false");
				});
			}
		}
		#endregion
	}
}
