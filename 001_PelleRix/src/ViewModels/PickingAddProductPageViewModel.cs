/*
 * Lets the user search for a product and hand it back to the previous page, either as a product to
 * add or as a replacement for the line it was opened with. OnNavigatingTo loads routine settings
 * and texts, and OnNavigatedTo takes the "product" parameter and runs Refresh, which fills Items
 * and selects the first row. Searches come from SearchCommand, the scanner through OnScanned, or
 * keys through KeyDown. Scanner and key handlers are wired in Activate and cleared in Deactivate.
 * RunSearch and RunRefresh set a busy flag and do the work on a background task, while UI-bound
 * flags, focus and navigation are pushed back through deviceService.RunOnMainThread.
 */
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelleRix.ViewModels
{
	public class PickingAddProductPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
	{
		/// <summary>
		/// These are the same services the base constructor receives, kept again here because this
		/// class calls them directly.
		/// </summary>
		private readonly INavigationService navigationService;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService;
		private readonly IDialogService dialogService;
		private readonly ITimeService timeService;
		private readonly IProductSearchService productSearchService;
		private readonly IErrorReportService errorReportService;

		public PickingAddProductPageViewModel(
			INavigationService navigationService,
			IApiCallManager apiCallManager,
			IBxRepository bxRepository,
			IConfigService configService,
			IDeviceService deviceService,
			IDialogService dialogService,
			ITimeService timeService,
			ITranslationService translationService,
			IDataService dataService,
			IFileService fileService,
			IProductSearchService productSearchService,
			IToastService toastService,
			IErrorReportService errorReportService
		)
			: base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.configService = configService;
			this.deviceService = deviceService;
			this.dialogService = dialogService;
			this.timeService = timeService;
			this.productSearchService = productSearchService;
			this.errorReportService = errorReportService;
			// Routine keys every configService lookup in ApplyConfig and the client UI source
			// name. OnNavigatingTo replaces it with the session's current routine when that is set
			// and differs.
			Routine = "pickinglist";
			Screen = "pickingAddProduct";
		}

		/// <summary>
		/// Product is the line being replaced, taken from the "product" navigation parameter in
		/// OnNavigatedTo. ReplaceProduct reads its productno and productname for the confirmation
		/// text, and ShouldShowReplaceProductDialog reads a line setting from it.
		/// </summary>
		public ObservableDictionary<string, object> Product { get; set; }
		public string ProductSearchMethod { get; set; }
		public bool ProductSearchFromBeginning { get; set; }
		/// <summary>
		/// AddProducts and ReplaceProducts come from ApplyConfig and decide what CheckSearchResults
		/// does with a single hit. When exactly one is true, that action runs at once. When both
		/// are true or both are false, the hit is only selected.
		/// </summary>
		public bool AddProducts { get; set; }
		public bool ReplaceProducts { get; set; }

		private string _productno = "";
		public string Productno
		{
			get { return _productno; }
			set
			{
				SetProperty(ref _productno, value);
				// Both the Productno and Productname setters rebuild ProductInfo as "no - name".
				// For example, "A12" and "Bolt" give "A12 - Bolt". OnNavigatedTo then overwrites
				// it with GetProductInfo.
				ProductInfo = Productno + " - " + Productname;
			}
		}

		private bool _showProductno = true;
		public bool ShowProductno
		{
			get { return _showProductno; }
			set
			{
				SetProperty(ref _showProductno, value);
			}
		}

		private string _productname = "";
		public string Productname
		{
			get { return _productname; }
			set
			{
				SetProperty(ref _productname, value);
				ProductInfo = Productno + " - " + Productname;
			}
		}

		private bool _showProductname = true;
		public bool ShowProductname
		{
			get { return _showProductname; }
			set
			{
				SetProperty(ref _showProductname, value);
			}
		}

		private string _productInfo = "";
		public string ProductInfo
		{
			get { return _productInfo; }
			set
			{
				SetProperty(ref _productInfo, value);
			}
		}

		private bool _showProductInfo = false;
		/// <summary>
		/// ApplyConfig turns this on only when ShowProductno and ShowProductname are both still
		/// true, and it hides those two separate fields at the same time.
		/// </summary>
		public bool ShowProductInfo
		{
			get { return _showProductInfo; }
			set
			{
				SetProperty(ref _showProductInfo, value);
			}
		}

		private string _searchBarPlaceholder = "";
		public string SearchBarPlaceholder
		{
			get { return _searchBarPlaceholder; }
			set
			{
				SetProperty(ref _searchBarPlaceholder, value);
			}
		}

		private string _searchText = "";
		public string SearchText
		{
			get { return _searchText; }
			set
			{
				SetProperty(ref _searchText, value);
			}
		}

		private bool _searchFocused = false;
		/// <summary>
		/// Set to true on the main thread after a selection or search when a hardware keyboard is
		/// in use, so typed or keyed input goes back to the search bar.
		/// </summary>
		public bool SearchFocused
		{
			get { return _searchFocused; }
			set
			{
				SetProperty(ref _searchFocused, value);
			}
		}

		private ObservableDictionary<string, object> _selectedItem;
		/// <summary>
		/// SelectedItem is the row that AddProduct and ReplaceProduct send back. UpdateItems resets
		/// it to the first result, or to null when there are no results.
		/// </summary>
		public ObservableDictionary<string, object> SelectedItem
		{
			get { return _selectedItem; }
			set
			{
				SetProperty(ref _selectedItem, value);
			}
		}

		private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
		public ObservableCollection<ObservableDictionary<string, object>> Items
		{
			get { return _items; }
			set
			{
				SetProperty(ref _items, value);
			}
		}

		/// <summary>
		/// The four column widths start at 0, 30, 70 and 0, so location and stock quantity are
		/// hidden unless configured. SetDefaultConfig restores these same values before each
		/// ApplyConfig.
		/// </summary>
		private GridLength _locationColumnWidth = (0.0).GetGridLength(false);
		public GridLength LocationColumnWidth
		{
			get { return _locationColumnWidth; }
			set
			{
				SetProperty(ref _locationColumnWidth, value);
			}
		}

		private string _locationColumnHeader = null;
		public string LocationColumnHeader
		{
			get { return _locationColumnHeader; }
			set
			{
				SetProperty(ref _locationColumnHeader, value);
			}
		}

		private string _productnoColumnHeader = null;
		public string ProductnoColumnHeader
		{
			get { return _productnoColumnHeader; }
			set
			{
				SetProperty(ref _productnoColumnHeader, value);
			}
		}

		private GridLength _productnoColumnWidth = (30.0).GetGridLength(false);
		public GridLength ProductnoColumnWidth
		{
			get { return _productnoColumnWidth; }
			set
			{
				SetProperty(ref _productnoColumnWidth, value);
			}
		}

		private string _productnameColumnHeader = null;
		public string ProductnameColumnHeader
		{
			get { return _productnameColumnHeader; }
			set
			{
				SetProperty(ref _productnameColumnHeader, value);
			}
		}

		private GridLength _productnameColumnWidth = (70.0).GetGridLength(false);
		public GridLength ProductnameColumnWidth
		{
			get { return _productnameColumnWidth; }
			set
			{
				SetProperty(ref _productnameColumnWidth, value);
			}
		}

		private GridLength _stockQuantityColumnWidth = (0.0).GetGridLength(false);
		public GridLength StockQuantityColumnWidth
		{
			get { return _stockQuantityColumnWidth; }
			set
			{
				SetProperty(ref _stockQuantityColumnWidth, value);
			}
		}

		private string _stockQuantityColumnHeader = null;
		public string StockQuantityColumnHeader
		{
			get { return _stockQuantityColumnHeader; }
			set
			{
				SetProperty(ref _stockQuantityColumnHeader, value);
			}
		}

		private string _backButtonText = "";
		public string BackButtonText
		{
			get { return _backButtonText; }
			set
			{
				SetProperty(ref _backButtonText, value);
			}
		}

		private bool _showBackButton = true;
		public bool ShowBackButton
		{
			get { return _showBackButton; }
			set
			{
				SetProperty(ref _showBackButton, value);
			}
		}

		private string _refreshButtonText;
		public string RefreshButtonText
		{
			get { return _refreshButtonText; }
			set
			{
				SetProperty(ref _refreshButtonText, value);
			}
		}

		private bool _showRefreshButton = true;
		public bool ShowRefreshButton
		{
			get { return _showRefreshButton; }
			set
			{
				SetProperty(ref _showRefreshButton, value);
			}
		}

		private string _replaceProductButtonText;
		public string ReplaceProductButtonText
		{
			get { return _replaceProductButtonText; }
			set
			{
				SetProperty(ref _replaceProductButtonText, value);
			}
		}

		private bool _showReplaceProductButton = false;
		public bool ShowReplaceProductButton
		{
			get { return _showReplaceProductButton; }
			set
			{
				SetProperty(ref _showReplaceProductButton, value);
			}
		}

		private string _addProductButtonText;
		public string AddProductButtonText
		{
			get { return _addProductButtonText; }
			set
			{
				SetProperty(ref _addProductButtonText, value);
			}
		}

		private bool _showAddProductButton = true;
		public bool ShowAddProductButton
		{
			get { return _showAddProductButton; }
			set
			{
				SetProperty(ref _showAddProductButton, value);
			}
		}

		/// <summary>
		/// Both values feed SearchParameters in SearchProducts. SetDefaultConfig resets them to 100
		/// and true before the routine's settings are read.
		/// </summary>
		public int ProductSearchLimit { get; set; } = 100;
		public bool Units { get; set; } = true;

		public BxCommand SearchCommand
		{
			get
			{
				// A new command is built on each get. The typed SearchText is passed as the GTIN,
				// with scanned set to false, so a failed typed search puts focus back on the
				// search bar.
				return new BxCommand(timeService, () => RunSearch(new ScannerData() { GTIN = SearchText }, false));
			}
		}

		public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand
		{
			get
			{
				return new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
			}
		}

		public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
		public BxCommand RefreshCommand => new BxCommand(timeService, RunRefresh);
		public BxCommand ReplaceProductCommand => new BxCommand(timeService, async () => await ReplaceProduct());
		public BxCommand AddProductCommand => new BxCommand(timeService, AddProduct);

		/// <summary>
		/// Sends the selected row back under "addProduct". Navigation is pushed to the main thread
		/// because this can be reached from CheckSearchResults, which runs on a background task.
		/// The "no product" alert is not awaited.
		/// </summary>
		private void AddProduct()
		{
			try
			{
				if (SelectedItem == null)
				{
					dialogService.DisplayAlert(Text("Error"), Text("No product selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					return;
				}

				var parameters = new NavigationParameters();
				parameters.Add("addProduct", SelectedItem);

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
		/// Sends the selected row back under "replaceProduct", after an optional yes/no dialog. The
		/// message reads, for example, "Replace line A1 - Bolt with product B2 - Screw?" using the
		/// translated texts. Choosing NO returns without navigating.
		/// </summary>
		private async Task ReplaceProduct()
		{
			try
			{
				if (SelectedItem == null)
				{
					await dialogService.DisplayAlert(Text("Error"), Text("No product selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					return;
				}

				var confirm = true;
				if (ShouldShowReplaceProductDialog())
				{
					var message = Text("Replace line") + " " + Product.Get("productno") + " - " + Product.Get("productname") + " " + Text("with product") + " " + SelectedItem.Get("productno") + " - " + SelectedItem.Get("productname") + "?";
					confirm = await dialogService.DisplayAlert(Text("Replace line") + "?", message, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
				}

				if (!confirm)
				{
					return;
				}

				var parameters = new NavigationParameters();
				parameters.Add("replaceProduct", SelectedItem);

				deviceService.RunOnMainThread(() =>
				{
					navigationService.GoBackAsync(parameters);
				});
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		public bool ShouldShowReplaceProductDialog()
		{
			// The per-line setting defaults to true. Only the string "false", in any letter case,
			// suppresses the dialog, and any other value keeps it.
			return !GetLineSetting(Product, "showReplaceProductDialog", true).EqualsIgnoreCase("false");
		}

		private void RunRefresh()
		{
			// IsBusy is set on the calling thread before the background task starts. Refresh
			// clears it in its finally block on the main thread.
			IsBusy = true;
			Task.Run(async () => await Refresh());
		}

		/// <summary>
		/// Searches with empty text and replaces Items with the result. It is awaited directly by
		/// OnNavigatedTo and run in the background by RunRefresh.
		/// </summary>
		public async Task Refresh()
		{
			try
			{
				var scannerData = new ScannerData() { GTIN = "" };
				UpdateItems(await SearchProducts(scannerData, false));

				if (CurrentSession.Instance.HardwareKeyboard)
				{
					deviceService.RunOnMainThread(() =>
					{
						SearchFocused = true;
					});
				}
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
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
		/// Converts each result with ToObservable. An empty list leaves Items empty, so
		/// FirstOrDefault sets SelectedItem to null. Any exception while selecting is swallowed.
		/// </summary>
		private void UpdateItems(List<IDictionary<string, object>> items)
		{
			// A new collection is built and swapped in, so the bound collection is never
			// modified off the UI thread.
			Items = new ObservableCollection<ObservableDictionary<string, object>>(items.Select(item => item.ToObservable()));

			deviceService.RunOnMainThread(() =>
			{
				try
				{
					SelectedItem = Items.FirstOrDefault();
				}
				catch
				{
				}
			});
		}

		/// <summary>
		/// Navigates back without parameters, so the previous page receives neither "addProduct"
		/// nor "replaceProduct".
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
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		public void ItemTapped(ObservableDictionary<string, object> item)
		{
			try
			{
				// Assigns only when the row differs, which avoids a needless property change when
				// the already selected row is tapped.
				if (item != SelectedItem)
				{
					SelectedItem = item;
				}

				if (CurrentSession.Instance.HardwareKeyboard)
				{
					deviceService.RunOnMainThread(() =>
					{
						SearchFocused = true;
					});
				}
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		private void RunSearch(ScannerData scannerData, bool scanned)
		{
			// IsSearching is cleared later by CheckSearchResults in its finally block, or by
			// Search's catch block if the search call itself throws.
			IsSearching = true;
			Task.Run(async () => await Search(scannerData, scanned));
		}

		public async Task Search(ScannerData scannerData, bool scanned)
		{
			try
			{
				var searchItems = await SearchProducts(scannerData, scanned);
				await CheckSearchResults(searchItems, scannerData, scanned);
			}
			catch (Exception ex)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
				deviceService.RunOnMainThread(() =>
				{
					IsSearching = false;
				});
				errorReportService.CaptureException(ex);
			}
		}

		public async Task<List<IDictionary<string, object>>> SearchProducts(ScannerData scannerData, bool scanned)
		{
			// The search method, from-beginning flag, units and limit all come from ApplyConfig.
			// The fixed filter passes "addWhenPicking" with the value "1" to the search service.
			var searchParameters = new SearchParameters()
			{
				SearchMethod = ProductSearchMethod,
				SearchText = scannerData.GTIN,
				Scanned = scanned,
				SearchFromBeginning = ProductSearchFromBeginning,
				Units = Units,
				Limit = ProductSearchLimit,
				Filter = new Dictionary<string, object>() { { "addWhenPicking", "1" } }
			};

			var searchResult = await productSearchService.SearchProducts(searchParameters);
			return searchResult.Items;
		}

		/// <summary>
		/// Zero hits show a not-found alert with the searched text. They put focus back on the
		/// search bar when a hardware keyboard is present or the search was typed, so a scan
		/// without a keyboard leaves focus as it was. One hit is selected and may trigger
		/// AddProduct or ReplaceProduct. More hits are only listed.
		/// </summary>
		public async Task CheckSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool scanned)
		{
			try
			{
				UpdateItems(searchItems);

				if (searchItems.Count == 0)
				{
					var message = Text("Cannot find product, searching for") + ": " + scannerData.GTIN;
					await dialogService.DisplayAlert(Text("Product not found"), message.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false");

					if (CurrentSession.Instance.HardwareKeyboard || !scanned)
					{
						deviceService.RunOnMainThread(() =>
						{
							SearchFocused = true;
						});
					}

					return;
				}
				else if (searchItems.Count == 1)
				{
					// Items[0] is used rather than searchItems[0] because Items holds the
					// converted observable rows that navigation parameters carry. For example,
					// with AddProducts true and ReplaceProducts false, this row is returned to the
					// previous page right away.
					SelectedItem = Items[0];

					if (AddProducts && !ReplaceProducts)
					{
						AddProduct();
						return;
					}
					else if (ReplaceProducts && !AddProducts)
					{
						await ReplaceProduct();
						return;
					}
				}
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
			finally
			{
				deviceService.RunOnMainThread(() =>
				{
					IsSearching = false;
				});
			}
		}

		/// <summary>
		/// Settings and texts are applied here, before the page appears. A "product" parameter sets
		/// IsBusy, which OnNavigatedTo clears after its Refresh. Without it, a
		/// "selectedComboBoxItem" parameter is passed to ComboBox_ItemSelected.
		/// </summary>
		public void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
				{
					Routine = CurrentSession.Instance.CurrentRoutine;
				}

				ApplyConfig();
				TranslateText();
				AddClientUIToPage(parameters);

				if (parameters.ContainsKey("product"))
				{
					IsBusy = true;
				}
				else if (parameters.ContainsKey("selectedComboBoxItem"))
				{
					ComboBox_ItemSelected(parameters);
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
				// Client UI is added only on New navigation, so coming back to this page does not
				// add it a second time. The source is "PickingAddProduct" for the pickinglist
				// routine, and otherwise the routine is used as a prefix, for example
				// "order_PickingAddProduct".
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					var source = Routine.EqualsIgnoreCase("pickinglist") ? "PickingAddProduct" : Routine + "_PickingAddProduct";
					AddClientUI?.Invoke(null, "SelectedItem", null, source, null);
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
		}

		public override void ApplyConfig()
		{
			// Defaults are restored first so that settings missing in this routine do not keep
			// values from an earlier routine. A blank setting keeps the default. Any other value
			// than "true" means false, so "yes" turns a flag off.
			SetDefaultConfig();

			var refreshButton = configService.GetSetting(Routine, "ShowAddProductRefreshButton");
			if (!string.IsNullOrWhiteSpace(refreshButton))
			{
				ShowRefreshButton = refreshButton == "true";
			}

			var units = configService.GetSetting(Routine, "Units");
			if (!string.IsNullOrWhiteSpace(units))
			{
				Units = units == "true";
			}

			var searchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning");
			if (!string.IsNullOrWhiteSpace(searchFromBeginning))
			{
				ProductSearchFromBeginning = searchFromBeginning == "true";
			}

			var addProducts = configService.GetSetting(Routine, "AddProducts");
			if (!string.IsNullOrWhiteSpace(addProducts))
			{
				// The add button and automatic adding are tied together. KeyDown's Enter uses
				// ShowAddProductButton to choose between adding and replacing.
				AddProducts = ShowAddProductButton = addProducts == "true";
			}

			var replaceProducts = configService.GetSetting(Routine, "ReplaceProducts");
			if (!string.IsNullOrWhiteSpace(replaceProducts))
			{
				ReplaceProducts = ShowReplaceProductButton = replaceProducts == "true";
			}

			var showProductno = configService.GetSetting(Routine, "ShowProductno");
			if (!string.IsNullOrWhiteSpace(showProductno))
			{
				// ShowProductno and ShowProductname stay visible only when ReplaceProducts is on.
				// For example, "true" with ReplaceProducts false hides the field, while a blank
				// setting leaves the default true.
				ShowProductno = showProductno == "true" && ReplaceProducts;
			}

			var showProductname = configService.GetSetting(Routine, "ShowProductname");
			if (!string.IsNullOrWhiteSpace(showProductname))
			{
				ShowProductname = showProductname == "true" && ReplaceProducts;
			}

			// With no display settings, both fields stay true from SetDefaultConfig. So by default
			// they are hidden and the combined ProductInfo is shown instead.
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

			var locationColumWidth = configService.GetSetting(Routine, "AddProductLocationColumnWidth");
			// Parsing uses the invariant culture and accepts only digits with a decimal point. So
			// "25.5" is applied, while "25,5", "-5" or a missing setting keep the current width.
			if (double.TryParse(locationColumWidth, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double d))
			{
				LocationColumnWidth = d.GetGridLength(false);
			}

			var productnoColumWidth = configService.GetSetting(Routine, "AddProductProductnoColumnWidth");
			if (double.TryParse(productnoColumWidth, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
			{
				ProductnoColumnWidth = d.GetGridLength(false);
			}

			var productnameColumnWidth = configService.GetSetting(Routine, "AddProductProductnameColumnWidth");
			if (double.TryParse(productnameColumnWidth, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
			{
				ProductnameColumnWidth = d.GetGridLength(false);
			}

			var stockQuantityColumnWidth = configService.GetSetting(Routine, "AddProductStockQuantityColumnWidth");
			if (double.TryParse(stockQuantityColumnWidth, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d))
			{
				StockQuantityColumnWidth = d.GetGridLength(false);
			}

			var searchLimit = configService.GetSetting(Routine, "ProductSearchLimit");
			// int.TryParse uses the current culture, and a non-numeric or missing value keeps 100.
			// Zero or negative numbers are taken as given.
			if (int.TryParse(searchLimit, out int i))
			{
				ProductSearchLimit = i;
			}

			// Assigned even when the setting is blank, so the value read here, whatever it is,
			// goes to the search service.
			ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
		}

		private void SetDefaultConfig()
		{
			ShowRefreshButton = true;
			Units = true;
			ProductSearchFromBeginning = false;
			AddProducts = true;
			ShowAddProductButton = true;
			ReplaceProducts = false;
			ShowReplaceProductButton = false;
			ShowProductno = true;
			ShowProductname = true;
			ShowProductInfo = false;
			LocationColumnWidth = (0.0).GetGridLength(false);
			ProductnoColumnWidth = (30.0).GetGridLength(false);
			ProductnameColumnWidth = (70.0).GetGridLength(false);
			StockQuantityColumnWidth = (0.0).GetGridLength(false);
			ProductSearchLimit = 100;
		}

		public override void TranslateText()
		{
			SearchBarPlaceholder = Text("Search...");
			LocationColumnHeader = Text("Loc");
			ProductnoColumnHeader = Text("Prodno");
			ProductnameColumnHeader = Text("Description");
			StockQuantityColumnHeader = Text("Qty");
			BackButtonText = Text("BACK");
			RefreshButtonText = Text("REFRESH");
			ReplaceProductButtonText = Text("REPLACE");
			AddProductButtonText = Text("ADD");
		}

		/// <summary>
		/// Because this is async void, errors are caught inside and shown as an alert. The Refresh
		/// here is awaited, so the first result list is loaded before IsBusy is cleared.
		/// IsNavigating and RunActivation are reached after the try/finally whether or not a
		/// product parameter was given.
		/// </summary>
		override public async void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);

			try
			{
				if (parameters != null && parameters.ContainsKey("product"))
				{
					var product = parameters.GetValue<ObservableDictionary<string, object>>("product");
					Product = product;
					Productno = Product.Get("productno");
					Productname = Product.Get("productname");
					ProductInfo = GetProductInfo(Productno, Productname);
					await Refresh();
				}

				if (CurrentSession.Instance.HardwareKeyboard)
				{
					deviceService.RunOnMainThread(() =>
					{
						SearchFocused = true;
					});
				}
			}
			catch (Exception ex)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
			finally
			{
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}

			IsNavigating = false;
			RunActivation(true);
		}

		/// <summary>
		/// Returns true when the key was handled and false to let it pass on. F9, Enter and Back
		/// are ignored if less than 300 ms have passed since LastKeyDown, which stops repeats.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				int index = 0;

				switch (keyCode)
				{
					case KeyCode.DpadUp:
						// IndexOf returns -1 when SelectedItem is not in Items. Up then does
						// nothing, while Down moves to Items[0] if the list has any rows. The
						// index is read here, and the row change is made on the main thread.
						index = Items.IndexOf(SelectedItem);
						if (index > 0)
						{
							deviceService.RunOnMainThread(() =>
							{
								ItemTapped(Items[index - 1]);
							});
						}
						return true;
					case KeyCode.DpadDown:
						index = Items.IndexOf(SelectedItem);
						if (Items.Count > (index + 1))
						{
							deviceService.RunOnMainThread(() =>
							{
								ItemTapped(Items[index + 1]);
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
						// Enter is handled here only when the search text is empty. Otherwise the
						// switch breaks and false is returned, so the key reaches the search bar.
						// With an empty search, the selected row is added when the add button is
						// shown and replaced otherwise.
						if (string.IsNullOrWhiteSpace(SearchText))
						{
							if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
							{
								if (SelectedItem != null)
								{
									if (ShowAddProductButton)
									{
										AddProduct();
									}
									else
									{
										Task.Run(async () => await ReplaceProduct());
									}
								}
								// LastKeyDown is updated even when nothing was selected, so a
								// quick second Enter is still ignored.
								LastKeyDown = DateTime.Now;
							}
							return true;
						}
						break;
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
				// KeyEventHandler, ScannerService and BarcodeCommandHandler each hold one handler.
				// The page activated last receives keys, scans and barcode back commands until
				// Deactivate clears them.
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
				KeyEventHandler.Instance.KeyDown = null;
				ScannerService.Instance.Scanned = null;
				BarcodeCommandHandler.Instance.GoBack = null;
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
		}

		public void OnScanned(ScannerData scannerData)
		{
			try
			{
				// Scanner errors and an empty GTIN are thrown so that they share the catch block's
				// alert and error report. A valid scan starts RunSearch on the main thread, marked
				// as scanned.
				if (!string.IsNullOrWhiteSpace(scannerData.Error))
				{
					throw new Exceptions.BxException(scannerData.Error);
				}

				if (string.IsNullOrWhiteSpace(scannerData.GTIN))
				{
					throw new Exceptions.BxException("No GTIN in input");
				}

				deviceService.RunOnMainThread(() =>
				{
					RunSearch(scannerData, true);
				});
			}
			catch (Exception ex)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
				errorReportService.CaptureException(ex);
			}
		}
	}
}
