/*
 * Shows a list of items handed in by the caller and returns the zero-based index of the one the
 * user picks. OnNavigatingTo applies config and translated headers first, then reads the items,
 * headers and column widths from the navigation parameters. As a result, parameters win over
 * config and config wins over the built-in defaults. A tap, or Enter on a hardware keyboard, calls
 * SelectItem, which navigates back with the index under the caller-chosen parameter name. While
 * the page is active, hardware keys arrive through Activate, and Up and Down step the selection.
 */
using System;
using System.Collections.Generic;
using Prism.Unity;
using Prism.Mvvm;
using Prism.Services;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

using static PelleRix.Extensions;
using System.Linq;

namespace PelleRix.ViewModels
{
    public class ItemListPageViewModel : BxViewModel, INavigationAware
    {
        // services
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;

        // parameter
        public string ReturnParameterName { get; set; }
        private List<ListItem> _items;
        public List<ListItem> Items
        {
            get { return _items; }
            set { SetProperty(ref _items, value); }
        }
        private ListItem _selectedItem;
        public ListItem SelectedItem
        {
            get { return _selectedItem; }
            set { SetProperty(ref _selectedItem, value); }
        }

        // text
        private string _idColumnHeader;
        public string IdColumnHeader
        {
            get { return _idColumnHeader; }
            set { SetProperty(ref _idColumnHeader, value); }
        }

        /// <summary>
        /// Widths start at 30 and 70 for Id and Name and 0 for the extra column. The extra column
        /// stays at 0 unless an item has Extra text or the "column3width" parameter is passed.
        /// </summary>
        private GridLength _idColumnWidth = 30d.GetGridLength();
        public GridLength IdColumnWidth
        {
            get { return _idColumnWidth; }
            set { SetProperty(ref _idColumnWidth, value); }
        }

        private string _nameColumnHeader;
        public string NameColumnHeader
        {
            get { return _nameColumnHeader; }
            set { SetProperty(ref _nameColumnHeader, value); }
        }

        private GridLength _nameColumnWidth = 70d.GetGridLength();
        public GridLength NameColumnWidth
        {
            get { return _nameColumnWidth; }
            set { SetProperty(ref _nameColumnWidth, value); }
        }

        private string _extraColumnHeader = "";
        public string ExtraColumnHeader
        {
            get { return _extraColumnHeader; }
            set { SetProperty(ref _extraColumnHeader, value); }
        }

        private GridLength _extraColumnWidth = 0d.GetGridLength();
        public GridLength ExtraColumnWidth
        {
            get { return _extraColumnWidth; }
            set { SetProperty(ref _extraColumnWidth, value); }
        }

        private string _backButtonText;
        public string BackButtonText
        {
            get { return _backButtonText; }
            set { SetProperty(ref _backButtonText, value); }
        }

        public ItemListPageViewModel(INavigationService navigationService, ITimeService timeService, ITranslationService translationService, IConfigService configService, IDialogService dialogService, IDeviceService deviceService, IApiCallManager apiCallManager, IBxRepository bxRepository, IDataService dataService, IFileService fileService, IToastService toastService, IErrorReportService errorReportService) : base(navigationService, apiCallManager, bxRepository, configService, deviceService, dialogService, translationService, dataService, fileService, toastService, errorReportService)
        {
            this.navigationService = navigationService;
            this.timeService = timeService;
            this.configService = configService;
            this.dialogService = dialogService;
            this.deviceService = deviceService;

            this.Routine = "general";
            this.Screen = "listview";
        }

