/*
 * Generic picker page. It receives a list of ListItem, a return parameter name, a list title and
 * an optional search field, and navigates back with the chosen item's index under that return
 * name. The item can be chosen by tapping, by scanning a value that matches an item's Name
 * ignoring case, or by moving with the D-pad and pressing Enter on a hardware keyboard. The caller
 * resolves the index against its own list, so Items must keep the caller's order.
 */
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using PelleRix.Exceptions;

namespace PelleRix.ViewModels
{
    /// <summary>
    ///  List Filter View Model
    /// </summary>
    public class ListViewPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Key looked up in the scan's Extra data when the scanned GTIN is blank.
        /// </summary>
        public string SearchField { get; set; }
        /// <summary>
        /// Name of the navigation parameter that carries the selected index back to the calling
        /// page.
        /// </summary>
        public string ReturnParameterName { get; set; }
        public List<ListItem> Items { get { return _items; } set { SetProperty(ref _items, value); } }
        private List<ListItem> _items;
        public string ListName { get { return _listName; } set { SetProperty(ref _listName, value); } }
        private string _listName;
        /// <summary>
        /// The highlighted item. SelectItem finds its position in Items by IndexOf.
        /// </summary>
        public ListItem SelectedItem { get { return _selectedItem; } set { SetProperty(ref _selectedItem, value); } }
        private ListItem _selectedItem;
        public string BackButtonText { get { return _backButtonText; } set { SetProperty(ref _backButtonText, value); } }
        /// <summary>
        /// Placeholder until TranslateText replaces it.
        /// </summary>
        private string _backButtonText = "Back";
        readonly INavigationService navigationService;
        readonly ITimeService timeService;
        readonly IDialogService dialogService;
        readonly IConfigService configService;
        readonly IDeviceService deviceService;

        public ListViewPageViewModel(
            INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IDialogService dialogService,
            IConfigService configService,
            IDeviceService deviceService,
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
            this.dialogService = dialogService;
            this.configService = configService;
            this.deviceService = deviceService;
            // Fixed routine "general", used by the base class when reading settings for this page.
            this.Routine = "general";
            this.Screen = "listview";
        }

        public DelegateCommand<ListItem> ItemTappedCommand
        {
            get
            {
                return new DelegateCommand<ListItem>(ItemTapped);
            }
        }

        public BxCommand GoBackCommand { get { return new BxCommand(timeService, GoBack); } }

        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() =>
                {
                    this.navigationService.GoBackAsync();
                });
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// Records the tapped item as selected and immediately navigates back with its index.
        /// </summary>
        private void ItemTapped(ListItem item)
        {
            try
            {
                SelectedItem = item;
                SelectItem();
            }
            catch (Exception ex)
            {

                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// For example, with Items [A, B, C] and B selected, the caller receives 1 under
        /// ReturnParameterName. A selected item that is null or not in Items gives -1.
        /// </summary>
        public void SelectItem()
        {
            var index = this.Items.IndexOf(this.SelectedItem);
            var parameter = new NavigationParameters();
            parameter.Add(this.ReturnParameterName, index);
            deviceService.RunOnMainThread(() =>
            {
                this.navigationService.GoBackAsync(parameter);
            });
        }

        /// <summary>
        /// Each parameter is optional and is only taken when present. Items, the return name and
        /// the list name are supplied by the caller, and searchField is only needed for scan
        /// matching.
        /// </summary>
        public void OnNavigatingTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                TranslateText();
                if (parameters.ContainsKey("items"))
                {
                    this.Items = parameters.GetValue<List<ListItem>>("items");
                }
                if (parameters.ContainsKey("returnParameterName"))
                {
                    this.ReturnParameterName = parameters.GetValue<string>("returnParameterName");
                }
                if (parameters.ContainsKey("listName"))
                {
                    this.ListName = parameters.GetValue<string>("listName");
                }
                if (parameters.ContainsKey("searchField"))
                {
                    this.SearchField = parameters.GetValue<string>("searchField");
                }
            }
            catch (Exception ex)
            {
                this.dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public override void TranslateText()
        {
            BackButtonText = Text("BACK");
        }
        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            try
            {
                // With a hardware keyboard, the first item is preselected so that D-pad moves and
                // Enter work straight away.
                if (CurrentSession.Instance.HardwareKeyboard && Items != null && Items.Any())
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        this.SelectedItem = Items.First();
                    });
                }
            }
            catch { }

            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Uses the scanned GTIN if present, otherwise the Extra value under SearchField. A scanner
        /// error or an empty search text throws and ends in the alert queued on the main thread.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            try
            {
                string searchText = scannerData.GTIN;
                if (String.IsNullOrWhiteSpace(searchText) && !String.IsNullOrWhiteSpace(SearchField))
                {
                    searchText = scannerData.Extra?.Get(SearchField, true, true);
                }
                if (!String.IsNullOrWhiteSpace(scannerData.Error))
                {
                    throw new BxException(scannerData.Error);
                }
                if (String.IsNullOrWhiteSpace(searchText))
                {
                    throw new BxException("No valid search in input");
                }
                // Exact name match ignoring case. When several items match, the first one in Items
                // wins.
                var matchedItems = Items.Where(i => searchText.EqualsIgnoreCase(i.Name));

                if (matchedItems != null && matchedItems.Any())
                {
                    this.SelectedItem = matchedItems.First();
                    SelectItem();
                }
                else
                {
                    string errorMessage = Text("No match found with search") + ": " + searchText;
                    dialogService.DisplayAlert(Text("Error"), errorMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
            }
        }

        /// <summary>
        /// Up and Down move the selection one step and stop at the ends. With nothing selected,
        /// IndexOf returns -1, so Up does nothing and Down selects Items[0]. Enter, F9 and Back use
        /// the same 300 ms debounce as the other pages.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            // The current value of index is read by the main-thread lambdas below, which may run
            // after this method has returned.
            int index = 0;

            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        index = this.Items.IndexOf(this.SelectedItem);
                        if (index > 0)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                this.SelectedItem = this.Items[index - 1];
                            });
                        }
                        return true;

                    case KeyCode.DpadDown:
                        index = this.Items.IndexOf(this.SelectedItem);
                        if (this.Items.Count > index + 1)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                this.SelectedItem = this.Items[index + 1];
                            });
                        }
                        return true;

                    case KeyCode.Enter:
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            try
                            {
                                // Errors from selecting are swallowed, so a failed Enter press
                                // still counts as accepted for the debounce.
                                SelectItem();
                            }
                            catch
                            {

                            }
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
            catch { }

            return false;
        }

        /// <summary>
        /// Points the shared key, scanner and barcode-back handlers at this page while it is
        /// active. Deactivate clears them to null.
        /// </summary>
        public override void Activate()
        {
            try
            {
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
    }
}
