/*
 * Runs the screen where a user sets the source and destination warehouse for a stock-transfer
 * order, or for another routine that reuses this screen, and then either continues to line entry
 * or posts the order. The order is an ObservableDictionary kept as JSON in a folder named after
 * the routine: UpdateOrderFile writes it, GetStockTransfer reads a saved file back on "create",
 * and a successful send deletes it. OnNavigatingTo sets the routine from the session, applies
 * config and texts, then loads or creates the order and fills in the warehouses. OnNavigatedTo
 * sets focus and hooks key, scanner and barcode handlers, which Deactivate clears. Each warehouse
 * is looked up through ValidateWarehouse when its field loses focus, and again, if settings ask
 * for it, in ApproveWarehouses before continuing or sending.
 */
using StaticContext = PelleRix.GlobalContext;
using StaticSession = PelleRix.CurrentSession;
using Prism.Navigation;
using Prism.Commands;
using Newtonsoft.Json;
using System.Collections.Generic;
using PelleRix.Exceptions;
using System.Collections.Concurrent;
using System.Collections;
using System.Linq;
using Prism.AppModel;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Globalization;
using Plugin.Media.Abstractions;
using Plugin.Media;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Xml.Serialization;
using System.Runtime;

namespace PelleRix.ViewModels
{
	public class StockTransferSendPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
	{
		/// <summary>
		/// Services kept for this class's own calls; the same instances are also handed to the base
		/// constructor.
		/// </summary>
		private readonly INavigationService navigationService;
		private readonly ITimeService timeService;
		private readonly IConfigService configService;
		private readonly IDeviceService deviceService;
		private readonly IDialogService dialogService;
		private readonly IFileService fileService;
		private readonly IApiCallManager apiCallManager;

		public StockTransferSendPageViewModel(
			INavigationService navigationService,
			ITimeService timeService,
			ITranslationService translationService,
			IConfigService configService,
			IDeviceService deviceService,
			IDialogService dialogService,
			IFileService fileService,
			IApiCallManager apiCallManager,
			IBxRepository bxRepository,
			IDataService dataService,
			IToastService toastService,
			IErrorReportService errorReportService
		)
			: base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
		{
			this.navigationService = navigationService;
			this.timeService = timeService;
			this.configService = configService;
			this.deviceService = deviceService;
			this.dialogService = dialogService;
			this.fileService = fileService;
			this.apiCallManager = apiCallManager;

			// These are defaults. OnNavigatingTo may replace Routine with the session's current
			// routine, and Routine then picks the config section, the save folder, the client UI
			// screen key and the API resource.
			this.Routine = "stocktransfer";
			this.Screen = "stocktransfersend";
		}

		/// <summary>
		/// Each getter builds a new command object every time the property is read.
		/// </summary>
		public BxCommand GoBackCommand => new BxCommand(this.timeService, GoBack);
		public BxCommand SendCommand => new BxCommand(this.timeService, Send);
		public DelegateCommand WarehouseUnfocusedCommand => new DelegateCommand(WarehouseUnfocused);
		public BxCommand WarehouseCompletedCommand => new BxCommand(this.timeService, WarehouseCompleted);
		public DelegateCommand WarehouseToUnfocusedCommand => new DelegateCommand(WarehouseToUnfocused);
		/// <summary>
		/// The key string passed here is the parameter name that OnNavigatingTo checks for when the
		/// selection page returns an index.
		/// </summary>
		public BxCommand SelectWarehouseCommand => new BxCommand(this.timeService, async () =>
		{
			await this.RunSelectWarehouse("selectedWarehouse");
		});
		public BxCommand SelectWarehouseToCommand => new BxCommand(this.timeService, async () =>
		{
			await this.RunSelectWarehouse("selectedWarehouseTo");
		});