        // -----------------------------
        // ListView Commands
        // -----------------------------
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);
        /// <summary>
        /// Unlike the BxCommand wrappers, this is a plain DelegateCommand that receives the tapped
        /// ListItem. Each property read makes a new command.
        /// </summary>
        public DelegateCommand<ListItem> ItemTappedCommand => new DelegateCommand<ListItem>(ItemTapped);
        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    navigationService.GoBackAsync();
                });
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }
        /// <summary>
        /// Records the tapped item before SelectItem, which looks up that item's index.
        /// </summary>
        private void ItemTapped(ListItem item)
        {
            try
            {
                SelectedItem = item;
                SelectItem();
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }

        /// <summary>
        /// Returns the item's position in Items, not the item itself: picking the third item sends
        /// 2. If SelectedItem is null or not in Items, IndexOf gives -1 and -1 is sent. The back
        /// navigation with these parameters is posted to the main thread.
        /// </summary>
        public void SelectItem()
        {
            var index = Items.IndexOf(SelectedItem);
            var returnParameterName = string.IsNullOrWhiteSpace(ReturnParameterName) ? "selectedItem" : ReturnParameterName;
            NavigationParameters parameters = new NavigationParameters
            {
                { returnParameterName, index }
            };
            deviceService.RunOnMainThread(() =>
            {
                this.navigationService.GoBackAsync(parameters);
            });
        }

        // -------------------------------------------------------------------
        // Navigating To - get parameters and apply config
        // -------------------------------------------------------------------
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                ApplyConfig();
                TranslateText();
                // get items and return variable parameters
                if (parameters.ContainsKey("items"))
                {
                    Items = parameters.GetValue<List<ListItem>>("items");
                    // The extra column only gets a width when some item has non-blank Extra text.
                    // It then uses the routine's ItemListExtraColumnWidth if that parses, else 15.
                    // Parsing uses invariant culture and allows a decimal point but no sign or
                    // spaces: "12.5" gives 12.5, while "12,5" and "-5" fail and fall back to 15.
                    var hasExtra = Items.Any(i => !string.IsNullOrWhiteSpace(i.Extra));
                    if (double.TryParse(configService.GetSetting(Routine, "ItemListExtraColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var extraColumnWidthD) && hasExtra)
                    {
                        ExtraColumnWidth = extraColumnWidthD.GetGridLength();
                    }
                    else if (hasExtra)
                    {
                        ExtraColumnWidth = 15d.GetGridLength(); // Default value for Extra column width is 15%
                    }
                }
                if (parameters.ContainsKey("returnParameterName"))
                {
                    ReturnParameterName = parameters.GetValue<string>("returnParameterName");
                }
                // Headers passed as parameters replace the translated ones TranslateText set just
                // above.
                if (parameters.ContainsKey("header1"))
                {
                    IdColumnHeader = parameters.GetValue<string>("header1");
                }
                if (parameters.ContainsKey("header2"))
                {
                    NameColumnHeader = parameters.GetValue<string>("header2");
                }
                if (parameters.ContainsKey("header3"))
                {
                    ExtraColumnHeader = parameters.GetValue<string>("header3");
                }
                if (parameters.ContainsKey("column1width"))
                {
                    IdColumnWidth = parameters.GetValue<double>("column1width").GetGridLength();
                }
                if (parameters.ContainsKey("column2width"))
                {
                    NameColumnWidth = parameters.GetValue<double>("column2width").GetGridLength();
                }
                if (parameters.ContainsKey("column3width"))
                {
                    // Overrides the extra-column width even when no item has Extra text. A zero
                    // width for it still comes only from the default.
                    ExtraColumnWidth = parameters.GetValue<double>("column3width").GetGridLength();
                }
            }
            catch (Exception ex) { dialogService.DisplayAlert(Text("Error", "9P5AJOee"), Text(ex.Message, "q8GdvlU3"), Text("OK", "TQ5AKLHr"), configService.GetSetting("system", "sounds") != "false"); }
        }

        /// <summary>
        /// Resets the Id and Name widths to 30 and 70, then overrides each with the routine's
        /// setting when it parses under the same invariant, decimal-point-only rules.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();

            // The values of IdColumnWidth and NameColumnWidth will either be set here or by the page parameters - parameters overrule configs
            if (double.TryParse(configService.GetSetting(Routine, "ItemListIdColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var idColumnWidthD))
            {
                IdColumnWidth = idColumnWidthD.GetGridLength();
            }
            if (double.TryParse(configService.GetSetting(Routine, "ItemListNameColumnWidth"), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var nameColumnWidthD))
            {
                NameColumnWidth = nameColumnWidthD.GetGridLength();
            }
        }
        private void SetDefaultConfig()
        {
            IdColumnWidth = 30d.GetGridLength(); // Default value for Id columns widths is 30%
            NameColumnWidth = 70d.GetGridLength(); // Default value for Name column width is 70%
        }
        /// <summary>
        /// ExtraColumnHeader is not translated here. It stays empty unless "header3" is passed.
        /// </summary>
        public override void TranslateText()
        {
            IdColumnHeader = Text("Id", "QjhNyf6d");
            NameColumnHeader = Text("Name", "JVj8CLtM");
            BackButtonText = Text("BACK", "2djRSuYb");
        }
        /// <summary>
        /// With a hardware keyboard, the first item is preselected so that Up, Down and Enter have
        /// a starting row; otherwise nothing is selected. Errors here are ignored, and IsNavigating
        /// and RunActivation run regardless.
        /// </summary>
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    // Activate the first line so that the selection shows if using a hardware keyboard
                    if (Items?.Count > 0)
                    {
                        deviceService.RunOnMainThread(() => { SelectedItem = Items[0]; }); // 'Thread'-hack: On Android there seemed to be a race condition for SelectedItemColor when the same blocked was entered twice
                    }
                }
            }
            catch { }

            IsNavigating = false;
            RunActivation();
        }

        // hardware keyboard support and default activation handling
        #region Default key handling
        public bool? KeyDown(KeyCode keyCode)
        {
            try
            {
                // Up and Down move the selection one row from IndexOf of the current item. With
                // nothing selected the index is -1, so Up does nothing and Down selects the first
                // row. At the last row Down stops, because Count is not greater than index + 1.
                // Handled keys return true; other keys, and any exception such as Items being
                // null, return false.
                int index = 0;
                switch (keyCode)
                {
                    case KeyCode.DpadUp:  // Up
                        index = Items.IndexOf(SelectedItem);
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() => { SelectedItem = Items[index - 1]; }); // 'Thread'-hack: On Android there seemed to be a race condition for SelectedItemColor when the same blocked was entered twice
                        }
                        return true;
                    case KeyCode.DpadDown: // Down
                        index = Items.IndexOf(SelectedItem);
                        if (Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() => { SelectedItem = Items[index + 1]; }); // 'Thread'-hack: On Android there seemed to be a race condition for SelectedItemColor when the same blocked was entered twice
                        }
                        return true;
                    case KeyCode.Enter:  // Enter
                        // Enter, F9 and Back are ignored within 300 ms of the last accepted press,
                        // and only accepted presses reset LastKeyDown. A failure in SelectItem is
                        // swallowed, so the time is still reset.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            try { SelectItem(); } catch { }
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.F9: // Menu key
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            RunGetConfig();
                            LastKeyDown = DateTime.Now;
                        }
                        return true;
                    case KeyCode.Back: // Escape key = Go Back
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            GoBack();
                            base.LastKeyDown = DateTime.Now;
                        }
                        return true;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return false;
        }
        #endregion

        #region Activation and Deactivation handling
        /// <summary>
        /// Points the shared key, scanner and barcode go-back hooks at this page. Deactivate sets
        /// them back to null so that input stops reaching this page.
        /// </summary>
        public override void Activate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = this.KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }

            catch (Exception) { }
        }

        public override void Deactivate()
        {
            try
            {
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch (Exception) { }
        }
        #endregion
        public void OnScanned(ScannerData scannerData) { }
    }
}
