/*
 * Runs the header page of a purchase order, where the user picks a supplier, contact, employee,
 * order type and status and edits references and delivery date, all kept in one Order dictionary.
 * Almost every edit writes the whole Order to a JSON file through UpdateOrderFile, which gives the
 * order a generated file name the first time it is saved. Pickers open list pages with a
 * returnParameterName; OnNavigatingTo receives the chosen index back and looks it up in the list
 * that was stored before navigating (SupplierSearchItems, Contacts, OrderTypes or OrderStatuses).
 * The page is opened with either "createOrder" or an existing "order". Continue passes the Order
 * on to PurchaseOrderPage, while GoBack deletes the file and leaves. Activate and Deactivate
 * attach and detach the key, scanner and barcode callbacks on shared singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using PelleRix.Exceptions;
using PelleRix.Controls;

namespace PelleRix.ViewModels
{
	/// <summary>
	/// View model for the order header; besides the bindable fields it owns the Order dictionary
	/// and the file that mirrors it.
	/// </summary>
	public class PurchaseOrderInfoPageViewModel : BxViewModel, INavigationAware
	{
		/// <summary>
		/// Service references kept from the constructor; several of them are also handed to the
		/// base class.
		/// </summary>
		INavigationService navigationService;
		ITimeService timeService;
		IDialogService dialogService;
		IConfigService configService;
		ISupplierSearchService supplierSearchService;
		IDeviceService deviceService;
		IApiCallManager apiCallManager;
		IBxRepository bxRepository;
		IFileService fileService;
		IBxOrderCounter bxOrderCounter;

		/// <summary>
		/// The working order. Keys are written in lowercase by this class, except for the cfg_ keys
		/// that DisplayEmployee copies with their original case. The whole dictionary, including
		/// its own "filename" entry, is serialized on each save.
		/// </summary>
		private ObservableDictionary<string, object> _order = new ObservableDictionary<string, object>();
		private double _headHeaderWidth;
		private string _searchText = "";
		private string _searchPlaceholder;
		private bool _showSearch = true;
		private bool _searchFocused = false;
		private string _supplierSearchMethod;
		private string _suppliernameHeader;
		private string _suppliername = "";
		private bool _showSuppliername = true;
		private string _suppliernoHeader;
		private string _supplierno = "";
		private bool _showSupplierno = true;
		private string _ordernoHeader;
		private string _orderno = "";
		bool _showInfoOrderno;
		private string _orderTypeHeader;
		private string _orderType = "";
		private bool _showOrderType;
		private string _orderStatusHeader;
		private string _orderStatus = "";
		private bool _showOrderStatus;
		private string _contactHeader;
		private string _contact = "";
		private bool _showContact = true;
		private string _contactSearchMethod;
		private string _yourRefHeader;
		private string _yourRef = "";
		private string _yourRefPlaceholder = "";
		private bool _showYourRef = true;
		private string _ourRefHeader;
		private string _ourRef = "";
		private string _ourRefPlaceholder = "";
		private bool _showOurRef = true;
		private string _employeeHeader;
		private string _employee = "";
		private bool _showEmployee = true;
		private string _delAddressHeader;
		private string _delAddress = "";
		private string _delAddressPlaceholder = "";
		private bool _showDelAddress;
		private string _delDateHeader;
		/// <summary>
		/// Starts at construction time. CreateOrder overwrites it with the time service's current
		/// time, and DisplayOrderInfo overwrites it from a loaded order.
		/// </summary>
		private DateTime _delDate = DateTime.Now;
		private bool _showDelDate = true;
		private string _datePickerFormat = "yyyy-MM-dd";

		private string _backButtonText;
		private string _continueButtonText;
		private string _sendButtonText;
		private bool _showBackButton = true;
		private bool _showContinueButton = true;
		private bool _showSendButton = false;

		/// <summary>
		/// Result of the last supplier search. OnNavigatingTo reads the index returned by
		/// ItemListPage from this list, so the list must stay unchanged until the user has chosen.
		/// </summary>
		public List<IDictionary<string, object>> SupplierSearchItems { get; set; }
		/// <summary>
		/// Contacts shown by the last SelectContact; the "selectedContact" index returned from
		/// ListViewPage refers to this list.
		/// </summary>
		public List<IDictionary<string, object>> Contacts { get; set; }

		/// <summary>
		/// Holds raw type and status names. The lists shown to the user pass through Text, but the
		/// chosen index maps back to the raw name, and that raw name is what goes into Order.
		/// </summary>
		public List<string> OrderTypes { get; set; }
		public List<string> OrderStatuses { get; set; }

		public ObservableDictionary<string, object> Order { get { return _order; } set { SetProperty(ref _order, value); } }
		public double HeadHeaderWidth { get { return _headHeaderWidth; } set { SetProperty(ref _headHeaderWidth, value); } }
		public string SearchText { get { return _searchText; } set { SetProperty(ref _searchText, value); } }
		public string SearchPlaceholder { get { return _searchPlaceholder; } set { SetProperty(ref _searchPlaceholder, value); } }
		public bool ShowSearch { get { return _showSearch; } set { SetProperty(ref _showSearch, value); } }
		public bool SearchFocused { get { return _searchFocused; } set { SetProperty(ref _searchFocused, value); } }
		public string SupplierSearchMethod { get { return _supplierSearchMethod; } set { SetProperty(ref _supplierSearchMethod, value); } }
		public string SuppliernameHeader { get { return _suppliernameHeader; } set { SetProperty(ref _suppliernameHeader, value); } }
		public string Suppliername { get { return _suppliername; } set { SetProperty(ref _suppliername, value); } }
		public bool ShowSuppliername { get { return _showSuppliername; } set { SetProperty(ref _showSuppliername, value); } }
		public string SuppliernoHeader { get { return _suppliernoHeader; } set { SetProperty(ref _suppliernoHeader, value); } }
		public string Supplierno { get { return _supplierno; } set { SetProperty(ref _supplierno, value); } }
		public bool ShowSupplierno { get { return _showSupplierno; } set { SetProperty(ref _showSupplierno, value); } }

		public string OrdernoHeader { get { return _ordernoHeader; } set { SetProperty(ref _ordernoHeader, value); } }
		public string Orderno { get { return _orderno; } set { SetProperty(ref _orderno, value); } }
		public bool ShowInfoOrderno { get { return _showInfoOrderno; } set { SetProperty(ref _showInfoOrderno, value); } }

		public string OrderTypeHeader { get { return _orderTypeHeader; } set { SetProperty(ref _orderTypeHeader, value); } }
		public string OrderType { get { return _orderType; } set { SetProperty(ref _orderType, value); } }
		public bool ShowOrderType { get { return _showOrderType; } set { SetProperty(ref _showOrderType, value); } }

		public string OrderStatusHeader { get { return _orderStatusHeader; } set { SetProperty(ref _orderStatusHeader, value); } }
		public string OrderStatus { get { return _orderStatus; } set { SetProperty(ref _orderStatus, value); } }
		public bool ShowOrderStatus { get { return _showOrderStatus; } set { SetProperty(ref _showOrderStatus, value); } }

		public string ContactHeader { get { return _contactHeader; } set { SetProperty(ref _contactHeader, value); } }
		public string Contact { get { return _contact; } set { SetProperty(ref _contact, value); } }
		public bool ShowContact { get { return _showContact; } set { SetProperty(ref _showContact, value); } }
		public string ContactSearchMethod { get { return _contactSearchMethod; } set { SetProperty(ref _contactSearchMethod, value); } }
		public string YourRefHeader { get { return _yourRefHeader; } set { SetProperty(ref _yourRefHeader, value); } }
		public string YourRef { get { return _yourRef; } set { SetProperty(ref _yourRef, value); } }
		public string YourRefPlaceholder { get { return _yourRefPlaceholder; } set { SetProperty(ref _yourRefPlaceholder, value); } }
		public bool ShowYourRef { get { return _showYourRef; } set { SetProperty(ref _showYourRef, value); } }
		public string OurRefHeader { get { return _ourRefHeader; } set { SetProperty(ref _ourRefHeader, value); } }
		public string OurRef { get { return _ourRef; } set { SetProperty(ref _ourRef, value); } }
		public string OurRefPlaceholder { get { return _ourRefPlaceholder; } set { SetProperty(ref _ourRefPlaceholder, value); } }
		public bool ShowOurRef { get { return _showOurRef; } set { SetProperty(ref _showOurRef, value); } }
		public string EmployeeHeader { get { return _employeeHeader; } set { SetProperty(ref _employeeHeader, value); } }
		public string Employee { get { return _employee; } set { SetProperty(ref _employee, value); } }
		public bool ShowEmployee { get { return _showEmployee; } set { SetProperty(ref _showEmployee, value); } }
		public string DelAddressHeader { get { return _delAddressHeader; } set { SetProperty(ref _delAddressHeader, value); } }
		public string DelAddress { get { return _delAddress; } set { SetProperty(ref _delAddress, value); } }
		public string DelAddressPlaceholder { get { return _delAddressPlaceholder; } set { SetProperty(ref _delAddressPlaceholder, value); } }
		public bool ShowDelAddress { get { return _showDelAddress; } set { SetProperty(ref _showDelAddress, value); } }
		public string DelDateHeader { get { return _delDateHeader; } set { SetProperty(ref _delDateHeader, value); } }
		public DateTime DelDate { get { return _delDate; } set { SetProperty(ref _delDate, value); } }
		public bool ShowDelDate { get { return _showDelDate; } set { SetProperty(ref _showDelDate, value); } }

		public string DatePickerFormat { get { return _datePickerFormat; } set { SetProperty(ref _datePickerFormat, value); } }

		public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
		public bool ShowBackButton { get { return _showBackButton; } set { SetProperty(ref _showBackButton, value); } }
		public string ContinueButtonText { get { return _continueButtonText; } set { SetProperty(ref _continueButtonText, value); } }
		public bool ShowContinueButton { get { return _showContinueButton; } set { SetProperty(ref _showContinueButton, value); } }
		public string SendButtonText { get { return _sendButtonText; } set { SetProperty(ref _sendButtonText, value); } }
		/// <summary>
		/// Setting this also sets ShowContinueButton to the opposite value, so the send and
		/// continue buttons are never both shown right after this setter runs. For example, an
		/// order opened with "checkout" shows SEND and hides CONTINUE.
		/// </summary>
		public bool ShowSendButton { get { return _showSendButton; } set { SetProperty(ref _showSendButton, value); ShowContinueButton = !value; } }

		public PurchaseOrderInfoPageViewModel(
			INavigationService navigationService,
			ITranslationService translationService,
			ITimeService timeService,
			IDialogService dialogService,
			IConfigService configService,
			ISupplierSearchService supplierSearchService,
			IDeviceService deviceService,
			IApiCallManager apiCallManager,
			IBxRepository bxRepository,
			IFileService fileService,
			IBxOrderCounter bxOrderCounter,
			IDataService dataService,
			IToastService toastService,
			IErrorReportService errorReportService)
			: base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.timeService = timeService;
			this.dialogService = dialogService;
			this.configService = configService;
			this.supplierSearchService = supplierSearchService;
			this.deviceService = deviceService;
			this.apiCallManager = apiCallManager;
			this.bxRepository = bxRepository;
			this.fileService = fileService;
			this.bxOrderCounter = bxOrderCounter;

			// These are defaults only; OnNavigatingTo may replace Routine with the session's
			// current routine before the configuration is applied.
			Routine = "purchaseorder";
			Screen = "purchaseorderinfo1";
		}

		/// <summary>
		/// Each getter builds a new command instance on every read; the commands hold no state of
		/// their own.
		/// </summary>
		public BxCommand SearchCommand {
			get
			{
				return new BxCommand(timeService, () =>
				{
					RunSearch(SearchText);
				});
			}
		}

		
		public BxCommand SelectOrderTypeCommand { get { return new BxCommand(timeService, SelectOrderType); } }
		public BxCommand SelectOrderStatusCommand { get { return new BxCommand(timeService, SelectOrderStatus); } }
		public BxCommand SelectContactCommand { get { return new BxCommand(timeService, async () => await RunSelectContact()); } }
		public BxCommand SelectEmployeeCommand { get { return new BxCommand(timeService, RunSelectEmployee); } }
		/// <summary>
		/// The unfocus handlers are plain DelegateCommands. Each one copies one edited field into
		/// Order and saves.
		/// </summary>
		public Prism.Commands.DelegateCommand YourRefUnfocusedCommand { get { return new Prism.Commands.DelegateCommand(YouRefUnfocused); } }

		public Prism.Commands.DelegateCommand OurRefUnfocusedCommand { get { return new Prism.Commands.DelegateCommand(OurRefUnfocused); } }

		public BxCommand GoBackCommand { get { return new BxCommand(timeService, RunGoBack); } }
		public BxCommand ContinueCommand { get { return new BxCommand(timeService, () => RunContinue()); } }

		public Prism.Commands.DelegateCommand DelDateUnfocusedCommand { get { return new Prism.Commands.DelegateCommand(DelDateUnfocused); } }
		public BxCommand SendCommand { get { return new BxCommand(timeService, Send); } }

		/// <summary>
		/// Runs the continue path with send set to true, so Continue adds the "SendOrder" parameter
		/// for PurchaseOrderPage.
		/// </summary>
		void Send()
		{
			try
			{
				RunContinue(true);
			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
			}
		}

		/// <summary>
		/// Copies the picked delivery date into the order and saves it, unless a navigation is in
		/// progress.
		/// </summary>
		void DelDateUnfocused()
		{
			try
			{
				// Skipped while IsNavigating is set. OnNavigatedTo clears that flag, so unfocus
				// events fired during a page change do not write the file.
				if (IsNavigating) return;
					
				Order["deldate"] = DelDate;
				UpdateOrderFile();
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Stores the "your reference" field in the order and saves it.
		/// </summary>
		void YouRefUnfocused()
		{
			try
			{
				Order["yourref"] = YourRef;
				UpdateOrderFile();
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Stores the "our reference" field in the order and saves it.
		/// </summary>
		void OurRefUnfocused()
		{
			try
			{
				Order["ourref"] = OurRef;
				UpdateOrderFile();
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Writes the whole Order as JSON to a file named by Order["filename"]. On the first save
		/// it creates that name from a new GUID, and the directory too if it is missing.
		/// </summary>
		public void UpdateOrderFile()
		{
			// The "purchaseorder" routine (in any letter case) uses "PurchaseOrders"; any other
			// routine appends an s, so "transfer" becomes "transfers". GoBack builds the same
			// path, so the two must stay in sync.
			string dirName = Routine.EqualsIgnoreCase("purchaseorder") ? "PurchaseOrders" : Routine + "s";
			string filename;
			
			// The name is generated only once and stored in the order itself. Later saves
			// therefore overwrite the same file, and GoBack can find it to delete it.
			if (Order.ContainsKey("filename"))
				filename = Order.Get("filename");
			else
				Order["filename"] = filename = string.Format("{0}.json", Guid.NewGuid());

			if (!fileService.DirectoryExists(dirName))
				fileService.CreateDirectory(dirName);

			string contents = JsonConvert.SerializeObject(Order);
			fileService.WriteFile(dirName + "/" + filename, contents);
		}

		/// <summary>
		/// Empties the supplier, contact and your-ref values in both Order and the bound
		/// properties, so that a newly chosen supplier does not inherit the previous supplier's
		/// contact. Other keys copied from an earlier supplier stay in Order unless the new
		/// supplier overwrites them.
		/// </summary>
		public void ClearSupplierDependentInfo()
		{
			SearchText = "";
			Order["supplierno"] = "";
			Order["suppliername"] = "";
			Order["contact"] = "";
			Order["contactname"] = "";
			Supplierno = "";
			Suppliername = "";
			Order["yourref"] = "";
			Contact = "";
			YourRef = "";
		}

		/// <summary>
		/// Sets the busy flag and starts the search. SupplierSearch clears the flag in its finally
		/// block.
		/// </summary>
		async void RunSearch(string searchText)
		{
			IsBusy = true;
			await SupplierSearch(searchText);
		}

		/// <summary>
		/// Searches suppliers with the configured method. No match shows an alert, one match is
		/// applied at once, and several matches open ItemListPage. When actOnSingleMatchOnly is
		/// true, only the single-match case does anything.
		/// </summary>
		public async Task SupplierSearch(string searchText, bool actOnSingleMatchOnly = false)
		{
			try
			{
				// The method name is compared without whitespace and in lowercase, so "Online
				// First" selects "onlinefirst". Any value matching no case uses the default
				// branch.
				switch (SupplierSearchMethod.RemoveWhitespace().ToLower())
				{
					case "onlinefirst":
						// The "-first" methods call Search a second time, with the boolean flipped
						// and an extra true argument, only when the first call returns an empty
						// list. The "-only" methods make a single call. Each call asks for at most
						// 100 items.
						SupplierSearchItems = await supplierSearchService.Search(searchText, true, 100);
						if (SupplierSearchItems.Count == 0)
							SupplierSearchItems = await supplierSearchService.Search(searchText, false, 100, true);
						break;
					case "offlinefirst":
						SupplierSearchItems = await supplierSearchService.Search(searchText, false, 100);
						if (SupplierSearchItems.Count == 0)
							SupplierSearchItems = await supplierSearchService.Search(searchText, true, 100, true);
						break;
					case "onlineonly":
						SupplierSearchItems = await supplierSearchService.Search(searchText, true, 100, true);
						break;
					case "offlineonly":
					default:
						SupplierSearchItems = await supplierSearchService.Search(searchText, false, 100, true);
						break;
				}

				if (SupplierSearchItems == null || SupplierSearchItems.Count == 0)
				{
					// The silent mode is used by CreateOrder for the default supplier, where
					// finding no supplier should not raise an alert.
					if (!actOnSingleMatchOnly)
					{
						deviceService.RunOnMainThread(() =>
						{
							dialogService.DisplayAlert(Text("Error"), Text("No supplier found for search: ") + searchText + ".", Text("OK"), configService.GetSetting("system", "sounds") != "false");
						});

						// Focuses the search box so the user can type a new search right away.
						SearchFocused = true;
					}
				}
				else if (SupplierSearchItems.Count == 1)
				{
					DisplaySupplier(SupplierSearchItems[0]);
				}
				else
				{
					if (!actOnSingleMatchOnly)
					{
						List<ListItem> listItems = SupplierSearchItems.ToListItemList("supplierno", "suppliername");
						// The return key "selectedSupplier" makes OnNavigatingTo call
						// DisplaySupplier with the item at the chosen index.
						NavigationParameters parameters = new NavigationParameters { { "items", listItems }, { "returnParameterName", "selectedSupplier" }, { "header1", Text("Supno") }, { "header2", Text("Name") } };
						deviceService.RunOnMainThread(() =>
						{
							navigationService.NavigateAsync("ItemListPage", parameters);
						});
					}
				}

			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
			}
			finally
			{
				// Always clears the busy flag on the main thread, whatever branch was taken or
				// exception was thrown.
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}
		}

		/// <summary>
		/// Applies a chosen supplier: first clears the data that depends on the supplier, then
		/// copies every supplier field into Order, and saves.
		/// </summary>
		public void DisplaySupplier(IDictionary<string, object> supplier)
		{
			ClearSupplierDependentInfo();

			foreach (KeyValuePair<string, object> item in supplier)
			{
				// Keys are lowercased before storing. For example, a supplier with
				// {"SupplierNo":"1001","Phone":null} sets Order["supplierno"] and Supplierno to
				// "1001" and removes any "phone" key from Order.
				string key = item.Key.ToLower();

				if (key.EqualsIgnoreCase("suppliername"))
					Order["suppliername"] = Suppliername = item.Value?.ToString();
				else if (key.EqualsIgnoreCase("supplierno"))
					Order["supplierno"] = Supplierno = item.Value?.ToString();
				else if (key.EqualsIgnoreCase("delAddress"))
					Order["deladdress"] = DelAddress = item.Value?.ToString();
				else if (item.Value == null)
				{
					// A null field removes the key instead of storing null, so a value from an
					// earlier supplier does not survive.
					if (Order.ContainsKey(key))
						Order.Remove(key);
				}
				else
					Order[key] = item.Value;
			}

			UpdateOrderFile();
		}

		/// <summary>
		/// Builds the order type choices from the comma-separated "OrderTypes" setting, or from the
		/// eOrderType enum names when the setting is blank, and opens ListViewPage.
		/// </summary>
		void SelectOrderType()
		{
			try
			{
				string orderTypes = configService.GetSetting(Routine, "OrderTypes", true);

				if (!string.IsNullOrWhiteSpace(orderTypes))
					OrderTypes = orderTypes.Split(',').Select(o => o.Trim()).ToList();
				else
					OrderTypes = Enum.GetNames(typeof(BusinessLogic.eOrderType)).ToList();

				
				List<ListItem> listItems = new List<ListItem>();

				foreach (string ordertype in OrderTypes)
					listItems.Add(new ListItem() { Name = Text(ordertype) }); 

				NavigationParameters parameters = new NavigationParameters { { "returnParameterName", "selectedOrderType" }, { "listName", Text("Type") }, { "items", listItems } };
				deviceService.RunOnMainThread(() =>
				{
					navigationService.NavigateAsync("ListViewPage", parameters);
				});
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}
		
		/// <summary>
		/// Same flow as SelectOrderType, using the "OrderStatuses" setting or the eOrderStatus enum
		/// names. The chosen index comes back as "selectedOrderStatus".
		/// </summary>
		void SelectOrderStatus()
		{
			try
			{
				string orderStatuses = configService.GetSetting(Routine, "OrderStatuses", true);

				if (!string.IsNullOrWhiteSpace(orderStatuses))
					OrderStatuses = orderStatuses.Split(',').Select(o => o.Trim()).ToList();
				else
					OrderStatuses = Enum.GetNames(typeof(BusinessLogic.eOrderStatus)).ToList();


				List<ListItem> listItems = new List<ListItem>();

				foreach (string orderStatus in OrderStatuses)
					listItems.Add(new ListItem() { Name = Text(orderStatus) });

				NavigationParameters parameters = new NavigationParameters { { "returnParameterName", "selectedOrderStatus" }, { "listName", "Status" }, { "items", listItems } };
				deviceService.RunOnMainThread(() =>
				{
					navigationService.NavigateAsync("ListViewPage", parameters);
				});
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}


		/// <summary>
		/// Sets the busy flag before loading contacts; SelectContact clears it in every path.
		/// </summary>
		async Task RunSelectContact()
		{
			IsBusy = true;

			await SelectContact();
		}

		/// <summary>
		/// Loads the contacts of the supplier in Order["supplierno"] with the configured
		/// ContactSearchMethod, then shows them in ListViewPage or alerts when there are none.
		/// </summary>
		public async Task SelectContact()
		{
			try
			{
				// A contact needs a supplier. Without a non-blank supplierno, the user is told to
				// select one first; the return still runs the finally block.
				if (!Order.ContainsKey("supplierno") || string.IsNullOrWhiteSpace(Order.Get("supplierno")))
				{
					deviceService.RunOnMainThread(() =>
					{
						IsBusy = false;
					});

					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text("Select supplier first"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					});

					return;
				}

				// Parsed like SupplierSearchMethod. The online source is apiCallManager.GetItems
				// on "contacts" and the offline source is bxRepository.GetSearchItems on
				// "Contact", both filtered by supplierno and capped at 100 items.
				string method = ContactSearchMethod.RemoveWhitespace().ToLower();

				switch (method)
				{
					case "onlinefirst":
						Contacts = await apiCallManager.GetItems("contacts", "1.0", 100, "supplierno", Order.Get("supplierno"), true, false);
						if (Contacts.Count == 0)
							Contacts = bxRepository.GetSearchItems("Contact", "supplierno", Order.Get("supplierno"), true, true, 100, true);
						break;
					case "offlinefirst":
						Contacts = bxRepository.GetSearchItems("Contact", "supplierno", Order.Get("supplierno"), true, true, 100);
						if (Contacts.Count == 0)
							Contacts = await apiCallManager.GetItems("contacts", "1.0", 100, "supplierno", Order.Get("supplierno"), true, true);
						break;
					case "onlineonly":
						Contacts = await apiCallManager.GetItems("contacts", "1.0", 100, "supplierno", Order.Get("supplierno"), true, true);
						break;
					case "offlineonly":
					default:
						Contacts = bxRepository.GetSearchItems("Contact", "supplierno", Order.Get("supplierno"), true, true, 100, true);
						break;
				}

				if (Contacts == null || Contacts.Count == 0)
				{
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text("Cannot find contacts for supplier") + ": " + Order.Get("suppliername") + ".", Text("OK"), configService.GetSetting("system", "sounds") != "false");
					});
				}
				else
				{
					// The list shows the contact code and name; the chosen index returns as
					// "selectedContact".
					List<ListItem> listItems = Contacts.ToListItemList("contact", "contactname");
					NavigationParameters parameters = new NavigationParameters { { "items", listItems }, { "returnParameterName", "selectedContact" }, { "listName", Text("Contact") } };
					deviceService.RunOnMainThread(() =>
					{
						navigationService.NavigateAsync("ListViewPage", parameters);
					});
				}
			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
		/// Stores the chosen contact's code and name in Order, shows the name, and saves.
		/// </summary>
		public void DisplayContact(IDictionary<string, object> contact)
		{
			string contactname = contact.Get("contactname");

			Order["contact"] = contact.Get("contact");
			Order["contactname"] = contactname;
			Contact = contactname;

			UpdateOrderFile();
		}

		/// <summary>
		/// Runs SelectEmployee on a pool thread so that its blocking delay does not hold the
		/// caller.
		/// </summary>
		void RunSelectEmployee()
		{
			IsBusy = true;

			Task.Run(() =>
			{
				SelectEmployee();
			});
		}

		/// <summary>
		/// Waits 100 ms while blocking the thread, then opens UserSettingsPage on the main thread.
		/// The chosen employee comes back under "selectedPurchaser" as a dictionary, not as an
		/// index.
		/// </summary>
		public void SelectEmployee()
		{
			try
			{
				Task.Delay(100).Wait();

				NavigationParameters parameters = new NavigationParameters { { "returnParameterName", "selectedPurchaser" } }; 
				deviceService.RunOnMainThread(() =>
				{
					navigationService.NavigateAsync("UserSettingsPage", parameters);
				});
			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
		/// Stores the employee code and name, copies the employee's settings keys into Order, and
		/// saves.
		/// </summary>
		public void DisplayEmployee(IDictionary<string, object> employee)
		{
			
			Order["employee"] = employee.Get("employee");
			Order["employeename"] = Employee = employee.Get("employeename");

			// Null values are skipped rather than removed. A key with exactly one underscore that
			// starts with "cfg_" is copied as is, so "cfg_Warehouse" stays "cfg_Warehouse". A key
			// with two underscores that starts with "cfg_purchaseorder_" loses that middle
			// segment, so "cfg_purchaseorder_warehouse" becomes "cfg_warehouse".
			foreach (KeyValuePair<string, object> item in employee)
			{
				if (item.Value != null)
				{
					int underscoreCount = item.Key.Count(x => x == '_');
					string key = item.Key.ToLower();

					if (underscoreCount == 1 && key.StartsWith("cfg_"))
					{
						Order[item.Key] = item.Value;
					}
					else if (underscoreCount == 2 && key.StartsWith("cfg_purchaseorder_"))
					{
						// The match uses the lowercased key, but Replace works on the original
						// key, so only a lowercase "purchaseorder_" segment is removed.
						Order[item.Key.Replace("purchaseorder_", "")] = item.Value;
					}
				}
			}

			UpdateOrderFile();
		}

		public void RunGoBack()
		{
			// BACK, the Back key and a #BXGoBack scan leave the page only while BACK is shown.
			if (!ShowBackButton)
				return;

			// Leaving is done on a pool thread; navigation itself is sent back to the main thread
			// inside GoBack.
			IsBusy = true;

			Task.Run(() =>
			{
				GoBack();
			});
		}

		/// <summary>
		/// Deletes the order's JSON file if one was saved, which discards the draft, then goes back
		/// one page.
		/// </summary>
		public void GoBack()
		{
			try
			{
				if (Order.ContainsKey("filename"))
				{
					string filename = Order.Get("filename");
					// Must build the same directory as UpdateOrderFile, or the file would stay
					// behind.
					string dirName = Routine.EqualsIgnoreCase("purchaseorder") ? "PurchaseOrders" : Routine + "s";
					string path = dirName + "/" + filename;

					if (fileService.FileExists(path))
						fileService.DeleteFile(path);
				}

				deviceService.RunOnMainThread(() =>
				{
					navigationService.GoBackAsync();
				});
			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
			}
		}

		/// <summary>
		/// Sets the busy flag and runs Continue on a pool thread. Continue clears the flag in its
		/// finally block.
		/// </summary>
		async void RunContinue(bool send = false)
		{
			IsBusy = true;

			await Task.Run(() =>
			{
				Continue(send);
			});
		}

		/// <summary>
		/// Fills in missing defaults, saves, and opens PurchaseOrderPage with this Order. When send
		/// is true it adds a "SendOrder" flag, whose value is empty; only the key's presence
		/// matters.
		/// </summary>
		public void Continue(bool send = false)
		{
			try
			{
				// The employee is filled in only when none is set and the "employees" setting is
				// "true".
				if (string.IsNullOrWhiteSpace(Order.Get("employee")) && configService.GetSetting("employees", "enabled") == "true")
					Order.SetEmployeeOnOrder(Routine);

				// Makes sure the order always carries a delivery date, even if the date field
				// never lost focus.
				if (!Order.ContainsKey("deldate"))
					Order["deldate"] = DelDate;

				UpdateOrderFile();

				NavigationParameters parameters = new NavigationParameters();
				parameters.Add("order", Order);

				if (send)
					parameters.Add("SendOrder", "");

				deviceService.RunOnMainThread(() =>
				{
					// This absolute URI, in Prism's form, replaces the navigation stack instead of
					// pushing onto it.
					navigationService.NavigateAsync("PelleRix:///PurchaseOrderPage", parameters);
				});
			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
		/// Handles both the first entry to the page and the returns from picker pages. Only the
		/// first matching key is acted on. An index outside its stored list throws and ends in an
		/// alert.
		/// </summary>
		public async void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				if (parameters.ContainsKey("selectedSupplier"))
				{
					int index = parameters.GetValue<int>("selectedSupplier");
					IDictionary < string, object > supplier = SupplierSearchItems[index];
					DisplaySupplier(supplier);
				}
				else if (parameters.ContainsKey("selectedContact"))
				{
					int index = parameters.GetValue<int>("selectedContact");
					IDictionary<string, object> contact = Contacts[index];
					DisplayContact(contact);
				}
				else if (parameters.ContainsKey("selectedPurchaser"))
				{
					ObservableDictionary<string, object> employee = parameters.GetValue<ObservableDictionary<string, object>>("selectedPurchaser");
					DisplayEmployee(employee);
				}
				else if (parameters.ContainsKey("selectedOrderType"))
				{
					int index = parameters.GetValue<int>("selectedOrderType");
					string orderType = OrderTypes[index];
					OrderType = Text(orderType);
					Order["ordertype"] = orderType;
					UpdateOrderFile();
				}
				else if (parameters.ContainsKey("selectedOrderStatus"))
				{
					int index = parameters.GetValue<int>("selectedOrderStatus");
					string orderStatus = OrderStatuses[index];
					OrderStatus = Text(orderStatus);
					Order["orderstatus"] = orderStatus;
					UpdateOrderFile();
				}
				else if (parameters.ContainsKey("selectedComboBoxItem"))
				{
					ComboBox_ItemSelected(parameters);
				}
				else if (parameters.ContainsKey("createOrder") || parameters.ContainsKey("order"))
				{
					// An order opened for another routine switches Routine before the
					// configuration is read, so settings and file paths use that routine.
					if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
						Routine = CurrentSession.Instance.CurrentRoutine;
					
					// Configuration must come before CreateOrder, because CreateOrder reads the
					// search method and defaults that ApplyConfig sets.
					ApplyConfig();
					TranslateText();

					if (parameters.ContainsKey("createOrder"))
						await CreateOrder();
					else
					{
						// An existing order must be an ObservableDictionary. Opening one hides
						// ABORT, which would otherwise delete its file, and shows SEND only when
						// "checkout" is present.
						Order = (ObservableDictionary<string, object>)parameters["order"];
						DisplayOrderInfo(Order);
						ShowBackButton = false;
						ShowSendButton = parameters.ContainsKey("checkout");
					}

					AddClientUIToPage(parameters);
				}
			}
			catch (Exception e)
			{ 
				await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Adds the extra client-defined fields to the header, only on a new navigation. Returning
		/// from a picker page therefore does not add them twice. Any error here is ignored.
		/// </summary>
		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					// "purchaseOrder" is compared ignoring case. Another routine such as
					// "transfer" asks for "transfer_PurchaseOrderInfo".
					string screen = Routine.EqualsIgnoreCase("purchaseOrder") ? "PurchaseOrderInfo" : Routine + "_PurchaseOrderInfo";
					AddClientUI?.Invoke("Order", null, null, screen, HeadHeaderWidth);
					// Edits in the added fields then call ClientUIValuesChanged, which saves the
					// order.
					HeadValuesChanged = ClientUIValuesChanged;
				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// Saves the order after values in the client-defined fields change; errors are shown as an
		/// alert.
		/// </summary>
		public void ClientUIValuesChanged()
		{
			try
			{
				UpdateOrderFile();
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}

		}

		/// <summary>
		/// Starts a new order with a fresh id, the current date, orderno "0" and new set to true.
		/// It then fills in the employee, delivery date, type and status, saves, and finally tries
		/// the configured default supplier.
		/// </summary>
		public async Task CreateOrder()
		{
			 
			// The new dictionary has no "filename", so the next UpdateOrderFile creates a new file
			// rather than overwriting an older order's file.
			Order = new ObservableDictionary<string, object> { { "id", Guid.NewGuid().ToString() }, { "date", timeService.GetCurrentTime() }, { "orderno", "0" }, { "new", true } };

			if (configService.GetSetting("employees", "enabled") == "true")
			{
				Employee = CurrentSession.Instance.LoginSettings.Employeename;
				Order.SetEmployeeOnOrder(Routine);
			}

			Order["deldate"] = DelDate = timeService.GetCurrentTime();

			string orderType = GetOrderType();
			Order["ordertype"] = orderType;
			// The raw type name is stored in Order; only the displayed value passes through Text.
			OrderType = Text(orderType);

			string orderStatus = GetOrderStatus();
			Order["orderstatus"] = orderStatus;
			OrderStatus = Text(orderStatus);

			// Only when BxOrderno is "true" does the counter replace the placeholder "0".
			if (configService.GetSetting(Routine, "BxOrderno") == "true")
				Order["orderno"] = bxOrderCounter.GetOrderno();

			// Saved before the default supplier search, so the file exists even when that search
			// finds nothing.
			UpdateOrderFile();

			string defaultSupplier = configService.GetSetting(Routine, "DefaultSupplier");
			if (!string.IsNullOrWhiteSpace(defaultSupplier))
			{
				IsBusy = true;

				// Silent mode: the default supplier is applied only when the search returns
				// exactly one match. The busy flag set just above is cleared by SupplierSearch.
				await SupplierSearch(defaultSupplier, true);
			}

		}

		/// <summary>
		/// Returns the routine's DefaultOrderType setting, or "normal" when it is blank.
		/// </summary>
		public string GetOrderType()
		{
			string defaultOrderType =configService.GetSetting(Routine, "DefaultOrderType", true);
			if (string.IsNullOrWhiteSpace(defaultOrderType))
				return "normal";
			else
				return defaultOrderType;

		}
		/// <summary>
		/// Returns the routine's DefaultOrderStatus setting, or "new" when it is blank.
		/// </summary>
		public string GetOrderStatus()
		{
			string defaultOrderStatus =configService.GetSetting(Routine, "DefaultOrderStatus", true);
			if (string.IsNullOrWhiteSpace(defaultOrderStatus))
				return "new";
			else
				return defaultOrderStatus;
		}
		/// <summary>
		/// Copies the stored order values into the bound properties. Type and status are stored raw
		/// and pass through Text for display.
		/// </summary>
		public void DisplayOrderInfo(ObservableDictionary<string, object> order)
		{
			
			Suppliername = order.Get("suppliername");
			Supplierno = order.Get("supplierno");
			Orderno = order.Get("orderno");
			OrderType = Text(order.Get("ordertype"));
			OrderStatus = Text(order.Get("orderstatus"));
			Contact = order.Get("contactname");
			YourRef = order.Get("yourref");
			OurRef = order.Get("ourref");
			Employee = order.Get("employeename");
			DelAddress = order.Get("deladdress");
			DelDate = order.Get<DateTime>("deldate");

		}

		/// <summary>
		/// Sets every header and button label. Headers end with ":" and placeholders do not.
		/// </summary>
		public override void TranslateText()
		{
			SearchPlaceholder = Text("Search...");
			SuppliernameHeader = Text("Supplier") + ":";
			SuppliernoHeader = Text("Supno") + ":";
			OrdernoHeader = Text("Orderno") + ":";
			OrderTypeHeader = Text("Type") + ":";
			OrderStatusHeader = Text("Status") + ":";
			ContactHeader = Text("Contact") + ":";
			YourRefHeader = Text("Your Ref") + ":";
			YourRefPlaceholder = Text("Your Ref");
			OurRefHeader = Text("Our Ref") + ":";
			OurRefPlaceholder = Text("Our Ref");
			EmployeeHeader = Text("Employee") + ":";
			DelAddressHeader = Text("Del Addr") + ":";
			DelAddressPlaceholder = Text("Del Addr");
			DelDateHeader = Text("Del Date") + ":";
			BackButtonText = Text("ABORT");
			ContinueButtonText = Text("CONTINUE");
			SendButtonText = Text("SEND");
		}

		/// <summary>
		/// Resets every visibility flag to its default, then lets each non-blank routine setting
		/// override it.
		/// </summary>
		public override void ApplyConfig()
		{
			// Resetting first stops flags set for an earlier routine from carrying over when
			// Routine changes.
			SetDefaultConfig();

			string showSearch = configService.GetSetting(Routine, "ShowSearch");
			if (!string.IsNullOrWhiteSpace(showSearch))
				ShowSearch = showSearch == "true";

			string showSuppliername = configService.GetSetting(Routine, "ShowSuppliername");
			if (!string.IsNullOrWhiteSpace(showSuppliername))
				ShowSuppliername = showSuppliername == "true";

			string showSupplierno = configService.GetSetting(Routine, "ShowSupplierno");
			if (!string.IsNullOrWhiteSpace(showSupplierno))
				ShowSupplierno = showSupplierno == "true";

			string showInfoOrderno = configService.GetSetting(Routine, "ShowInfoOrderno");
			if (!string.IsNullOrWhiteSpace(showInfoOrderno))
				ShowInfoOrderno = showInfoOrderno == "true";

			string showOrderType = configService.GetSetting(Routine, "ShowOrderType");
			if (!string.IsNullOrWhiteSpace(showOrderType))
				ShowOrderType = showOrderType == "true";

			string showOrderStatus = configService.GetSetting(Routine, "ShowOrderStatus");
			if (!string.IsNullOrWhiteSpace(showOrderStatus))
				ShowOrderStatus = showOrderStatus == "true";

			string showContact = configService.GetSetting(Routine, "ShowContact");
			if (!string.IsNullOrWhiteSpace(showContact))
				ShowContact = showContact == "true";

			string showYourRef = configService.GetSetting(Routine, "ShowYourRef");
			if (!string.IsNullOrWhiteSpace(showYourRef))
				ShowYourRef = showYourRef == "true";

			string showOurRef = configService.GetSetting(Routine, "ShowOurRef");
			if (!string.IsNullOrWhiteSpace(showOurRef))
				ShowOurRef = showOurRef == "true";

			string showEmployee = configService.GetSetting(Routine, "ShowEmployee");
			if (!string.IsNullOrWhiteSpace(showEmployee))
				ShowEmployee = showEmployee == "true";

			string showDelAddress = configService.GetSetting(Routine, "ShowDelAddress");
			if (!string.IsNullOrWhiteSpace(showDelAddress))
				ShowDelAddress = showDelAddress == "true";

			string showDelDate = configService.GetSetting(Routine, "ShowDelDate");
			if (!string.IsNullOrWhiteSpace(showDelDate))
				ShowDelDate = showDelDate == "true";

			string showContinueButton = configService.GetSetting(Routine, "ShowContinueButton");
			if (!string.IsNullOrWhiteSpace(showContinueButton))
				ShowContinueButton = showContinueButton == "true";

			string datePickerFormat = configService.GetSetting("system", "DatePickerFormat", true);
			if (!string.IsNullOrWhiteSpace(datePickerFormat))
				DatePickerFormat = datePickerFormat;

			// The width is parsed with the invariant culture and decimal point only. "80.5" is
			// accepted, while "-5" or "1,000" fail to parse and leave the default of 80.
			if (double.TryParse(configService.GetSetting(Routine, "HeadHeaderWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double headHeaderWidth))
				HeadHeaderWidth = headHeaderWidth;

			// Read as is; SupplierSearch and SelectContact normalise these values when they use
			// them.
			SupplierSearchMethod = configService.GetSetting(Routine, "SupplierSearchMethod");
			ContactSearchMethod = configService.GetSetting(Routine, "ContactSearchMethod");

		}

		/// <summary>
		/// Default layout. ShowBackButton and ShowSendButton are not touched here; OnNavigatingTo
		/// sets them for opened orders.
		/// </summary>
		public void SetDefaultConfig()
		{
			ShowSearch = true;
			ShowSuppliername = true;
			ShowSupplierno = true;
			ShowInfoOrderno = false;
			ShowOrderType = false;
			ShowOrderStatus = false;
			ShowContact = true;
			ShowYourRef = true;
			ShowOurRef = true;
			ShowEmployee = true;
			ShowDelAddress = false;
			ShowDelDate = true;
			ShowContinueButton = true;
			HeadHeaderWidth = 80;
			DatePickerFormat = "yyyy-MM-dd";
		}

		/// <summary>
		/// Clears IsNavigating, which lets DelDateUnfocused write again. With a hardware keyboard
		/// it focuses the search box.
		/// </summary>
		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			if (CurrentSession.Instance.HardwareKeyboard)
				SearchFocused = true;

			IsNavigating = false;
			RunActivation(true);
		}
		
		/// <summary>
		/// Handles a scan. Extra fields are merged into the order and shown, and a GTIN, if
		/// present, is used as a supplier search.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
			try
			{
				// A scanner error is thrown here so that it ends in the same alert as any other
				// failure.
				if (!string.IsNullOrWhiteSpace(scannerData.Error))
				{
					throw new BxException(scannerData.Error);
				}

				if (scannerData.Extra != null && scannerData.Extra.Any())
				{
					// Each extra value overwrites the Order key of the same name. For example,
					// Extra {"yourref":"A1"} with no GTIN saves the order, shows YourRef as "A1"
					// and runs no search.
					foreach (KeyValuePair<string, object> item in scannerData.Extra)
						Order[item.Key] = item.Value;

					UpdateOrderFile();
					DisplayOrderInfo(Order);

					if (string.IsNullOrWhiteSpace(scannerData.GTIN))
						return;
				}
				else if (string.IsNullOrWhiteSpace(scannerData.GTIN))
				{
					// Without extra data or a GTIN there is nothing to apply, so the scan is
					// reported as an error.
					throw new BxException("No GTIN in input");
				}

				RunSearch(scannerData.GTIN);
			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
			}
		}

		/// <summary>
		/// Handles hardware keys. F1, F9 and Back return true, marking them as handled, even when
		/// they fall inside the 300 ms window; other keys, and any exception, return false.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				switch (keyCode)
				{
					case KeyCode.F1:
						// LastKeyDown is shared by all three keys. Any press within 300 ms of the
						// last accepted one, whatever the key, is ignored.
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							// F1 follows whichever of CONTINUE or SEND is shown; when neither is
							// shown, nothing happens.
							if (ShowContinueButton)
								RunContinue();
							else if (ShowSendButton)
								Send();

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
							// RunGoBack returns at once when ABORT is hidden, as it is for an
							// opened existing order.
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

		/// <summary>
		/// Points the shared key, scanner and barcode callbacks at this view model. Each assignment
		/// replaces any earlier handler; errors are ignored.
		/// </summary>
		public override void Activate()
		{
			try
			{
				KeyEventHandler.Instance.KeyDown = KeyDown;
				ScannerService.Instance.Scanned = OnScanned;
				BarcodeCommandHandler.Instance.GoBack = RunGoBack;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Clears the shared callbacks so that keys and scans no longer reach this view model once
		/// it is inactive.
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
			}
		}
	}
}
