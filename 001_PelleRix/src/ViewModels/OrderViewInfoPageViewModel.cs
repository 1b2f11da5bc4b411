/*
 * Shows the header fields of one sales order and the fields of one selected order line, and lets
 * the user go back or open a label printing page for that line or for every line. Each shown field
 * has three properties: a header label set by TranslateText, a value set by DisplayOrderInfo or
 * DisplayLineInfo, and a Show flag set by SetStandardConfig and then ApplyConfig. On the way in,
 * OnNavigatingTo settles the routine, applies config, translates labels and adds client UI, then
 * copies the "order", "lines" and "index" parameters into the bound properties. Every config
 * lookup is keyed by Routine, so Routine must be final before ApplyConfig runs. Activate points
 * the shared key, scanner and barcode callbacks at this instance, and Deactivate sets them back to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Prism.Navigation;
using static PelleRix.Extensions;

namespace PelleRix.ViewModels
{
	/// <summary>
	/// Routine and Screen are given their starting values in the constructor. Per-routine settings,
	/// the client UI view name and the print settings all depend on Routine, which OnNavigatingTo
	/// may replace.
	/// </summary>
	public class OrderViewInfoPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
	{
		/// <summary>
		/// These services are also passed to the base constructor. Local copies are kept because
		/// the print, navigation and error paths below call them directly.
		/// </summary>
		private readonly INavigationService navigationService;
		private readonly ITimeService timeService;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService;
		private readonly IDialogService dialogService;
		private readonly IErrorReportService errorReportService;
		/// <summary>
		/// Stays null until OnNavigatingTo gets an "index" that falls inside Lines. PrintLine
		/// checks for this null and shows an alert instead of navigating.
		/// </summary>
		private ObservableDictionary<string, object> _line;

		/// <summary>
		/// Starts as an empty collection, not null. If no "lines" parameter arrives, PrintAll still
		/// builds an empty "products" list instead of failing on null.
		/// </summary>
		private ObservableCollection<ObservableDictionary<string, object>> _lines = new ObservableCollection<ObservableDictionary<string, object>>();

		/// <summary>
		/// Replaced as a whole when an "order" parameter arrives. The individual header properties
		/// are then filled from it by DisplayOrderInfo.
		/// </summary>
		private ObservableDictionary<string, object> _order = new ObservableDictionary<string, object>();
		/// <summary>
		/// Holds the same dictionary object as Lines[index], not a copy. PrintLine passes this
		/// object as the "product" parameter.
		/// </summary>
		public ObservableDictionary<string, object> Line
		{
			get { return _line; }
			set { SetProperty(ref _line, value); }
		}

		public ObservableCollection<ObservableDictionary<string, object>> Lines
		{
			get { return _lines; }
			set { SetProperty(ref _lines, value); }
		}

		public ObservableDictionary<string, object> Order
		{
			get { return _order; }
			set { SetProperty(ref _order, value); }
		}

		//config
		private double _viewInfoHeaderWidth;
		/// <summary>
		/// Starts at 0 in the field, but SetStandardConfig sets it to 90 and ApplyConfig may
		/// override it. It is read when AddClientUIToPage calls AddClientUI, which happens after
		/// ApplyConfig.
		/// </summary>
		public double ViewInfoHeaderWidth
		{
			get { return _viewInfoHeaderWidth; }
			set { SetProperty(ref _viewInfoHeaderWidth, value); }
		}

		//Orderno
		private string _ordernoHeader;
		public string OrdernoHeader
		{
			get { return _ordernoHeader; }
			set { SetProperty(ref _ordernoHeader, value); }
		}

		/// <summary>
		/// The order header values start as empty strings. The line values from Productno onward
		/// start as null until DisplayLineInfo runs.
		/// </summary>
		private string _orderno = "";
		public string Orderno
		{
			get { return _orderno; }
			set { SetProperty(ref _orderno, value); }
		}

		private bool _showOrderno = true;
		public bool ShowOrderno
		{
			get { return _showOrderno; }
			set { SetProperty(ref _showOrderno, value); }
		}

		//Customername
		private string _customernameHeader;
		public string CustomernameHeader
		{
			get { return _customernameHeader; }
			set { SetProperty(ref _customernameHeader, value); }
		}

		private string _customername = "";
		public string Customername
		{
			get { return _customername; }
			set { SetProperty(ref _customername, value); }
		}

		private bool _showCustomername = true;
		public bool ShowCustomername
		{
			get { return _showCustomername; }
			set { SetProperty(ref _showCustomername, value); }
		}

		//Customerno
		private string _customernoHeader;
		public string CustomernoHeader
		{
			get { return _customernoHeader; }
			set { SetProperty(ref _customernoHeader, value); }
		}

		private string _customerno = "";
		public string Customerno
		{
			get { return _customerno; }
			set { SetProperty(ref _customerno, value); }
		}

		private bool _showCustomerno = true;
		public bool ShowCustomerno
		{
			get { return _showCustomerno; }
			set { SetProperty(ref _showCustomerno, value); }
		}

		//DelAddress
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

		/// <summary>
		/// The field initializers only count before the first ApplyConfig. SetStandardConfig then
		/// resets every Show flag, and the defaults written there agree with these initializers
		/// except for ShowContact.
		/// </summary>
		private bool _showDelAddress = false;
		public bool ShowDelAddress
		{
			get { return _showDelAddress; }
			set { SetProperty(ref _showDelAddress, value); }
		}

		//OrderType
		private string _orderTypeHeader;
		public string OrderTypeHeader
		{
			get { return _orderTypeHeader; }
			set { SetProperty(ref _orderTypeHeader, value); }
		}

		private string _orderType = "";
		public string OrderType
		{
			get { return _orderType; }
			set { SetProperty(ref _orderType, value); }
		}

		private bool _showOrderType = false;
		public bool ShowOrderType
		{
			get { return _showOrderType; }
			set { SetProperty(ref _showOrderType, value); }
		}

		//OrderStatus
		private string _orderStatusHeader;
		public string OrderStatusHeader
		{
			get { return _orderStatusHeader; }
			set { SetProperty(ref _orderStatusHeader, value); }
		}

		private string _orderStatus = "";
		public string OrderStatus
		{
			get { return _orderStatus; }
			set { SetProperty(ref _orderStatus, value); }
		}

		private bool _showOrderStatus = false;
		public bool ShowOrderStatus
		{
			get { return _showOrderStatus; }
			set { SetProperty(ref _showOrderStatus, value); }
		}

		//Contact
		private string _contactHeader;
		public string ContactHeader
		{
			get { return _contactHeader; }
			set { SetProperty(ref _contactHeader, value); }
		}

		private string _contact = "";
		public string Contact
		{
			get { return _contact; }
			set { SetProperty(ref _contact, value); }
		}

		/// <summary>
		/// Starts false here, but SetStandardConfig sets it to true. So the contact row is shown by
		/// default once the page has been configured.
		/// </summary>
		private bool _showContact;
		public bool ShowContact
		{
			get { return _showContact; }
			set { SetProperty(ref _showContact, value); }
		}

		//YourRef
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

		//CustPo
		private string _custPoHeader;
		public string CustPoHeader
		{
			get { return _custPoHeader; }
			set { SetProperty(ref _custPoHeader, value); }
		}

		private string _custPo = "";
		public string CustPo
		{
			get { return _custPo; }
			set { SetProperty(ref _custPo, value); }
		}

		private bool _showCustPo = true;
		public bool ShowCustPo
		{
			get { return _showCustPo; }
			set { SetProperty(ref _showCustPo, value); }
		}

		//OurRef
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

		//Project
		private string _projectHeader;
		public string ProjectHeader
		{
			get { return _projectHeader; }
			set { SetProperty(ref _projectHeader, value); }
		}

		private string _project = "";
		public string Project
		{
			get { return _project; }
			set { SetProperty(ref _project, value); }
		}

		private bool _showProject = false;
		public bool ShowProject
		{
			get { return _showProject; }
			set { SetProperty(ref _showProject, value); }
		}

		//Projectname
		private string _projectname = "";
		public string Projectname
		{
			get { return _projectname; }
			set { SetProperty(ref _projectname, value); }
		}

		/// <summary>
		/// Unlike the other header labels, this one starts as an empty string rather than null.
		/// TranslateText overwrites it either way.
		/// </summary>
		private string _projectnameHeader = "";
		public string ProjectnameHeader
		{
			get { return _projectnameHeader; }
			set { SetProperty(ref _projectnameHeader, value); }
		}

		private bool _showProjectname = false;
		public bool ShowProjectname
		{
			get { return _showProjectname; }
			set { SetProperty(ref _showProjectname, value); }
		}

		//Seller
		private string _sellerHeader;
		public string SellerHeader
		{
			get { return _sellerHeader; }
			set { SetProperty(ref _sellerHeader, value); }
		}

		private string _seller = "";
		public string Seller
		{
			get { return _seller; }
			set { SetProperty(ref _seller, value); }
		}

		private bool _showSeller = true;
		public bool ShowSeller
		{
			get { return _showSeller; }
			set { SetProperty(ref _showSeller, value); }
		}

		//DelDate
		private string _delDateHeader;
		public string DelDateHeader
		{
			get { return _delDateHeader; }
			set { SetProperty(ref _delDateHeader, value); }
		}

		/// <summary>
		/// Nullable, and it is filled through the typed Get&lt;DateTime?&gt; call, not the string
		/// Get used for every other order field.
		/// </summary>
		private DateTime? _delDate = null;
		public DateTime? DelDate
		{
			get { return _delDate; }
			set { SetProperty(ref _delDate, value); }
		}

		private bool _showDelDate = true;
		public bool ShowDelDate
		{
			get { return _showDelDate; }
			set { SetProperty(ref _showDelDate, value); }
		}

		//HeadComment
		private string _headCommentHeader;
		public string HeadCommentHeader
		{
			get { return _headCommentHeader; }
			set { SetProperty(ref _headCommentHeader, value); }
		}

		private string _headComment = "";
		public string HeadComment
		{
			get { return _headComment; }
			set { SetProperty(ref _headComment, value); }
		}

		private bool _showHeadComment = false;
		public bool ShowHeadComment
		{
			get { return _showHeadComment; }
			set { SetProperty(ref _showHeadComment, value); }
		}

		//Productno
		private string _productno;
		/// <summary>
		/// The line fields are plain strings, copied as returned by the line dictionary. Price,
		/// Discount and FreeQuantity get no numeric parsing or formatting in this class.
		/// </summary>
		public string Productno
		{
			get { return _productno; }
			set { SetProperty(ref _productno, value); }
		}

		private string _productnoHeader;
		public string ProductnoHeader
		{
			get { return _productnoHeader; }
			set { SetProperty(ref _productnoHeader, value); }
		}

		private bool _showProductno = true;
		public bool ShowProductno
		{
			get { return _showProductno; }
			set { SetProperty(ref _showProductno, value); }
		}

		//Productname
		private string _productname;
		public string Productname
		{
			get { return _productname; }
			set { SetProperty(ref _productname, value); }
		}

		private string _productnameHeader;
		public string ProductnameHeader
		{
			get { return _productnameHeader; }
			set { SetProperty(ref _productnameHeader, value); }
		}

		private bool _showProductname = true;
		public bool ShowProductname
		{
			get { return _showProductname; }
			set { SetProperty(ref _showProductname, value); }
		}

		//Price
		private string _price;
		public string Price
		{
			get { return _price; }
			set { SetProperty(ref _price, value); }
		}

		private string _priceHeader;
		public string PriceHeader
		{
			get { return _priceHeader; }
			set { SetProperty(ref _priceHeader, value); }
		}

		private bool _showPrice = true;
		public bool ShowPrice
		{
			get { return _showPrice; }
			set { SetProperty(ref _showPrice, value); }
		}

		//Discount
		private string _discount;
		public string Discount
		{
			get { return _discount; }
			set { SetProperty(ref _discount, value); }
		}

		private string _discountHeader;
		public string DiscountHeader
		{
			get { return _discountHeader; }
			set { SetProperty(ref _discountHeader, value); }
		}

		private bool _showDiscount = true;
		public bool ShowDiscount
		{
			get { return _showDiscount; }
			set { SetProperty(ref _showDiscount, value); }
		}

		//Gtin
		private string _gtin;
		public string Gtin
		{
			get { return _gtin; }
			set { SetProperty(ref _gtin, value); }
		}

		private string _gtinHeader;
		public string GtinHeader
		{
			get { return _gtinHeader; }
			set { SetProperty(ref _gtinHeader, value); }
		}

		private bool _showGtin = true;
		public bool ShowGtin
		{
			get { return _showGtin; }
			set { SetProperty(ref _showGtin, value); }
		}

		//FreeQuantity
		private string _freeQuantity;
		public string FreeQuantity
		{
			get { return _freeQuantity; }
			set { SetProperty(ref _freeQuantity, value); }
		}

		private string _freeQuantityHeader;
		public string FreeQuantityHeader
		{
			get { return _freeQuantityHeader; }
			set { SetProperty(ref _freeQuantityHeader, value); }
		}

		private bool _showFreeQuantity = true;
		public bool ShowFreeQuantity
		{
			get { return _showFreeQuantity; }
			set { SetProperty(ref _showFreeQuantity, value); }
		}

		//Warehouse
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


		//Comment
		private string _comment;
		public string Comment
		{
			get { return _comment; }
			set { SetProperty(ref _comment, value); }
		}

		private string _commentHeader;
		public string CommentHeader
		{
			get { return _commentHeader; }
			set { SetProperty(ref _commentHeader, value); }
		}

		private bool _showComment = false;
		public bool ShowComment
		{
			get { return _showComment; }
			set { SetProperty(ref _showComment, value); }
		}

		/// <summary>
		/// The three button labels are set untranslated-key-first in TranslateText. Unlike the
		/// field headers, they get no trailing colon.
		/// </summary>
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

		private string _printLineButtonText;
		public string PrintLineButtonText
		{
			get { return _printLineButtonText; }
			set { SetProperty(ref _printLineButtonText, value); }
		}
		private bool _showPrintLineButton = true;
		public bool ShowPrintLineButton
		{
			get { return _showPrintLineButton; }
			set { SetProperty(ref _showPrintLineButton, value); }
		}
		
		private string _printAllButtonText;
		public string PrintAllButtonText
		{
			get { return _printAllButtonText; }
			set { SetProperty(ref _printAllButtonText, value); }
		}
		private bool _showPrintAllButton = true;
		public bool ShowPrintAllButton
		{
			get { return _showPrintAllButton; }
			set { SetProperty(ref _showPrintAllButton, value); }
		}

		/// <summary>
		/// Takes every service the base needs and keeps its own references to the six it uses
		/// itself. "salesorder" is the routine used unless the session names another one.
		/// </summary>
		public OrderViewInfoPageViewModel(INavigationService navigationService, ITranslationService translationService, ITimeService timeService, IConfigService configService, IDeviceService deviceService, IDialogService dialogService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService)
			: base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.timeService = timeService;
			this.configService = configService;
			this.deviceService = deviceService;
			this.dialogService = dialogService;
			this.errorReportService = errorReportService;
			Routine = "salesorder";
			Screen = "orderviewinfo";
		}

		/// <summary>
		/// Each command is expression-bodied, so every read of the property builds a new BxCommand.
		/// Each one wraps the same method with timeService.
		/// </summary>
		public BxCommand GoBackCommand => new BxCommand(timeService, new Action(GoBack));
		public BxCommand PrintLineCommand => new BxCommand(timeService, new Action(RunPrintLine));
		public BxCommand PrintAllCommand => new BxCommand(timeService, new Action(PrintAll));

		/// <summary>
		/// Runs on the calling thread. It reads the default layout and printer for the current
		/// Routine and turns each line into an IDictionary. It then asks the main thread to open
		/// PrintLabelPage with a "products" list; for example, three lines give a three-item list.
		/// The catch covers errors from reading settings and building the list. Navigation itself
		/// is only dispatched and not awaited here.
		/// </summary>
		private void PrintAll()
		{
			try
			{
				string defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
				string defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);
				NavigationParameters parameters = new NavigationParameters
				{
					{ "products", Lines.Select(x => (IDictionary<string, object>)x).ToList() },
					{ "defaultLayout", defaultLayout},
					{ "defaultPrinter", defaultPrinter},
				};

				deviceService.RunOnMainThread(() =>
				{
					navigationService.NavigateAsync("PrintLabelPage", parameters);
				});
			}
			catch (Exception ex)
			{
				dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				errorReportService.CaptureException(ex);
			}
		}

		/// <summary>
		/// Sets IsBusy before handing the work to the thread pool. PrintLine's finally block is
		/// what sets IsBusy back to false.
		/// </summary>
		private void RunPrintLine()
		{
			IsBusy = true;
			Task.Run(() =>
			{
				PrintLine();
			});
		}

		/// <summary>
		/// Runs off the UI thread when started from RunPrintLine, so every alert, navigation and
		/// IsBusy change is sent through RunOnMainThread. It passes one dictionary under "product",
		/// where PrintAll passes a list under "products".
		/// </summary>
		public void PrintLine()
		{
			try
			{
				// Line is null when no valid index came with the navigation. The user then gets a
				// "No line selected" alert rather than a print page.
				if (Line != null)
				{
					string defaultLayout = configService.GetSetting(Routine, "DefaultLayout", true);
					string defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter", true);
					NavigationParameters parameters = new NavigationParameters
					{
						{ "product", Line },
						{ "defaultLayout", defaultLayout},
						{ "defaultPrinter", defaultPrinter},
					};

					deviceService.RunOnMainThread(() =>
					{
						navigationService.NavigateAsync("PrintLabelPage", parameters);
					});
				}
				else
				{
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text("No line selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					});
				}
			}
			catch (Exception ex)
			{
				// The error alert is queued to the main thread. The exception is still reported
				// from the background thread straight away.
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
				errorReportService.CaptureException(ex);
			}
			finally
			{
				// Runs on every path: success, missing line or exception. So the busy state set by
				// RunPrintLine is always cleared.
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}

		}

		/// <summary>
		/// Called from the back command, the Back key and the barcode handler. The back navigation
		/// is sent to the main thread, and its task is not awaited.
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

		/// <summary>
		/// Order matters here. Routine is settled first, because ApplyConfig reads settings per
		/// Routine. ApplyConfig must run before AddClientUIToPage so that the configured header
		/// width reaches AddClientUI. The order and line values are copied last.
		/// </summary>
		public void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				// Routine is switched only when the session routine is not blank and differs
				// ignoring case. For example, a session routine of "SalesOrder" keeps
				// "salesorder".
				if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
					Routine = CurrentSession.Instance.CurrentRoutine;
				ApplyConfig();
				TranslateText();
				AddClientUIToPage(parameters);

				if (parameters.ContainsKey("order"))
				{
					Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
					DisplayOrderInfo(Order);
				}
				// Lines is replaced whenever the key is present, even without an "index". In that
				// case Line keeps its previous value and no line fields are shown.
				if (parameters.ContainsKey("lines"))
				{
					Lines = parameters.GetValue<ObservableCollection<ObservableDictionary<string, object>>>("lines");
					int index;
					if (parameters.TryGetValue<int>("index", out index))
					{
						// A lifted comparison with null Lines is false, so a null collection skips
						// the block. With three lines, index 3 or -1 also skips it, and only 0 to
						// 2 select a line.
						if (Lines?.Count > index && index >= 0)
						{
							Line = Lines[index];
							DisplayLineInfo(Line);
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

		/// <summary>
		/// Adds client UI only on a new navigation, not when the page is returned to. The view name
		/// depends on Routine: "salesorder" matches "salesOrder" ignoring case and gives
		/// "OrderViewInfo", while a routine "xyz" gives "xyz_OrderViewInfo". Failures are only
		/// reported, with no alert to the user.
		/// </summary>
		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					string viewName = "";
					if (Routine.EqualsIgnoreCase("salesOrder"))
					{
						viewName = "OrderViewInfo";
					}
					else
					{
						viewName = $"{Routine}_OrderViewInfo";
					}
					// AddClientUI may be null, in which case nothing is added. It receives the
					// fixed keys "Order" and "Line", a null third argument, the view name and the
					// current header width.
					AddClientUI?.Invoke("Order","Line", null ,viewName, ViewInfoHeaderWidth);
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}

		}

		/// <summary>
		/// Resets every flag to its default first, so a value left over from another routine does
		/// not persist. A setting only changes its flag when it is non-blank. Only the exact,
		/// case-sensitive string "true" shows a field, so "True" or "yes" hide it.
		/// </summary>
		public override void ApplyConfig()
		{
			SetStandardConfig();
			var cOrderno = configService.GetSetting(Routine, "ShowViewInfoOrderno");
			if (!string.IsNullOrWhiteSpace(cOrderno))
			{
				ShowOrderno = cOrderno == "true";
			}
			var cCustomername = configService.GetSetting(Routine, "ShowViewInfoCustomername");
			if (!string.IsNullOrWhiteSpace(cCustomername))
			{
				ShowCustomername = cCustomername == "true";
			}
			var cCustomerno = configService.GetSetting(Routine, "ShowViewInfoCustomerno");
			if (!string.IsNullOrWhiteSpace(cCustomerno))
			{
				ShowCustomerno = cCustomerno == "true";
			}
			var cDelAddress = configService.GetSetting(Routine, "ShowViewInfoDelAddress");
			if (!string.IsNullOrWhiteSpace(cDelAddress))
			{
				ShowDelAddress = cDelAddress == "true";
			}
			var cOrderType = configService.GetSetting(Routine, "ShowViewInfoOrderType");
			if (!string.IsNullOrWhiteSpace(cOrderType))
			{
				ShowOrderType = cOrderType == "true";
			}
			var cOrderStatus = configService.GetSetting(Routine, "ShowViewInfoOrderStatus");
			if (!string.IsNullOrWhiteSpace(cOrderStatus))
			{
				ShowOrderStatus = cOrderStatus == "true";
			}
			var cContact = configService.GetSetting(Routine, "ShowViewInfoContact");
			if (!string.IsNullOrWhiteSpace(cContact))
			{
				ShowContact = cContact == "true";
			}
			var cYourRef = configService.GetSetting(Routine, "ShowViewInfoYourRef");
			if (!string.IsNullOrWhiteSpace(cYourRef))
			{
				ShowYourRef = cYourRef == "true";
			}
			var cCustPo = configService.GetSetting(Routine, "ShowViewInfoCustPo");
			if (!string.IsNullOrWhiteSpace(cCustPo))
			{
				ShowCustPo = cCustPo == "true";
			}
			var cOurRef = configService.GetSetting(Routine, "ShowViewInfoOurRef");
			if (!string.IsNullOrWhiteSpace(cOurRef))
			{
				ShowOurRef = cOurRef == "true";
			}
			var cProject = configService.GetSetting(Routine, "ShowViewInfoProject");
			if (!string.IsNullOrWhiteSpace(cProject))
			{
				ShowProject = cProject == "true";
			}
			var cProjectname = configService.GetSetting(Routine, "ShowViewInfoProjectname");
			if (!string.IsNullOrWhiteSpace(cProjectname))
			{
				ShowProjectname = cProjectname == "true";
			}
			var cSeller = configService.GetSetting(Routine, "ShowViewInfoSeller");
			if (!string.IsNullOrWhiteSpace(cSeller))
			{
				ShowSeller = cSeller == "true";
			}
			var cDelDate = configService.GetSetting(Routine, "ShowViewInfoDelDate");
			if (!string.IsNullOrWhiteSpace(cDelDate))
			{
				ShowDelDate = cDelDate == "true";
			}
			var cHeadComment = configService.GetSetting(Routine, "ShowViewInfoHeadComment");
			if (!string.IsNullOrWhiteSpace(cHeadComment))
			{
				ShowHeadComment = cHeadComment == "true";
			}
			var cProductno = configService.GetSetting(Routine, "ShowViewInfoProductno");
			if (!string.IsNullOrWhiteSpace(cProductno))
			{
				ShowProductno = cProductno == "true";
			}
			var cProductname = configService.GetSetting(Routine, "ShowViewInfoProductname");
			if (!string.IsNullOrWhiteSpace(cProductname))
			{
				ShowProductname = cProductname == "true";
			}
			var cPrice = configService.GetSetting(Routine, "ShowViewInfoPrice");
			if (!string.IsNullOrWhiteSpace(cPrice))
			{
				ShowPrice = cPrice == "true";
			}
			var cDiscount = configService.GetSetting(Routine, "ShowViewInfoDiscount");
			if (!string.IsNullOrWhiteSpace(cDiscount))
			{
				ShowDiscount = cDiscount == "true";
			}
			var cGtin = configService.GetSetting(Routine, "ShowViewInfoGtin");
			if (!string.IsNullOrWhiteSpace(cGtin))
			{
				ShowGtin = cGtin == "true";
			}
			var cFreeQuantity = configService.GetSetting(Routine, "ShowViewInfoFreeQuantity");
			if (!string.IsNullOrWhiteSpace(cFreeQuantity))
			{
				ShowFreeQuantity = cFreeQuantity == "true";
			}
			var cWarehouse = configService.GetSetting(Routine, "ShowViewInfoWarehouse");
			if (!string.IsNullOrWhiteSpace(cWarehouse))
			{
				ShowWarehouse = cWarehouse == "true";
			}
			var cComment = configService.GetSetting(Routine, "ShowViewInfoComment");
			if (!string.IsNullOrWhiteSpace(cComment))
			{
				ShowComment = cComment == "true";
			}
			var cBackButton = configService.GetSetting(Routine, "ShowViewInfoBackButton");
			if (!string.IsNullOrWhiteSpace(cBackButton))
			{
				ShowBackButton = cBackButton == "true";
			}
			var cPrintLineButton = configService.GetSetting(Routine, "ShowViewInfoPrintLineButton");
			if (!string.IsNullOrWhiteSpace(cPrintLineButton))
			{
				ShowPrintLineButton = cPrintLineButton == "true";
			}
			var cPrintAllButton = configService.GetSetting(Routine, "ShowViewInfoPrintAllButton");
			if (!string.IsNullOrWhiteSpace(cPrintAllButton))
			{
				ShowPrintAllButton = cPrintAllButton == "true";
			}
			// The width is parsed with only AllowDecimalPoint under the invariant culture. So
			// "120.5" gives 120.5, while "-5", " 120" or "1,000" fail to parse and the default 90
			// from SetStandardConfig stays.
			var cViewInfoHeaderWidth = configService.GetSetting(Routine,  "ViewInfoHeaderWidth");
			if (double.TryParse(cViewInfoHeaderWidth, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var inDouble))
			{
				ViewInfoHeaderWidth = inDouble;
			}
		}
		
		/// <summary>
		/// Holds the built-in visibility defaults and the header width of 90 that apply when a
		/// routine has no setting. Only ApplyConfig calls it.
		/// </summary>
		private void SetStandardConfig()
		{
			ShowOrderno = true;
			ShowCustomername = true;
			ShowCustomerno = true;
			ShowDelAddress = false;
			ShowOrderType = false;
			ShowOrderStatus = false;
			ShowContact = true;
			ShowYourRef = true;
			ShowCustPo = true;
			ShowOurRef = true;
			ShowProject = false;
			ShowProjectname = false;
			ShowSeller = true;
			ShowDelDate = true;
			ShowHeadComment = false;
			ShowProductno = true;
			ShowProductname = true;
			ShowPrice = true;
			ShowDiscount = true;
			ShowGtin = true;
			ShowFreeQuantity = true;
			ShowWarehouse = true;
			ShowComment = false;
			ShowBackButton = true;
			ShowPrintLineButton = true;
			ShowPrintAllButton = true;

			ViewInfoHeaderWidth = 90;
		}

		/// <summary>
		/// Each label key goes through Text, and the colon is added outside the translation, so
		/// translations must not include their own colon. Some keys differ from the property names:
		/// CustPoHeader uses "P/O", FreeQuantityHeader uses "In Stock" and CommentHeader uses "Line
		/// Comment".
		/// </summary>
		public override void TranslateText()
		{
			OrdernoHeader = $"{Text("Orderno")}:"; 	
			CustomernameHeader = $"{Text("Customer")}:"; 	
			CustomernoHeader = $"{Text("Custno")}:"; 	
			DelAddressHeader = $"{Text("Del Addr")}:"; 	
			OrderTypeHeader = $"{Text("Type")}:"; 	
			OrderStatusHeader = $"{Text("Status")}:"; 	
			ContactHeader = $"{Text("Contact")}:"; 	
			YourRefHeader = $"{Text("Your Ref")}:"; 	
			CustPoHeader = $"{Text("P/O")}:"; 	
			OurRefHeader = $"{Text("Our Ref")}:"; 	
			ProjectHeader = $"{Text("Project")}:"; 	
			ProjectnameHeader = $"{Text("Projectname")}:"; 	
			SellerHeader = $"{Text("Seller")}:"; 	
			DelDateHeader = $"{Text("Del Date")}:"; 	
			HeadCommentHeader = $"{Text("Comment")}:"; 	
			ProductnoHeader = $"{Text("Productno")}:"; 	
			ProductnameHeader = $"{Text("Description")}:"; 	
			PriceHeader = $"{Text("Price")}:"; 	
			DiscountHeader = $"{Text("Discount")}:"; 	
			GtinHeader = $"{Text("GTIN")}:"; 	
			FreeQuantityHeader = $"{Text("In Stock")}:"; 	
			WarehouseHeader = $"{Text("Warehouse")}:"; 	
			CommentHeader = $"{Text("Line Comment")}:";
			
			BackButtonText = Text("BACK");
			PrintLineButtonText = Text("LINE");
			PrintAllButtonText = Text("ALL");

		}

		/// <summary>
		/// Copies fixed keys from the selected line into the line properties. Discount reads the
		/// "discount1" key, and the comment shown here is the line's own comment, separate from
		/// HeadComment.
		/// </summary>
		public void DisplayLineInfo(ObservableDictionary<string, object> line)
		{
			Productno = line.Get("productno");
			Productname = line.Get("productname");
			Price = line.Get("price");
			Discount = line.Get("discount1");
			Gtin = line.Get("gtin");
			FreeQuantity = line.Get("freeQuantity");
			Warehouse = line.Get("warehouse");
			Comment = line.Get("comment");
		}

		/// <summary>
		/// Copies fixed keys from the order. The contact and seller come from "contactname" and
		/// "employeename". The order type and status are passed through Text, so their stored codes
		/// are shown in translated form.
		/// </summary>
		public void DisplayOrderInfo(ObservableDictionary<string, object> order)
		{
			Orderno = order.Get("orderno");
			Customername = order.Get("customername");
			Customerno = order.Get("customerno");
			DelAddress = order.Get("delAddress");
			OrderType = Text(order.Get("orderType"));
			OrderStatus = Text(order.Get("orderStatus"));
			Contact = order.Get("contactname");
			YourRef = order.Get("yourRef");
			CustPo = order.Get("custPo");
			OurRef = order.Get("ourRef");
			Project = order.Get("project");
			Projectname = order.Get("projectname");
			Seller = order.Get("employeename");
			DelDate = order.Get<DateTime?>("deldate");
			HeadComment = order.Get("comment");
		}
		
		/// <summary>
		/// Clears IsNavigating after the base handler has run, then calls RunActivation with true.
		/// </summary>
		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			IsNavigating = false;
			RunActivation(true);
		}

		/// <summary>
		/// Returns true when the key is handled and false otherwise, including after an exception.
		/// Back and F9 return true even when the 300 ms debounce swallows them. For example, a
		/// second Back press 200 ms after the first neither navigates nor updates LastKeyDown.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				switch (keyCode)
				{
					case KeyCode.Back:
					{
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							GoBack();
							LastKeyDown = DateTime.Now;
						}
						return true;
					}
				}
				// F9 reloads the configuration through RunGetConfig, using the same 300 ms
				// debounce on the shared LastKeyDown. A Back press followed quickly by F9
				// therefore also swallows the F9.
				switch (keyCode)
				{
					case KeyCode.F9:
					{
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							RunGetConfig();
							LastKeyDown = DateTime.Now;
						}
						return true;
					}
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
			return false;
		}
		
		/// <summary>
		/// Assigns rather than subscribes, so these shared singletons call only this page while it
		/// is active. Any handler another page had set is replaced.
		/// </summary>
		public override void Activate()
		{
			try
			{
				KeyEventHandler.Instance.KeyDown = KeyDown;
				ScannerService.Instance.Scanned = OnScanned;
				BarcodeCommandHandler.Instance.GoBack = GoBack;
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
		}
		
		/// <summary>
		/// Nulls all three callbacks so that keys, scans and barcode back commands no longer reach
		/// this instance after it is deactivated.
		/// </summary>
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

		/// <summary>
		/// Registered as the scanner callback in Activate, so scans arrive here while the page is
		/// active. The body does nothing with them.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
		}
	}
}
