/*
 * Runs the order list screen for goods receipt. It merges orders parked as JSON files on the
 * device with orders fetched from the API, colors each one as locked or parked, and opens the
 * chosen one on GoodsreceiptPage. Refresh, Search and OnNavigatedTo gather rows through
 * GetParkedOrders and then GetOnlineOrders, and UpdateItems rebuilds Items on the main thread from
 * the result. Routine picks the configuration section, the API action and the parking folder, so
 * OnNavigatingTo must set it before ApplyConfig reads any setting. Activate and Deactivate attach
 * and detach this page's key, scanner and back-barcode handlers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using Prism.AppModel;
using Prism.Commands;
using Prism.Common;
using Prism.Navigation;
using Prism.Events;
using Prism.Services;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
namespace PelleRix.ViewModels
{
	public class GoodsreceiptMenuPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
	{
		/// <summary>
		/// Passed as the row limit to every list fetch in GetOnlineOrders. ApplyConfig can override
		/// it with an integer setting; a value that does not parse keeps the current number.
		/// </summary>
		public int ReceivelistLimit { get; set; } = 100;
		private string _lockedBy = "";
		public string LockedBy
		{
			get => _lockedBy;
			// The label is only shown when it has visible text, so clearing LockedBy to "" hides
			// it as well.
			set { SetProperty(ref _lockedBy, value); ShowLockedBy = !string.IsNullOrWhiteSpace(value); }
		}
		private bool _showLockedBy;
		public bool ShowLockedBy
		{
			get => _showLockedBy;
			set => SetProperty(ref _showLockedBy, value);
		}
		private string _searchBarPlaceholder;
		public string SearchBarPlaceholder
		{
			get => _searchBarPlaceholder;
			set => SetProperty(ref _searchBarPlaceholder, value);
		}
		private string _searchText = "";
		public string SearchText
		{
			get => _searchText;
			set => SetProperty(ref _searchText, value);
		}
		private bool _searchFocused;
		public bool SearchFocused
		{
			get => _searchFocused;
			set => SetProperty(ref _searchFocused, value);
		}
		
		/// <summary>
		/// These four defaults (0, 25, 75, 0) are the same values SetDefaultConfig sets, so the
		/// order id and reference columns start out hidden.
		/// </summary>
		private GridLength _orderIdColumnWidth = 0d.GetGridLength();
		public GridLength OrderIdColumnWidth
		{
			get => _orderIdColumnWidth;
			set => SetProperty(ref _orderIdColumnWidth, value);
		}
		private string _orderIdColumnHeader;
		public string OrderIdColumnHeader
		{
			get => _orderIdColumnHeader;
			set => SetProperty(ref _orderIdColumnHeader, value);
		}
		private GridLength _ordernoColumnWidth = 25d.GetGridLength();
		public GridLength OrdernoColumnWidth
		{
			get => _ordernoColumnWidth;
			set => SetProperty(ref _ordernoColumnWidth, value);
		}
		private string _ordernoColumnHeader;
		public string OrdernoColumnHeader
		{
			get => _ordernoColumnHeader;
			set => SetProperty(ref _ordernoColumnHeader, value);
		}
		private GridLength _suppliernameColumnWidth = 75d.GetGridLength();
		public GridLength SuppliernameColumnWidth
		{
			get => _suppliernameColumnWidth;
			set => SetProperty(ref _suppliernameColumnWidth, value);
		}
		private string _suppliernameColumnHeader;
		public string SuppliernameColumnHeader
		{
			get => _suppliernameColumnHeader;
			set => SetProperty(ref _suppliernameColumnHeader, value);
		}
		private GridLength _referenceColumnWidth = 0d.GetGridLength();
		public GridLength ReferenceColumnWidth
		{
			get => _referenceColumnWidth;
			set => SetProperty(ref _referenceColumnWidth, value);
		}
		private string _referenceColumnHeader;
		public string ReferenceColumnHeader
        {
			get => _referenceColumnHeader;
			set => SetProperty(ref _referenceColumnHeader, value);
		}
		private ObservableDictionary<string, object> _selectedItem;
		public ObservableDictionary<string, object> SelectedItem
		{
			get => _selectedItem;
			set => SetProperty(ref _selectedItem, value);
		}
		
		/// <summary>
		/// UpdateItems replaces this collection with a new one on each load rather than clearing
		/// it, so bindings are notified through the property setter.
		/// </summary>
		private ObservableCollection<ObservableDictionary<string, object>> _items = new ObservableCollection<ObservableDictionary<string, object>>();
		public ObservableCollection<ObservableDictionary<string, object>> Items
		{
			get => _items;
			set => SetProperty(ref _items, value);
		}
		private string _parkOrderButtonText;
		public string ParkOrderButtonText
		{
			get => _parkOrderButtonText;
			set => SetProperty(ref _parkOrderButtonText, value);
		}
		private string _openOrderButtonText;
		public string OpenOrderButtonText
		{
			get => _openOrderButtonText;
			set => SetProperty(ref _openOrderButtonText, value);
		}
		private string _releaseOrderButtonText;
		public string ReleaseOrderButtonText
		{
			get => _releaseOrderButtonText;
			set => SetProperty(ref _releaseOrderButtonText, value);
		}
		private string _cancelParkingbuttonText;
		public string CancelParkingButtonText
		{
			get => _cancelParkingbuttonText;
			set => SetProperty(ref _cancelParkingbuttonText, value);
		}
		private string _backButtonText;
		public string BackButtonText
		{
			get => _backButtonText;
			set => SetProperty(ref _backButtonText, value);
		}
		private bool _showBackButton = true;
		public bool ShowBackButton
		{
			get => _showBackButton;
			set => SetProperty(ref _showBackButton, value);
		}
		private string _refreshButtonText;
		public string RefreshButtonText
		{
			get => _refreshButtonText;
			set => SetProperty(ref _refreshButtonText, value);
		}
		private bool _showRefreshButton = true;
		public bool ShowRefreshButton
		{
			get => _showRefreshButton;
			set => SetProperty(ref _showRefreshButton, value);
		}
		private Color _refreshButtonColor;
		public Color
			RefreshButtonColor
		{
			get => _refreshButtonColor;
			set => SetProperty(ref _refreshButtonColor, value);
		}
		private string _selectOrderButtonText;
		public string SelectOrderButtonText
		{
			get => _selectOrderButtonText;
			set => SetProperty(ref _selectOrderButtonText, value);
		}
		private bool _showSelectOrderButton = true;
		public bool ShowSelectOrderButton
		{
			get => _showSelectOrderButton;
			set => SetProperty(ref _showSelectOrderButton, value);
		}
		private bool _showParkingMenuButton;
		public bool ShowParkingMenuButton
		{
			get => _showParkingMenuButton;
			set => SetProperty(ref _showParkingMenuButton, value);
		}
		private bool _showParkingMenu;
		public bool ShowParkingMenu
		{
			get => _showParkingMenu;
			set => SetProperty(ref _showParkingMenu, value);
		}
		/// <summary>
		/// Both colors are hex strings compared by exact text against an item's colorcode.
		/// UpdateItems only recognizes a parked row when its colorcode equals ParkedColor, so the
		/// value GetParkedOrders writes and the value compared must be the same string.
		/// </summary>
		public string LockedColor { get; set; } = "FF0000";
		public string ParkedColor { get; set; } = "FFAA00";

		private readonly INavigationService navigationService;
		private readonly ITimeService timeService;
		private readonly IDialogService dialogService;
		private readonly IApiCallManager apiCallManager;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService; 
		private readonly IFileService fileService;
		private readonly IDataService dataService;
		private readonly IOrderLockService orderLockService;
		public GoodsreceiptMenuPageViewModel(
			INavigationService navigationService,
			ITimeService timeService,
			ITranslationService translationService,
			IDialogService dialogService,
			IApiCallManager apiCallManager,
			IConfigService configService,
			IDeviceService deviceService,
			IFileService fileService,
			IBxRepository bxRepository,
			IDataService dataService,
			IToastService toastService,
			IErrorReportService errorReportService,
			IOrderLockService orderLockService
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
					errorReportService
					)
		{
            this.navigationService = navigationService;
			this.timeService = timeService;
			this.dialogService = dialogService;
			this.apiCallManager = apiCallManager;
			this.configService = configService;
			this.deviceService = deviceService; 
			this.fileService = fileService;
			this.dataService = dataService;
			this.orderLockService = orderLockService;

			// These are the defaults for the standard receive list. OnNavigatingTo may replace
			// Routine with the session's current routine, which switches the settings section, API
			// action and parking folder used everywhere else.
			Routine = "receivelist";
			Screen = "goodsreceiptmenu";
		}

		#region Commands
		/// <summary>
		/// Each of these expression-bodied properties builds a new command object every time it is
		/// read. SearchCommand treats the typed text as a GTIN and marks the search as typed, not
		/// scanned.
		/// </summary>
		public BxCommand SearchCommand => new BxCommand(timeService, () =>
		{
			RunSearch(new ScannerData() { GTIN = SearchText }, false);
		});
		public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
		public BxCommand SelectOrderCommand => new BxCommand(timeService, async () =>
		{
			await SelectOrder(SelectedItem);
		});
		public DelegateCommand<ObservableDictionary<string, object>> ItemTappedCommand =>
			new DelegateCommand<ObservableDictionary<string, object>>(ItemTapped);
		public BxCommand RefreshCommand => new BxCommand(timeService, async () =>
		{
			await RunRefresh();
		});
		public BxCommand ParkOrderCommand => new BxCommand(timeService, async () =>
		{
			await ParkOrder();
		});
		/// <summary>
		/// Opening a parked order uses the same path as selecting one: SelectOrder sees the parking
		/// file and passes continueOnGoodsreceipt.
		/// </summary>
		public BxCommand OpenOrderCommand => new BxCommand(timeService, async () =>
		{
			await SelectOrder(SelectedItem);
		});
		public BxCommand ReleaseOrderCommand => new BxCommand(timeService, async () =>
		{
			await ReleaseOrder();
		});
		public BxCommand ParkingMenuCommand => new BxCommand(timeService, ParkingMenu);
		public BxCommand CancelParkingCommand => new BxCommand(timeService, CancelParking);
		#endregion

		#region Command methods
		private void CancelParking()
		{
			ShowParkingMenu = false;
		}
		/// <summary>
		/// Only toggles the parking menu when a row is selected, because ParkOrder and ReleaseOrder
		/// both act on SelectedItem.
		/// </summary>
		private void ParkingMenu()
		{
			try
			{
				if (SelectedItem != null)
				{
					ShowParkingMenu = !ShowParkingMenu;
				}
                else
                {
					dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				}
			}
			catch { }
		}
		/// <summary>
		/// Asks for confirmation first. Answering no closes the menu and leaves the file in place.
		/// </summary>
		private async Task ReleaseOrder()
		{
			try
			{
				if (!await dialogService.DisplayAlert(Text("Release?"), Text("Release order?"), Text("YES"), Text("NO")))
				{
					ShowParkingMenu = false;
					return;
				}
				// Parking path rule shared with ParkOrder, SelectOrder and OrderFileExists:
				// Routine "receivelist" uses "Goodsreceipts", any other routine uses Routine plus
				// "s". For example, Routine "inbound" with receivelist 42 gives
				// "inbounds/Goodsreceipt_42.json".
				string directory = (Routine.EqualsIgnoreCase("receivelist") ? "Goodsreceipts" : Routine + "s");
				string filename = directory + "/Goodsreceipt_" + SelectedItem.Get("receivelist") + ".json";
				if (fileService.FileExists(filename))
				{
					fileService.DeleteFile(filename);
					// After the file is deleted, the row's color falls back to what UpdateItems
					// would give it. It gets LockedColor if it is locked by another user while
					// ShowLock is on; otherwise colorcode is removed.
					if (SelectedItem.ContainsKey("colorcode"))
					{
						var colorcode = (SelectedItem.Get("locked") ?? "").ToLower();
						if (colorcode == "1" || colorcode == "true")
						{
							if (ShowLock && CurrentSession.Instance.LoginSettings.FullName != SelectedItem.Get("lockedby"))
							{
								SelectedItem["colorcode"] = LockedColor;
							}
							else
							{
								SelectedItem.Remove("colorcode");
							}
						}
						else
						{
							SelectedItem.Remove("colorcode");
						}
					}
				}
				else
				{
					// With no file the order was never parked. The method returns before the
					// shared ShowParkingMenu = false at the end, so the menu stays open.
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text("Order is not parked"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					});
					return;
				}
			}
			catch (Exception e)
			{
				deviceService.RunOnMainThread(() =>
				{
					dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
				});
			}
			ShowParkingMenu = false;
		}
		/// <summary>
		/// Parks the selected order by writing it, together with its lines fetched from the API, to
		/// a JSON file in the routine's folder. An order locked by another user, or one that is
		/// already parked, is refused with an alert.
		/// </summary>
		private async Task ParkOrder()
		{
			try
			{
				var colorcode = (SelectedItem.Get("locked") ?? "").ToLower();
				if (colorcode == "1" || colorcode == "true")
				{
					if (ShowLock && CurrentSession.Instance.LoginSettings.FullName != SelectedItem.Get("lockedby"))
					{
						var lockedby = GetLockedBy(SelectedItem);
						deviceService.RunOnMainThread(() =>
						{
							dialogService.DisplayAlert(Text("Error"), Text("Order is locked by") + " " + lockedby, Text("OK"), configService.GetSetting("system", "sounds") != "false");
						});
						return;
					}
				}
				IsBusy = true;
				string receivelist = SelectedItem.Get("receivelist");
				string directory = (Routine.EqualsIgnoreCase("receivelist") ? "Goodsreceipts" : Routine + "s");
				string filename = directory + "/Goodsreceipt_" + receivelist + ".json";
				if (!fileService.FileExists(filename))
				{
					// The lines action mirrors the list action in GetOnlineOrders:
					// "receivelistlines" for the standard routine, otherwise "custommodulelines/"
					// plus Routine. The lines are filtered on this order's receivelist value.
					string action = Routine.EqualsIgnoreCase("receivelist") ? "receivelistlines" : "custommodulelines/" + Routine;
					List<IDictionary<string, object>> receipts = await apiCallManager.GetItems(action, "1.0", 0, "receivelist", receivelist, true, true);
					// The lines are stored on the in-memory row too, not only in the file, because
					// the whole SelectedItem dictionary is what gets serialized.
					SelectedItem["lines"] = receipts;
					string orderjson = JsonConvert.SerializeObject(SelectedItem);
					if (!fileService.DirectoryExists(directory))
					{
						fileService.CreateDirectory(directory);
					}
					fileService.WriteFile(filename, orderjson);
					// Recolors the row right away so it shows as parked without a reload.
					SelectedItem["colorcode"] = ParkedColor;
				}
				else
				{
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text("Order is already parked"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					});
					return;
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
			ShowParkingMenu = false;
		}
		/// <summary>
		/// The color set after a successful full reload is the one SetDefaultConfig uses. Search
		/// and OnNavigatedTo set the other color when the list does not come from a full online
		/// load.
		/// </summary>
		private async Task RunRefresh()
		{
			try
			{
				IsBusy = true;
				await Refresh();
				RefreshButtonColor = Color.FromHex("1A237E");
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
		/// Parked orders are gathered first, so when UpdateItems drops duplicates by receivelist,
		/// the parked copy of an order wins over the online one. The search text is cleared because
		/// the list is no longer filtered.
		/// </summary>
		public async Task Refresh()
		{
			List<System.Collections.Generic.IDictionary<string, object>> items = new List<System.Collections.Generic.IDictionary<string, object>>();
			
			//First automatically add parked orders 
			string parking = configService.GetSetting(Routine, "parking");
			if (parking == "true" || parking == "auto")
			{
				items = GetParkedOrders();
			}
			items = await GetOnlineOrders(items);
			UpdateItems(items);
			SearchText = "";
		}
		/// <summary>
		/// Selects the row and updates the "Locked by" label. The label is only filled when
		/// ShowLock is on, the row's "locked" value is "1" or "true" (any case), and lockedby
		/// differs from the logged-in user's full name. A row with locked "True" and lockedby
		/// "Anna" seen by user "Ben" shows the label; seen by "Anna" it clears it.
		/// </summary>
		private void ItemTapped(ObservableDictionary<string, object> item)
		{
			try
			{
				if (item != SelectedItem)
				{
					SelectedItem = item;
				}
				if (SelectedItem != null && ShowLock)
				{
					var colorcode = (SelectedItem.Get("locked") ?? "").ToLower();
					if (colorcode == "1" || colorcode == "true")
					{
						if (CurrentSession.Instance.LoginSettings.FullName != SelectedItem.Get("lockedby"))
						{
							var lockedby = GetLockedBy(SelectedItem);
							LockedBy = Text("Locked by") + " " + lockedby;
						}
						else
						{
							LockedBy = "";
						}
					}
					else
					{
						LockedBy = "";
					}

				}
				// With a hardware keyboard, focus goes back to the search bar after each tap so
				// the next scan or typed text lands there.
				if (CurrentSession.Instance.HardwareKeyboard)
				{
					SearchFocused = true;
				}
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}
		/// <summary>
		/// Opens an order on GoodsreceiptPage. An order locked by another user is refused while
		/// ShowLock is on.
		/// </summary>
		public async Task SelectOrder(ObservableDictionary<string, object> order, ScannerData scannerData = null)
		{
			try
			{
				if (order != null)
				{
					if (ShowLock)
					{
						var colorcode = (order.Get("locked") ?? "").ToLower();
						if (colorcode == "1" || colorcode == "true")
						{
							if (CurrentSession.Instance.LoginSettings.FullName != order.Get("lockedby"))
							{
								var lockedby = GetLockedBy(order);
								deviceService.RunOnMainThread(() =>
								{
									dialogService.DisplayAlert(Text("Locked"), Text("Cannot open order, it's locked by") + " " + lockedby, Text("OK"), configService.GetSetting("system", "sounds") != "false");
								});
								return;
							}
						}
					}
					IsBusy = true;
					string receivelist = order.Get("receivelist");
					NavigationParameters parameters = new NavigationParameters();
					// An order that already has a parking file is not locked again here; only an
					// order without a file goes through LockOrders before navigating.
					bool orderFileExists = OrderFileExists(receivelist);
					//lock the order
					if (!orderFileExists)
					{
						await LockOrders(new string[] { receivelist });
					}
					string parking = configService.GetSetting(Routine, "parking");
					// Navigation passes one of two keys. Parking must be "true" or "auto" and a
					// file must exist to continue from the saved file; otherwise the live order is
					// passed as selectedOrder.
					if ((parking == "true" || parking == "auto") && orderFileExists)
					{
						parameters.Add("continueOnGoodsreceipt", receivelist);
					}
					else
					{
						// Blacklisted-barcode setup only happens for a fresh order. Downloading
						// the list takes precedence over only initializing the table when both
						// settings are "true".
						if (configService.GetSetting(Routine, "DownloadBlacklistedBarcodes") == "true")
						{
							await dataService.DownloadBlacklistedBarcodes(Routine);
						}
						else if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
						{
							dataService.InitializeBlacklistedBarcodeTable(Routine);
						}
						parameters.Add("selectedOrder", order);
					}
					// Only forwarded when the setting is exactly "true" and the scan carried a
					// non-blank raw barcode. Orders opened by tap or Enter pass no ScannerData, so
					// none is forwarded.
					if (configService.GetSetting(Routine, "ForwardBarcodeFromOrderSelection") == "true" && !string.IsNullOrWhiteSpace(scannerData?.RawBarcode))
					{
						parameters.Add("rawBarcode", scannerData.RawBarcode);
					}
					await NavigateToGoodsreceiptPage(parameters);
					// The order's receiving information, when present, is shown after navigation
					// has been started.
					if (!string.IsNullOrWhiteSpace(order.Get("receivinginformation")))
					{
						await dialogService.DisplayAlert(Text("Info"), order.Get("receivinginformation"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
					}
				}
				else
				{
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text("No order selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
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
				ShowParkingMenu = false;
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}
		}
		public async Task NavigateToGoodsreceiptPage(NavigationParameters parameters)
		{
			try
			{
				// Blocks the calling thread for 100 ms before the navigation is posted to the main
				// thread. The navigation task is not awaited, so LockedBy is cleared without
				// waiting for the page to open.
				System.Threading.Tasks.Task.Delay(100).Wait();
				deviceService.RunOnMainThread(() =>
				{
                    try
                    {
						navigationService.NavigateAsync("GoodsreceiptPage", parameters);
					}
					catch { }
				});
				LockedBy = "";
			}
			catch (Exception e)
			{
				await dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}
		/// <summary>
		/// Uses the same folder and file name rule as ParkOrder. Any exception from the file
		/// service counts as "not parked".
		/// </summary>
		public bool OrderFileExists(string receivelist)
		{
            try
            {
				string directory = (Routine.EqualsIgnoreCase("receivelist") ? "Goodsreceipts" : Routine + "s");
				string filename = directory + "/Goodsreceipt_" + receivelist + ".json";
				return fileService.FileExists(filename);
            }
            catch
            {
				return false;
            }
        }
		/// <summary>
		/// Sets the busy flag at once and runs the search on a background task, so Search must
		/// reach the UI through RunOnMainThread for dialogs and list updates.
		/// </summary>
		private void RunSearch(ScannerData scannerData, bool scanned)
		{
			IsBusy = true;
			_ = Task.Run(async () =>
			{
				await Search(scannerData, scanned);
			});
		}
		/// <summary>
		/// Parked orders are filtered locally and online orders are filtered by the API. If exactly
		/// one order is found, it is opened directly.
		/// </summary>
		public async Task Search(ScannerData scannerData, bool scanned)
		{
			List<System.Collections.Generic.IDictionary<string, object>> items = new List<System.Collections.Generic.IDictionary<string, object>>();
			try
			{
				string searchText = scannerData.GTIN;
				string parking = configService.GetSetting(Routine, "parking");
				if (parking == "true" || parking == "auto")
				{
					items = GetParkedOrders(searchText);
				}
				// Product search is on unless the setting is exactly "false". A scanned search
				// with the setting unset sends filter "scannedquery", a typed one "typedquery",
				// and with the setting "false" both send "query".
				bool findByProduct = configService.GetSetting(Routine, "FindOrderByProduct") != "false";
				string filtertype = scanned ? "scannedquery" : "typedquery";
				string filter = findByProduct ? filtertype : "query";
				items = await GetOnlineOrders(items, searchText, filter);
				if (items.Count == 0)
				{
					deviceService.RunOnMainThread(() =>
					{
						dialogService.DisplayAlert(Text("Error"), Text("Cannot find order, searching for") + ": " + searchText + ".", Text("OK"), configService.GetSetting("system", "sounds") != "false");
					});
					SearchFocused = true;
				}
				else if (items.Count == 1)
				{
					ObservableDictionary<string, object> order = items[0].ToObservable();
					await SelectOrder(order, scannerData);
				}
				else if (CurrentSession.Instance.HardwareKeyboard)
				{
					SearchFocused = true;
				}
				if (items.Count > 0)
				{
					SearchText = "";
				}
				// Marks the list as filtered rather than a full load. This also happens when no
				// order was found.
				RefreshButtonColor = Color.FromHex("FF0000");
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
				// Runs even after an exception, so the list shows whatever rows were gathered
				// before the failure, possibly none.
				UpdateItems(items);
				deviceService.RunOnMainThread(() =>
				{
					IsBusy = false;
				});
			}
		}
		public void GoBack()
		{
			try
			{
				deviceService.RunOnMainThread(() =>
				{
					navigationService.GoBackAsync();
				});
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Routine follows the session's current routine when one is set, and must be updated
		/// before ApplyConfig because every setting is read from the Routine section.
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
			}
			catch (Exception e)
			{
				dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
			}
		}
		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				// Client UI is only added on a new navigation, not when returning to this page, so
				// going back does not add it a second time.
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					// For example, Routine "inbound" gives "inbound_GoodsreceiptMenu", and the
					// standard routine gives "GoodsreceiptMenu".
					string pageHeader = Routine.EqualsIgnoreCase("receivelist") ? "GoodsreceiptMenu" : Routine + "_GoodsreceiptMenu";
					AddClientUI?.Invoke(null, null, null, pageHeader, null);
				}
			}
			catch { }
		}
		/// <summary>
		/// Apply applicaton configuration
		/// </summary>
		public override void ApplyConfig()
		{
			// Defaults are restored first so values from an earlier routine do not carry over.
			// Each setting then overrides only when it is non-blank, and a boolean becomes true
			// only for the exact text "true".
			SetDefaultConfig();
			string config = configService.GetSetting(Routine, "ShowBackButton");
			if (!string.IsNullOrWhiteSpace(config))
			{
				ShowBackButton = config == "true";
			}
			config = configService.GetSetting(Routine, "ShowRefreshButton");
			if (!string.IsNullOrWhiteSpace(config))
			{
				ShowRefreshButton = config == "true";
			}
			config = configService.GetSetting(Routine, "ShowSelectOrderButton");
			if (!string.IsNullOrWhiteSpace(config))
			{
				ShowSelectOrderButton = config == "true";
			}
			config = configService.GetSetting(Routine, "ShowParkingMenuButton");
			if (!string.IsNullOrWhiteSpace(config))
			{
				ShowParkingMenuButton = config == "true";
			}
			config = configService.GetSetting(Routine, "ShowLock");
			if (!string.IsNullOrWhiteSpace(config))
			{
				ShowLock = config == "true";
			}
			config = configService.GetSetting(Routine, "LockedColor");
			if (!string.IsNullOrWhiteSpace(config))
			{
				LockedColor = config;
			}
			config = configService.GetSetting(Routine, "ParkedColor");
			if (!string.IsNullOrWhiteSpace(config))
			{
				ParkedColor = config;
			}

			// Widths parse with the invariant culture and only a decimal point allowed. "12.5"
			// gives 12.5, while "-5" or "1,000" fails to parse and keeps the default.
			if (double.TryParse(configService.GetSetting(Routine, "OrderIdColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double result))
			{
				OrderIdColumnWidth = result.GetGridLength();
			}
			if (double.TryParse(configService.GetSetting(Routine, "OrdernoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result))
			{
				OrdernoColumnWidth = result.GetGridLength();
			}
			if (double.TryParse(configService.GetSetting(Routine, "SuppliernameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result))
			{
				SuppliernameColumnWidth = result.GetGridLength();
			}
			if (double.TryParse(configService.GetSetting(Routine, "ReferenceColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result))
			{
				ReferenceColumnWidth = result.GetGridLength();
			}
			

            if (int.TryParse(configService.GetSetting(Routine, "ReceivelistLimit"), out int limit))
            {
				ReceivelistLimit = limit;
			}
		}
		public void SetDefaultConfig()
		{
			ShowLock = true;
			ShowLockedBy = false;
			ShowBackButton = true;
			ShowRefreshButton = true;
			ShowSelectOrderButton = true;
			ShowParkingMenuButton = false;
			OrderIdColumnWidth = 0d.GetGridLength();
			OrdernoColumnWidth = 25d.GetGridLength();
			SuppliernameColumnWidth = 75d.GetGridLength();
			ReferenceColumnWidth = 0d.GetGridLength();
			
			RefreshButtonColor = Color.FromHex("1A237E");
			LockedColor = "FF0000";
			ParkedColor = "FFAA00";
		}
		/// <summary>
		/// Translate static text in current language
		/// </summary>
		public override void TranslateText()
		{
			OrderIdColumnHeader = Text("Orderid");
			OrdernoColumnHeader = Text("Orderno");
			SuppliernameColumnHeader = Text("Supplier");
			ReferenceColumnHeader = Text("Reference");
			SearchBarPlaceholder = Text("Search...");
			BackButtonText = Text("BACK");
			RefreshButtonText = Text("REFRESH");
			SelectOrderButtonText = Text("SELECT");
			ParkOrderButtonText = Text("PARK");
			OpenOrderButtonText = Text("OPEN");
			ReleaseOrderButtonText = Text("RELEASE");
			CancelParkingButtonText = Text("CANCEL");
		}
		/// <summary>
		/// Recolors the order named by a "Parked" or "NotParked" return parameter, with "Parked"
		/// taking precedence if both are present. Only the first row whose receivelist matches is
		/// changed: it gets ParkedColor or "000000".
		/// </summary>
		public void CheckNavigationParameters(NavigationParameters parameters)
		{
            if (parameters.ContainsKey("Parked") || parameters.ContainsKey("NotParked"))
			{
				string order = parameters.ContainsKey("Parked") ? parameters.GetValue<string>("Parked") : parameters.GetValue<string>("NotParked");
				if (!string.IsNullOrWhiteSpace(order) && Items != null)
				{
					List<ObservableDictionary<string, object>> selectedItems = Items.Where(o => o.Get("receivelist") == order).ToList();
					if (selectedItems.Count > 0)
                    {
						if (parameters.ContainsKey("Parked"))
                        {
							selectedItems[0]["colorcode"] = ParkedColor;
                        }
						else
                        {
							selectedItems[0]["colorcode"] = "000000";
                        }
                    }
				}
			}
		}
		/// <summary>
		/// Decides what the list shows on arrival. Returning with Parked/NotParked keeps the
		/// current rows. With parking off, the first leftover file leads to a continue-or-discard
		/// prompt. With parking on, parked files are loaded, and online orders are fetched when
		/// nothing was loaded or the order was just sent.
		/// </summary>
		public override async void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			List<System.Collections.Generic.IDictionary<string, object>> items = new List<System.Collections.Generic.IDictionary<string, object>>();
            try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
				string directory;
                // A null parameter set or an "OrderSent" return skips all file handling and goes
                // straight to the online load below.
                if (parameters != null && !parameters.ContainsKey("OrderSent"))
                {
                    directory = (Routine.EqualsIgnoreCase("receivelist") ? "Goodsreceipts" : Routine + "s");
                    if (parameters.ContainsKey("Parked") || parameters.ContainsKey("NotParked"))
                    {
                        CheckNavigationParameters(parameters);
						List<string> files = fileService.GetFiles(directory);
						// When parking files still exist, the rows already on screen are kept. The
						// refresh color marks them as possibly stale, and activation runs before
						// the early return.
						if (files?.Count > 0)
						{
							RefreshButtonColor = Color.FromHex("FF0000");
							IsNavigating = false;
							RunActivation(true);
							return;
						}
					}
					string parking = configService.GetSetting(Routine, "parking");
					// With parking off, one leftover file is treated as an unfinished receipt.
					// Only files[0] is checked, so any other files wait for later visits.
					if (parking != "true" && parking != "auto")
					{
						List<string> files = fileService.GetFiles(directory);
						if (files?.Count > 0)
						{
							var json = fileService.ReadFile(files[0]);
							var order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(json);
							// ConfigureAwait(false) lets the code after the prompt continue off
							// the UI thread. The later UI work therefore goes through
							// RunOnMainThread, as UpdateItems does.
							var answer = await dialogService.DisplayAlert(Text("Continue?"), Text("Continue on goodsreceipt?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
							IsBusy = true;
							if (answer)
							{
								NavigationParameters navigationParameters = new NavigationParameters()
								{
										{ "continueOnGoodsreceipt", order.Get("receivelist") },
								};
								// Continuing leaves the page through this return. RunActivation
								// and the IsNavigating reset at the end of the method are skipped,
								// while the finally block still clears IsBusy.
								await NavigateToGoodsreceiptPage(navigationParameters);
								return;
							}
							else
							{
								var jarr = order.Get<JArray>("lines");
								List<IDictionary<string, object>> receipts = jarr?.ToList<object>().ToDictionaryList();
								// The orders to unlock come from the distinct receivelist values
								// of the saved lines. If the file has no lines, the order's own
								// receivelist is used instead. The file is deleted after the
								// unlock call.
								string[] orders = receipts?.Count > 0 ? receipts.Select(l => l.Get("receivelist")).Distinct().ToArray() : new string [] { order.Get("receivelist") };
								orderLockService.UnlockOrders(Routine, orders);
								fileService.DeleteFile(files[0]);
							}
						}
					}
					else
					{
						//First automatically add parked orders 
						IsBusy = true;
						await Task.Run(() => items = GetParkedOrders());
					}
				}
				IsBusy = true;
				// Online orders are fetched when no parked rows were loaded or an order was just
				// sent, unless autoRefresh is exactly "false". Otherwise the refresh color signals
				// that the list may not be current.
				if ((items == null || !items.Any()) || (parameters?.ContainsKey("OrderSent") ?? false))
				{
					if (configService.GetSetting(Routine, "autoRefresh") != "false")
					{
						try
						{
							items = await GetOnlineOrders(items);
							RefreshButtonColor = Color.FromHex("1A237E");
						}
						catch (Exception e)
						{
							deviceService.RunOnMainThread(() =>
							{
								dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
							});
						}
					}
					else
                    {
						RefreshButtonColor = Color.FromHex("FF0000");
					}
				}
				else
				{
					RefreshButtonColor = Color.FromHex("FF0000");
				}
                if (items != null)
                {
					UpdateItems(items);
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
			RunActivation(true);
			IsNavigating = false;
		}
		/// <summary>
		/// Scanner callback registered in Activate. A scanner error or a blank GTIN is shown as an
		/// alert instead of starting a search.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(scannerData.Error))
				{
					throw new Exceptions.BxException(scannerData.Error);
				}
				if (string.IsNullOrWhiteSpace(scannerData.GTIN))
				{
					throw new Exceptions.BxException("No GTIN in input");
				}
				RunSearch(scannerData, true);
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
		/// Rebuilds Items on the main thread and skips any row whose receivelist is already in the
		/// new collection, so the first occurrence wins.
		/// </summary>
		public void UpdateItems(List<System.Collections.Generic.IDictionary<string, object>> items)
		{
			deviceService.RunOnMainThread(() =>
			{
				try
				{
					Items = new ObservableCollection<ObservableDictionary<string, object>>();
					foreach (var item in items)
					{
						if (Items.Where(i => i.Get("receivelist") == item.Get("receivelist")).ToList().Count <= 0)
						{
							var colorcode = item.Get("locked") ?? "";
							bool isParked = item.ContainsKey("colorcode") && item.Get("colorcode") == ParkedColor;
							// A row gets LockedColor only when it is locked ("1" or "true"),
							// ShowLock is on, another user holds the lock and the row is not
							// parked. Parked rows keep ParkedColor even when locked.
							if ((colorcode == "1" || colorcode.ToLower() == "true") && ShowLock && CurrentSession.Instance.LoginSettings.FullName != item.Get("lockedby") && !isParked)
							{
								item["colorcode"] = LockedColor;
							}
							else if ((item.Get("colorcode") ?? "").ToLower() == "ffffff")
							{
								item["colorcode"] = "000000";
							}
							Items.Add(item.ToObservable());
						}
					}
					// The first row is always selected after a rebuild, which also refreshes the
					// "Locked by" label for it.
					if (Items.Count > 0)
					{
						ItemTapped(Items[0]);
					}
				}
				catch { }
			});
		}
		/// <summary>
		/// Reads every file in the routine's parking folder and tags each one with ParkedColor. A
		/// read or parse failure stops reading and keeps only the files already added.
		/// </summary>
		public List<System.Collections.Generic.IDictionary<string, object>> GetParkedOrders(string searchText = "")
		{
			List<System.Collections.Generic.IDictionary<string, object>> items = new List<System.Collections.Generic.IDictionary<string, object>>();
			try
			{
				string directory = (Routine.EqualsIgnoreCase("receivelist") ? "Goodsreceipts" : Routine + "s");
				List<string> files = fileService.GetFiles(directory);
				if (files?.Count > 0)
				{
					foreach (var file in files)
					{
						var item = JsonConvert.DeserializeObject<System.Collections.Generic.IDictionary<string, object>>(fileService.ReadFile(file));
						item["colorcode"] = ParkedColor;
						items.Add(item);
					}
				}
			}
			catch { }
			// Filters in three passes, and each pass runs only if the previous one matched
			// nothing. First comes an exact receivelist match, then a case-insensitive substring
			// of suppliername, then an exact supplierno. Searching "ab" with no receivelist "ab"
			// keeps every order whose supplier name contains "AB" in any case.
			if (items.Count > 0 && !string.IsNullOrWhiteSpace(searchText))
			{
				//First search match in receivelist
				var f = items.Where(o => o.Get("receivelist") == searchText).ToList();
				//If no match, then search in suppliername
				if (f == null || f.Count == 0)
				{
					f = items.Where(o => (o.Get("suppliername") ?? "").ToLower().Contains(searchText.ToLower())).ToList();
				}
				//If no match, then search in supplierno
				if (f == null || f.Count == 0)
				{
					f = items.Where(o => o.Get("supplierno") == searchText).ToList();
				}
				items = f;
			}
			return items;
		}
		/// <summary>
		/// Appends to and returns the list passed in, so callers' parked rows come first. An online
		/// order is added only if its receivelist is not already present.
		/// </summary>
		public async Task<List<System.Collections.Generic.IDictionary<string, object>>> GetOnlineOrders(List<System.Collections.Generic.IDictionary<string, object>> items, string searchText = "", string filter = "query")
		{
			var receivelists = new List<System.Collections.Generic.IDictionary<string, object>>();
			string action = Routine.EqualsIgnoreCase("receivelist") ? "receivelist" : "custommodule/" + Routine;
			if (string.IsNullOrWhiteSpace(searchText))
			{
				receivelists = await apiCallManager.GetItems(action, "1.0", ReceivelistLimit, "", "", false, true);
			}
			else
			{
				receivelists = await apiCallManager.GetItems(action, "1.0", ReceivelistLimit, filter, searchText, false, true);
			}
			foreach (var item in receivelists)
			{
				if (items.Where(i => i.Get("receivelist") == item.Get("receivelist")).ToList().Count <= 0)
				{
					items.Add(item);
				}
			}
			return items;
		}
		/// <summary>
		/// Returns true when the key is handled here and false otherwise. F9, Enter and Back are
		/// ignored if they come within 300 ms of the last accepted press.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				int index = 0;
				switch (keyCode)
				{
					case KeyCode.F9:
						//This key must be implemented on all pages of the application 
						//If you need to change the implementation for some reason, be carefull
						if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
						{
							RunGetConfig();
							LastKeyDown = DateTime.Now;
						}
						return true;
					case KeyCode.DpadUp:
						// If SelectedItem is not in Items, IndexOf gives -1: Up then does nothing,
						// while Down selects Items[0] when the list has any rows.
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
						if (Items.Count > index + 1)
						{
							deviceService.RunOnMainThread(() =>
							{
								ItemTapped(Items[index + 1]);
							});
						}
						return true;
					// Enter opens the selected order only while the search text is blank.
					// Otherwise the switch falls through to return false, leaving the key
					// unhandled.
					case KeyCode.Enter:
						if (string.IsNullOrWhiteSpace(SearchText))
						{
							if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
							{
								EnterPressed();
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
			catch { }
			return false;
		}
		/// <summary>
		/// Async void, so exceptions thrown after the await cannot reach KeyDown; SelectOrder
		/// already reports its own errors.
		/// </summary>
		private async void EnterPressed()
		{
			try
			{
				if (SelectedItem != null)
				{
					await SelectOrder(SelectedItem);
				}
			}
			catch { }
		}
		/// <summary>
		/// Put the subscriptions to events in the method instead of constructor
		/// </summary>
		public override void Activate()
		{
			try
			{
				// Each handler is a single slot on a shared instance, so activating this page
				// replaces whichever handler was set before it. Deactivate clears all three.
				KeyEventHandler.Instance.KeyDown = KeyDown;
				ScannerService.Instance.Scanned = OnScanned;
				BarcodeCommandHandler.Instance.GoBack = GoBack;
			}
			catch { }
		}
		/// <summary>
		/// Unsubscribe to the events here
		/// </summary>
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
	}
}