		public BxCommand ContinueCommand => new BxCommand(this.timeService, RunContinue);
		/// <summary>
		/// The warehouse checks run first on the calling thread so their alerts show before any
		/// work starts. Continue then runs on a pool thread with IsBusy set. An exception thrown
		/// inside the Task.Run delegate does not reach this catch, so Continue handles its own
		/// errors.
		/// </summary>
		private void RunContinue()
		{
			try
			{
				if (!ApproveWarehouses())
					return;

				this.IsBusy = true;
				Task.Run(() =>
				{
					Continue();
				});
			}
			catch (Exception ex)
			{
				this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Runs off the UI thread, so navigation, alerts and clearing IsBusy all go through
		/// RunOnMainThread.
		/// </summary>
		public void Continue()
		{
			try
			{
				Task.Delay(100).Wait();

				// The next page receives only a "create" flag and no order object, so the
				// warehouses reach the saved order only through this write.
				this.Order["warehouse"] = this.Warehouse;
				this.Order["warehouseto"] = this.WarehouseTo;
				this.UpdateOrderFile();

				var parameters = new NavigationParameters()
				{
					{ "create", "" }
				};
				this.deviceService.RunOnMainThread(() => {
					this.navigationService.NavigateAsync("PelleRix:///StockTransferPage", parameters);
				});
			}
			catch (Exception ex)
			{
				this.deviceService.RunOnMainThread(() => {
					this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
				});
			}
			finally
			{
				// IsBusy is cleared on the main thread whether navigation was queued or an error
				// was shown.
				this.deviceService.RunOnMainThread(() => {
					this.IsBusy = false;
				});
			}
		}



		/// <summary>
		/// The default of 90 is restored by SetDefaultConfig, can be replaced by the
		/// SendHeaderWidth setting, and is passed to AddClientUI.
		/// </summary>
		private double _sendHeaderWidth = 90;
		public double SendHeaderWidth
		{
			get => this._sendHeaderWidth;
			set => SetProperty(ref this._sendHeaderWidth, value);
		}



		private ObservableDictionary<string, object> _order;
		public ObservableDictionary<string, object> Order
		{
			get => this._order;
			set => SetProperty(ref this._order, value);
		}

		private string _warehouse;
		public string Warehouse
		{
			get => this._warehouse;
			set => SetProperty(ref this._warehouse, value);
		}
		private string _warehouseHeader;
		public string WarehouseHeader
		{
			get => this._warehouseHeader;
			set => SetProperty(ref this._warehouseHeader, value);
		}
		private string _warehousePlaceholder;
		public string WarehousePlaceholder
		{
			get => this._warehousePlaceholder;
			set => SetProperty(ref this._warehousePlaceholder, value);
		}
		private bool _showWarehouse = true;
		public bool ShowWarehouse
		{
			get => this._showWarehouse;
			set => SetProperty(ref this._showWarehouse, value);
		}
		private bool _warehouseFocused;
		public bool WarehouseFocused
		{
			get => this._warehouseFocused;
			set => SetProperty(ref this._warehouseFocused, value);
		}
		private Keyboard _warehouseKeyboard = Keyboard.Default;
		public Keyboard WarehouseKeyboard
		{
			get => this._warehouseKeyboard;
			set => SetProperty(ref this._warehouseKeyboard, value);
		}
		/// <summary>
		/// Turning selection on also hides the plain entry field. Turning it off does not bring the
		/// field back, which is why SetDefaultConfig sets ShowWarehouse to true on its own line.
		/// </summary>
		private bool _showWarehouseSelection;
		public bool ShowWarehouseSelection
		{
			get => this._showWarehouseSelection;
			set
			{
				SetProperty(ref this._showWarehouseSelection, value);
				if (value)
					this.ShowWarehouse = false;
			}
		}

		private string _warehouseName;
		public string WarehouseName
		{
			get => this._warehouseName;
			set => SetProperty(ref this._warehouseName, value);
		}

		private string _warehouseNameHeader;
		public string WarehouseNameHeader
		{
			get => this._warehouseNameHeader;
			set => SetProperty(ref this._warehouseNameHeader, value);
		}
		private bool _showWarehouseName;
		public bool ShowWarehouseName
		{
			get => this._showWarehouseName;
			set => SetProperty(ref this._showWarehouseName, value);
		}


		/// <summary>
		/// Unlike Warehouse, this starts as "". SetWarehouses leaves it unchanged when neither the
		/// order nor the config gives a destination.
		/// </summary>
		private string _warehouseTo = "";
		public string WarehouseTo
		{
			get => this._warehouseTo;
			set => SetProperty(ref this._warehouseTo, value);
		}
		private string _warehouseToHeader;
		public string WarehouseToHeader
		{
			get => this._warehouseToHeader;
			set => SetProperty(ref this._warehouseToHeader, value);
		}
		private string _warehouseToPlaceholder;
		public string WarehouseToPlaceholder
		{
			get => this._warehouseToPlaceholder;
			set => SetProperty(ref this._warehouseToPlaceholder, value);
		}
		private bool _showWarehouseTo = true;
		public bool ShowWarehouseTo
		{
			get => this._showWarehouseTo;
			set => SetProperty(ref this._showWarehouseTo, value);
		}
		private bool _warehouseToFocused;
		public bool WarehouseToFocused
		{
			get => this._warehouseToFocused;
			set => SetProperty(ref this._warehouseToFocused, value);
		}
		private bool _showWarehouseToSelection;
		public bool ShowWarehouseToSelection
		{
			get => this._showWarehouseToSelection;
			set
			{
				SetProperty(ref this._showWarehouseToSelection, value);
				if (value)
					this.ShowWarehouseTo = false;
			}
		}

		private string _warehouseToName;
		public string WarehouseToName
		{
			get => this._warehouseToName;
			set => SetProperty(ref this._warehouseToName, value);
		}

		private string _warehouseToNameHeader;
		public string WarehouseToNameHeader
		{
			get => this._warehouseToNameHeader;
			set => SetProperty(ref this._warehouseToNameHeader, value);
		}
		private bool _showWarehouseToName;
		public bool ShowWarehouseToName
		{
			get => this._showWarehouseToName;
			set => SetProperty(ref this._showWarehouseToName, value);
		}




		private string _backButtonText;
		public string BackButtonText
		{
			get => this._backButtonText;
			set => SetProperty(ref this._backButtonText, value);
		}
		private bool _showBackButton = true;
		public bool ShowBackButton
		{
			get => this._showBackButton;
			set => SetProperty(ref this._showBackButton, value);
		}
		private string _sendButtonText;
		public string SendButtonText
		{
			get => this._sendButtonText;
			set => SetProperty(ref this._sendButtonText, value);
		}
		private bool _showSendButton = true;
		public bool ShowSendButton
		{
			get => this._showSendButton;
			set => SetProperty(ref this._showSendButton, value);
		}
		private string _continueButtonText;
		public string ContinueButtonText
		{
			get => this._continueButtonText;
			set => SetProperty(ref this._continueButtonText, value);
		}
		private bool _showContinueButton;
		public bool ShowContinueButton
		{
			get => this._showContinueButton;
			set => SetProperty(ref this._showContinueButton, value);
		}


		/// <summary>
		/// Looks the destination up only when its name is shown. Any exception from
		/// ValidateWarehouse is swallowed and treated as not found, so the name is cleared and the
		/// typed code is left as entered.
		/// </summary>
		private void WarehouseToUnfocused()
		{
			try
			{
				if (this.ShowWarehouseToName)
				{
					IDictionary<string, object> warehouseDict = null;
					try
					{
						warehouseDict = this.ValidateWarehouse(this.WarehouseTo);
					}
					catch { }
					// On a match, both the code and the name are taken from the lookup result. For
					// example, a typed "2" that comes back as warehouse "2" with a name fills in
					// that name and keeps the returned code.
					if (!String.IsNullOrWhiteSpace(warehouseDict?.Get("warehouse")))
						this.UpdateWarehouseTo(warehouseDict.Get("warehouse"), warehouseDict.Get("warehousename"));
					else
						this.WarehouseToName = "";
				}
			}
			catch (Exception ex)
			{
				this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
			}
		}

		public void UpdateWarehouseTo(string warehouseTo, string warehouseToName)
		{
			this.WarehouseTo = warehouseTo;
			this.WarehouseToName = warehouseToName;
		}

		/// <summary>
		/// With a hardware keyboard, completing the source field moves focus to the destination
		/// field; with a soft keyboard nothing happens.
		/// </summary>
		public void WarehouseCompleted()
		{
			try
			{
				if (StaticSession.Instance.HardwareKeyboard)
					this.WarehouseToFocused = true;
			}
			catch (Exception ex)
			{
				this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// Mirrors WarehouseToUnfocused for the source warehouse: it acts only when the name is
		/// shown and treats a failed lookup as no match.
		/// </summary>
		private void WarehouseUnfocused()
		{
			try
			{
				if (this.ShowWarehouseName)
				{
					IDictionary<string, object> warehouseDict = null;
					try
					{
						warehouseDict = this.ValidateWarehouse(this.Warehouse);
					}
					catch { }
					if (!String.IsNullOrWhiteSpace(warehouseDict?.Get("warehouse")))
						this.UpdateWarehouse(warehouseDict.Get("warehouse"), warehouseDict.Get("warehousename"));
					else
						this.WarehouseName = "";
				}
			}
			catch (Exception ex)
			{
				this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
			}
		}

		public void UpdateWarehouse(string warehouse, string warehouseName)
		{
			this.Warehouse = warehouse;
			this.WarehouseName = warehouseName;
		}

		/// <summary>
		/// The folder is "StockTransfers" for the stocktransfer routine in any letter case,
		/// otherwise the routine name plus "s" (routine "move" gives "moves"). A GUID file name is
		/// made once and stored inside the order. Later writes then overwrite the same file, and
		/// SendStockTransfer can find it to delete it.
		/// </summary>
		public void UpdateOrderFile()
		{
			var routineFolder = this.Routine.EqualsIgnoreCase("stocktransfer") ? "StockTransfers" : this.Routine + "s";
			string filename;
			if (this.Order.ContainsKey("filename"))
			{
				filename = this.Order.Get("filename");
			}
			else
			{
				this.Order["filename"] = filename = $"{Guid.NewGuid()}.json";
			}

			if (!this.fileService.DirectoryExists(routineFolder))
				this.fileService.CreateDirectory(routineFolder);

			// The whole dictionary is serialized, including its "filename" entry.
			var fileContent = JsonConvert.SerializeObject(this.Order);
			this.fileService.WriteFile(routineFolder + "/" + filename, fileContent);
		}

		public void GoBack()
		{
			try
			{
				this.deviceService.RunOnMainThread(() => {
					this.navigationService.GoBackAsync();
				});
			}
			catch (Exception ex)
			{
				this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// A side counts as shown if either its entry field or its selection list is visible, since
		/// turning on selection hides the entry field. With RequireWarehouse "true", a blank value
		/// on any shown side gives one combined alert. With ValidateWarehouse "true", the source is
		/// checked before the destination and the first failure stops, so at most one alert
		/// appears. Hidden sides are never checked, and the method returns true when neither
		/// setting is "true".
		/// </summary>
		public bool ApproveWarehouses()
		{
			var showWarehouse = this.ShowWarehouse || this.ShowWarehouseSelection;
			var showWarehouseTo = this.ShowWarehouseTo || this.ShowWarehouseToSelection;
			if (this.configService.GetSetting(this.Routine, "RequireWarehouse") == "true")
			{
				if ((showWarehouse && String.IsNullOrWhiteSpace(this.Warehouse)) || (showWarehouseTo && String.IsNullOrWhiteSpace(this.WarehouseTo)))
				{
					this.dialogService.DisplayAlert(Text("Error"), Text("From and to warehouse is required"), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
					return false;
				}
			}

			if (this.configService.GetSetting(this.Routine, "ValidateWarehouse") == "true")
			{
				if (showWarehouse && !this.ValidateFromWarehouse())
					return false;
				if (showWarehouseTo && !this.ValidateToWarehouse())
					return false;
			}

			return true;
		}

		/// <summary>
		/// Unlike the unfocus handler, exceptions from ValidateWarehouse are not caught here; they
		/// reach the catch in RunContinue or Send. A match replaces the code and name with the
		/// lookup result, and a miss clears the name and puts focus back on the field.
		/// </summary>
		public bool ValidateFromWarehouse()
		{
			var warehouseDict = this.ValidateWarehouse(this.Warehouse);
			if (String.IsNullOrWhiteSpace(warehouseDict?.Get("warehouse")))
			{
				this.dialogService.DisplayAlert(Text("Error"), Text("Warehouse") + " " + this.Warehouse + " " + Text("not valid"), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
				this.WarehouseName = "";
				this.WarehouseFocused = true;
				return false;
			}
			this.UpdateWarehouse(warehouseDict.Get("warehouse"), warehouseDict.Get("warehousename"));
			return true;
		}

		/// <summary>
		/// Same steps as ValidateFromWarehouse, applied to the destination fields.
		/// </summary>
		public bool ValidateToWarehouse()
		{
			var warehouseDict = this.ValidateWarehouse(this.WarehouseTo);
			if (String.IsNullOrWhiteSpace(warehouseDict?.Get("warehouse")))
			{
				this.dialogService.DisplayAlert(Text("Error"), Text("New Warehouse") + " " + this.WarehouseTo + " " + Text("not valid"), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
				this.WarehouseToName = "";
				this.WarehouseToFocused = true;
				return false;
			}
			this.UpdateWarehouseTo(warehouseDict.Get("warehouse"), warehouseDict.Get("warehousename"));
			return true;
		}

		/// <summary>
		/// Reached from SendCommand and from F1. The confirm dialog is skipped only when
		/// ShowSendDialog is exactly "false"; a missing value still shows it. IsBusy is set only
		/// after approval and confirmation, and SendStockTransfer clears it in its finally block.
		/// </summary>
		private async void Send()
		{
			try
			{
				if (!ApproveWarehouses())
					return;

				if (this.configService.GetSetting(this.Routine, "ShowSendDialog") != "false")
				{
					var doSend = await this.dialogService.DisplayAlert(Text("Send?"), Text("Send stocktransfer?"), Text("YES"), Text("NO"), false);
					if (doSend == false)
						return;
				}
				this.IsBusy = true;

				await this.SendStockTransfer();
			}
			catch (Exception ex)
			{
				this.deviceService.RunOnMainThread(() => {
					this.dialogService.DisplayAlert(Text("Error"), Text("Could not send stocktransfer") + ". " + Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
				});
			}
		}

		/// <summary>
		/// Checks the lines, stamps warehouses and optional location checks onto the order, posts
		/// it, deletes the saved file and returns to the menu. Any return or error before the post
		/// leaves the order unsent and its file in place.
		/// </summary>
		public async Task SendStockTransfer()
		{
			try
			{
				// Lines must be stored as an ObservableCollection of ObservableDictionary. If they
				// are missing or empty the send stops; IsBusy is still cleared by the finally
				// block.
				var lines = this.Order.Get<ObservableCollection<ObservableDictionary<string, object>>>("lines");
				if (lines == null || !lines.Any())
				{
					this.deviceService.RunOnMainThread(() => {
						this.dialogService.DisplayAlert(Text("Error"), Text("No lines to send"), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
					});
					return;
				}

				this.Order.SetEmployeeOnOrder(this.Routine);
				this.Order.SetCfgValuesOnOrder(StaticContext.Instance.DeviceConfig, this.Routine);
				this.Order["warehouse"] = this.Warehouse;
				this.Order["warehouseto"] = this.WarehouseTo;
				// Every line receives the header's source and destination warehouses. When
				// ValidateLocation is "true", each line's newlocation is checked against the
				// destination warehouse.
				foreach (ObservableDictionary<string, object> line in lines)
				{
					line["warehouse"] = this.Warehouse;
					line["warehouseto"] = this.WarehouseTo;
					if (this.configService.GetSetting(this.Routine, "ValidateLocation") == "true")
					{
						var locationDict = this.ValidateLocation(this.Order.Get("warehouseto"), line.Get("newlocation"), line.Get("productno"));
						string location = locationDict?.Get("location");
						// The first bad line stops the whole send. Lines handled before it keep
						// the values already written to them. An example message is "Location A1
						// not valid on line with productno: 100 and batchno: B7", where the batch
						// part appears only if the line has one.
						if (String.IsNullOrWhiteSpace(line.Get("newlocation")) || String.IsNullOrWhiteSpace(location))
						{
							var text = String.IsNullOrWhiteSpace(line.Get("newlocation")) ? Text("Location must be entered") : Text("Location") + " " + line.Get("newlocation") + " " + Text("not valid");
							text += " " + Text("on line with productno") + ": " + line.Get("productno");
							if (!String.IsNullOrWhiteSpace(line.Get("batchno")))
								text += " " + Text("and batchno") + ": " + line.Get("batchno");
							await this.dialogService.DisplayAlert(Text("Error"), text, Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
							return;
						}

						// Both "warning" and "true" turn the location type check on, and the raw
						// setting is passed along so ValidateLocationType can tell the two apart.
						var checkLocationType = this.configService.GetSetting(this.Routine, "ValidateLocationType");
						bool validateLocationType = (checkLocationType == "warning" || checkLocationType == "true");
						var locationType = locationDict.Get("locationtype");
						if (validateLocationType && !await this.ValidateLocationType(line, location, locationType, checkLocationType, true, false))
							return;

						// The typed location is replaced by the value the lookup returned, and the
						// location id is stored only when the lookup gave one.
						line["newlocation"] = locationDict.Get("location");
						if (!String.IsNullOrWhiteSpace(locationDict.Get("locationid")))
							line["newlocationid"] = locationDict.Get("locationid");
					}
				}

				// Gives "stocktransfer" for the standard routine, otherwise
				// "custommodule/<routine>".
				var sendResource = this.Routine.EqualsIgnoreCase("stocktransfer") ? "stocktransfer" : "custommodule" + "/" + this.Routine;
				var response = await this.apiCallManager.Post(sendResource, "1.0", this.Order, null);

				// A failed response becomes an exception carrying the error text, or the status
				// code if there is none, and the catch below shows it.
				if (!response.Success)
					throw new PelleRix.Exceptions.BxException(response.Error ?? response.StatusCode.ToString());

				// The id shown to the user is the first row's orderno, then its id, or "" when the
				// response has no rows.
				var data = response.Data?.ToDictionaryList();
				var id = "";
				if (data != null && data.Any())
				{
					id = data.First().Get("orderno");
					if (String.IsNullOrWhiteSpace(id))
						id = data.First().Get("id");
				}

				// The local file is deleted only after a successful post, using the same folder
				// rule as UpdateOrderFile.
				var filename = this.Order.Get("filename");
				var routineFolder = this.Routine.EqualsIgnoreCase("stocktransfer") ? "StockTransfers" : this.Routine + "s";
				var filepath = routineFolder + "/" + filename;
				if (this.fileService.FileExists(filepath))
					this.fileService.DeleteFile(filepath);

				var sendMessage = this.GetSendMessage(id, response.Warning);
				// The completion alert plays a sound only when the server returned a warning and
				// sounds are not turned off.
				var sound = !String.IsNullOrWhiteSpace(response.Warning) && this.configService.GetSetting("system", "sounds") != "false";
				this.deviceService.RunOnMainThread(() => {
					this.dialogService.DisplayAlert(Text("Complete"), sendMessage, Text("OK"), sound);
				});

				this.deviceService.RunOnMainThread(() => {
					this.navigationService.NavigateAsync("PelleRix:///MenuPage");
				});
			}
			catch (Exception ex)
			{
				this.deviceService.RunOnMainThread(() => {
					this.dialogService.DisplayAlert(Text("Error"), Text("Could not send stocktransfer") + ". " + Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
				});
			}
			finally
			{
				this.deviceService.RunOnMainThread(() => {
					this.IsBusy = false;
				});
			}
		}

		/// <summary>
		/// Builds the success text. An id of "123" with warning "Low stock" gives "…sent with id
		/// 123.\n\nWARNING!\nLow stock", with each piece translated. A blank id or "0" leaves out
		/// the id part.
		/// </summary>
		public string GetSendMessage(string id, string warning)
		{
			var sendMessage = Text("Stocktransfer was successfully sent");
			if (!String.IsNullOrWhiteSpace(id) && id != "0")
				sendMessage += " " + Text("with id") + " " + id;
			if (!String.IsNullOrWhiteSpace(warning))
				sendMessage += $".\n\n{Text("WARNING!")}\n{Text(warning)}";

			return sendMessage;
		}

		/// <summary>
		/// The parameter branches are exclusive and checked in this order: a passed order,
		/// "create", a returned source index, a returned destination index, then a combo-box
		/// selection. Config and texts are applied first because every branch relies on the routine
		/// they use.
		/// </summary>
		public async void OnNavigatingTo(NavigationParameters parameters)
		{
			try
			{
				if (!String.IsNullOrWhiteSpace(StaticSession.Instance.CurrentRoutine) && !this.Routine.EqualsIgnoreCase(StaticSession.Instance.CurrentRoutine))
					this.Routine = StaticSession.Instance.CurrentRoutine;

				this.ApplyConfig();
				this.TranslateText();

				if (parameters.ContainsKey("order"))
				{
					this.Order = parameters.GetValue<ObservableDictionary<string, object>>("order");
					this.SetWarehouses();
				}
				else if (parameters.ContainsKey("create"))
				{
					//Create new Order
					this.ShowSendButton = false;
					this.ShowContinueButton = true;
					var routineFolder = this.Routine.EqualsIgnoreCase("stocktransfer") ? "StockTransfers" : this.Routine + "s";
					var filenames = this.fileService.GetFiles(routineFolder, "");
					if (filenames?.Count > 0)
						this.GetStockTransfer(filenames[0]);

					// If nothing was loaded, Order keeps its current value; a new empty dictionary
					// is made only when it is still null.
					if (this.Order == null)
						this.Order = new ObservableDictionary<string, object>();
					this.SetWarehouses();
				}
				else if (parameters.ContainsKey("selectedWarehouse"))
				{
					// The value is an index into the base class's Warehouses list. An index out of
					// range throws and ends up in the alert below.
					var warehouseI = parameters.GetValue<int>("selectedWarehouse");
					var warehouseDict = this.Warehouses[warehouseI];
					this.UpdateWarehouse(warehouseDict.Get("warehouse"), warehouseDict.Get("warehousename"));
				}
				else if (parameters.ContainsKey("selectedWarehouseTo"))
				{
					var warehouseI = parameters.GetValue<int>("selectedWarehouseTo");
					var warehouseDict = this.Warehouses[warehouseI];
					this.UpdateWarehouseTo(warehouseDict.Get("warehouse"), warehouseDict.Get("warehousename"));
				}
				else if (parameters?.ContainsKey("selectedComboBoxItem") ?? false)
				{
					this.ComboBox_ItemSelected(parameters);
				}

				// Called for every branch, but it only acts on a fresh (New) navigation.
				this.AddClientUIToPage(parameters);
			}
			catch (Exception ex)
			{
				await this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
			}
		}

		/// <summary>
		/// The source comes from the order, then the FromWarehouse setting, then the login
		/// warehouse. The destination comes from the order, then ToWarehouse, and otherwise stays
		/// unchanged. Each side then runs its unfocus handler to fill the name.
		/// </summary>
		public void SetWarehouses()
		{
			if (!String.IsNullOrWhiteSpace(this.Order.Get("warehouse")))
				this.Warehouse = this.Order.Get("warehouse");
			else if (!String.IsNullOrWhiteSpace(this.configService.GetSetting(this.Routine, "FromWarehouse")))
				this.Warehouse = this.configService.GetSetting(this.Routine, "FromWarehouse");
			else
				this.Warehouse = StaticSession.Instance.LoginSettings.Warehouse;
			this.WarehouseUnfocused();

			if (!String.IsNullOrWhiteSpace(this.Order.Get("warehouseto")))
				this.WarehouseTo = this.Order.Get("warehouseto");
			else if (!String.IsNullOrWhiteSpace(this.configService.GetSetting(this.Routine, "ToWarehouse")))
				this.WarehouseTo = this.configService.GetSetting(this.Routine, "ToWarehouse");
			this.WarehouseToUnfocused();
		}

		/// <summary>
		/// Replaces Order with the file's contents. If the file does not exist, the current order
		/// is left as it is.
		/// </summary>
		public void GetStockTransfer(string filename)
		{
			if (fileService.FileExists(filename))
			{
				var fileContent = this.fileService.ReadFile(filename);
				this.Order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileContent);
			}
		}

		/// <summary>
		/// Runs only on New navigation, so returning from a selection page does not add the client
		/// UI again. The screen key is "StockTransferSend", or "&lt;routine&gt;_StockTransferSend"
		/// for other routines. Head value changes are wired to save the order file, and any
		/// exception is ignored.
		/// </summary>
		public void AddClientUIToPage(NavigationParameters parameters)
		{
			try
			{
				if (parameters.GetNavigationMode() == NavigationMode.New)
				{
					var screen = this.Routine.EqualsIgnoreCase("StockTransfer") ? "StockTransferSend" : this.Routine + "_StockTransferSend";
					this.AddClientUI?.Invoke("Order", null, null, screen, this.SendHeaderWidth);
					this.HeadValuesChanged = new Action(this.ClientUIHeadValuesChanged);
				}
			}
			catch { }
		}
		/// <summary>
		/// Saves the order whenever client UI head values change; errors while saving are dropped.
		/// </summary>
		public void ClientUIHeadValuesChanged()
		{
			try
			{
				this.UpdateOrderFile();
			}
			catch { }
		}

		public override void TranslateText()
		{
			this.WarehouseHeader = Text("Warehouse") + ":";
			this.WarehouseToHeader = Text("New WH") + ":";
			this.WarehouseNameHeader = Text("Name") + ":";
			this.WarehouseToNameHeader = Text("Name") + ":";
			this.WarehouseToPlaceholder = Text("New Warehouse");
			this.WarehousePlaceholder = Text("Warehouse");
			this.BackButtonText = Text("BACK");
			this.SendButtonText = Text("SEND");
			this.ContinueButtonText = Text("CONTINUE");
		}

		/// <summary>
		/// Defaults are restored first, so settings from a previous call do not carry over. For the
		/// show settings, a blank value keeps the default and any non-blank value other than "true"
		/// means false.
		/// </summary>
		public override void ApplyConfig()
		{
			SetDefaultConfig();
			var showWarehouse = this.configService.GetSetting(this.Routine, "ShowWarehouse");
			if (!String.IsNullOrWhiteSpace(showWarehouse))
				this.ShowWarehouse = showWarehouse == "true";

			var showWarehouseTo = this.configService.GetSetting(this.Routine, "ShowWarehouseTo");
			if (!String.IsNullOrWhiteSpace(showWarehouseTo))
				this.ShowWarehouseTo = showWarehouseTo == "true";

			// A name is shown only when its field is visible and ShowWarehouseName is "true".
			var showWarehouseName = this.configService.GetSetting(this.Routine, "ShowWarehouseName") == "true";
			this.ShowWarehouseName = this.ShowWarehouse && showWarehouseName;
			this.ShowWarehouseToName = this.ShowWarehouseTo && showWarehouseName;

			// This is worked out after the name flags. When selection turns on and hides the entry
			// field, the name flag still reflects the earlier visibility.
			var showWarehouseSelection = this.configService.GetSetting(this.Routine, "ShowWarehouseSelection") == "true";
			this.ShowWarehouseSelection = this.ShowWarehouse && showWarehouseSelection;
			this.ShowWarehouseToSelection = this.ShowWarehouseTo && showWarehouseSelection;

			var showBackButton = this.configService.GetSetting(this.Routine, "ShowBackButton");
			if (!String.IsNullOrWhiteSpace(showBackButton))
				this.ShowBackButton = showBackButton == "true";

			var numericWarehouse = this.configService.GetSetting(this.Routine, "NumericWarehouse");
			if (numericWarehouse == "true")
				this.WarehouseKeyboard = Keyboard.Numeric;

			var sendHeaderWidthStr = this.configService.GetSetting(this.Routine, "SendHeaderWidth");
			// With only AllowDecimalPoint and the invariant culture, "120.5" parses to 120.5.
			// Values such as "1,5", "-10" or " 100" fail and leave the width at 90.
			if (double.TryParse(sendHeaderWidthStr, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double sendHeaderWidth))
				this.SendHeaderWidth = sendHeaderWidth;

		}

		public void SetDefaultConfig()
		{
			this.ShowWarehouse = true;
			this.ShowWarehouseTo = true;
			this.ShowWarehouseName = false;
			this.ShowWarehouseToName = false;
			this.ShowWarehouseSelection = false;
			this.ShowWarehouseToSelection = false;
			this.ShowBackButton = true;
			this.SendHeaderWidth = 90;
			this.WarehouseKeyboard = Keyboard.Default;
		}

		/// <summary>
		/// With a hardware keyboard and no selection list, focus goes to the source field if it is
		/// empty, otherwise to the destination field. Activation is then switched on.
		/// </summary>
		public override void OnNavigatedTo(NavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			if (!this.ShowWarehouseSelection && StaticSession.Instance.HardwareKeyboard)
			{
				if (String.IsNullOrWhiteSpace(this.Warehouse))
					this.WarehouseFocused = true;
				else
					this.WarehouseToFocused = true;
			}
			this.IsNavigating = false;
			RunActivation(true);
		}

		#region Activation
		/// <summary>
		/// F1 sends, F9 runs RunGetConfig and Back goes back. All three share one 300 ms debounce
		/// through LastKeyDown. For example, F1 at 0 ms sends, F1 at 200 ms is ignored, and F1 at
		/// 350 ms sends again. Handled keys return true even when ignored, while other keys and
		/// exceptions return false.
		/// </summary>
		public bool? KeyDown(KeyCode keyCode)
		{
			try
			{
				switch (keyCode)
				{
					case KeyCode.F1:
						{
							if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
							{
								this.Send();
								this.LastKeyDown = DateTime.Now;
							}

							return true;
						}
					case KeyCode.F9:
						{
							if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
							{
								this.RunGetConfig();
								this.LastKeyDown = DateTime.Now;
							}

							return true;
						}
					case KeyCode.Back:
						{
							if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
							{
								this.GoBack();
								this.LastKeyDown = DateTime.Now;
							}

							return true;
						}
				}
			}
			catch
			{
			}

			return false;
		}
		/// <summary>
		/// Puts this page's handlers into the single slot of each shared singleton, replacing
		/// whatever was there until Deactivate sets them to null.
		/// </summary>
		public override void Activate()
		{
			try
			{
				KeyEventHandler.Instance.KeyDown = this.KeyDown;
				ScannerService.Instance.Scanned = this.OnScanned;
				BarcodeCommandHandler.Instance.GoBack = this.GoBack;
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
		/// ValidateScannerData throws unless Extra has entries, so the loop only runs on scans with
		/// extra data. Warehouse keys, matched ignoring case, set the field and run its lookup.
		/// Every other key is copied into the order as it is, without saving the file.
		/// </summary>
		public void OnScanned(ScannerData scannerData)
		{
			try
			{

				this.ValidateScannerData(scannerData);

				foreach (KeyValuePair<string, object> kvp in scannerData.Extra)
				{
					if (kvp.Key.EqualsIgnoreCase("warehouse"))
					{
						this.Warehouse = kvp.Value.ToString();
						this.WarehouseUnfocused();
					}
					else if (kvp.Key.EqualsIgnoreCase("warehouseto"))
					{
						this.WarehouseTo = kvp.Value.ToString();
						this.WarehouseToUnfocused();
					}
					else
					{
						this.Order[kvp.Key] = kvp.Value;
					}
				}

			}
			catch (Exception ex)
			{
				this.deviceService.RunOnMainThread(() => {
					this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), this.configService.GetSetting("system", "sounds") != "false");
				});
			}
		}

		/// <summary>
		/// Returns normally only when Error is blank and Extra is not empty. Otherwise it always
		/// throws, naming the first field that has a value in the order checked, or "No data in
		/// input" when none does.
		/// </summary>
		public void ValidateScannerData(ScannerData scannerData)
		{
			if (!String.IsNullOrWhiteSpace(scannerData.Error))
				throw new BxException(scannerData.Error);

			if (scannerData.Extra?.Count > 0)
				return;

			if (!String.IsNullOrWhiteSpace(scannerData.GTIN))
				throw new BxException("Cannot scan only gtin here");
			if (!String.IsNullOrWhiteSpace(scannerData.Batchno))
				throw new BxException("Cannot scan only batchno here");
			if (!String.IsNullOrWhiteSpace(scannerData.Serialno))
				throw new BxException("Cannot scan only serialno here");
			if (scannerData.ExpiryDate != null)
				throw new BxException("Cannot scan only expiry date here");
			if (scannerData.BestBeforeDate != null)
				throw new BxException("Cannot scan only best before date here");
			if (scannerData.ProductionDate != null)
				throw new BxException("Cannot scan only production date here");
			if (!String.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !String.IsNullOrWhiteSpace(scannerData.SerialnoTo))
				throw new BxException("Cannot scan only serialno from/to here");
			if (scannerData.SerialnoList?.Count > 0)
				throw new BxException("Cannot scan only serialno list here");

			throw new BxException("No data in input");
		}


		#endregion
	}
}
