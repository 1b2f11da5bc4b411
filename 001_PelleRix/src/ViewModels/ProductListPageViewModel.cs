/*
 * A view model for a product picker page. It receives a product list through navigation parameters
 * and shows it in a grid with product number, name and location columns, whose widths come from
 * config. It then goes back to the previous page with the chosen product, or products, as a
 * navigation parameter. OnNavigatingTo settles the routine, config, texts, items and selection
 * mode before OnNavigatedTo preselects a row and runs activation. Activate points the shared key,
 * scanner and barcode handlers at this instance, and Deactivate clears them. In single mode a tap,
 * Enter or SELECT returns one dictionary; in multiple mode only SELECT returns the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Linq;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;
using System.Globalization;

namespace PelleRix.ViewModels
{
    public class ProductListPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        private readonly INavigationService navigationService;
        private readonly ITimeService timeService;
        private readonly IConfigService configService;
        private readonly IDialogService dialogService;
        private readonly IDeviceService deviceService;
        /// <summary>
        /// Stays null until a "products" navigation parameter arrives. KeyDown and OnNavigatedTo
        /// read it, and their exception handling covers the null case.
        /// </summary>
        private List<IDictionary<string, object>> _items = null;
        private IDictionary<string, object> _selectedItem = null;
        private string _productnoColumnHeader = null;
        private string _productnameColumnHeader = null;
        private string _backButtonText = null;
        private string _selectItemsButtonText = null;

        /// <summary>
        /// When this is null or whitespace, results go back under "selectedProduct" for single mode
        /// or "selectedProducts" for multiple mode.
        /// </summary>
        public string ReturnParameterName { get; set; }
        /// <summary>
        /// Only the presence of a "multiSelect" parameter switches this to Multiple; the
        /// parameter's value is ignored, and nothing here switches it back.
        /// </summary>
        private SelectionMode _selectionMode = SelectionMode.Single;
        public SelectionMode SelectionMode
        {
            get => _selectionMode;
            set => SetProperty(ref _selectionMode, value);
        }

        public List<IDictionary<string, object>> Items
        {
            get => _items;
            set => SetProperty(ref _items, value);
        }

        public IDictionary<string, object> SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        /// <summary>
        /// Items are read back as IDictionary&lt;string, object&gt; in SelectItems, so any other
        /// element type makes the foreach cast throw, and that error ends up in the alert.
        /// </summary>
        private List<object> _selectedItems = new List<object>();
        public List<object> SelectedItems
        {
            get => _selectedItems;
            set => SetProperty(ref _selectedItems, value);
        }

        public string ProductnoColumnHeader
        {
            get => _productnoColumnHeader;
            set => SetProperty(ref _productnoColumnHeader, value);
        }

        /// <summary>
        /// These defaults match SetDefaultConfig, which ApplyConfig reapplies before reading
        /// settings.
        /// </summary>
        private GridLength _productnoColumnWidth = Extensions.GetGridLength(30);
        public GridLength ProductnoColumnWidth
        {
            get => _productnoColumnWidth;
            set => SetProperty(ref _productnoColumnWidth, value);
        }

        public string ProductnameColumnHeader
        {
            get => _productnameColumnHeader;
            set => SetProperty(ref _productnameColumnHeader, value);
        }

        private GridLength _productnameColumnWidth = Extensions.GetGridLength(70);
        public GridLength ProductnameColumnWidth
        {
            get => _productnameColumnWidth;
            set => SetProperty(ref _productnameColumnWidth, value);
        }

        private string _locationColumnHeader = "";
        public string LocationColumnHeader
        {
            get => _locationColumnHeader;
            set => SetProperty(ref _locationColumnHeader, value);
        }

        /// <summary>
        /// Starts at zero width; InitializeLocationColumn may widen it from config or from the
        /// "showLocationColumn" flag.
        /// </summary>
        private GridLength _locationColumnWidth = Extensions.GetGridLength(0);
        public GridLength LocationColumnWidth
        {
            get => _locationColumnWidth;
            set => SetProperty(ref _locationColumnWidth, value);
        }

        public string BackButtonText
        {
            get => _backButtonText;
            set => SetProperty(ref _backButtonText, value);
        }

        public string SelectItemsButtonText
        {
            get => _selectItemsButtonText;
            set => SetProperty(ref _selectItemsButtonText, value);
        }

        public ProductListPageViewModel(INavigationService navigationService,
            ITimeService timeService,
            ITranslationService translationService,
            IConfigService configService,
            IDialogService dialogService,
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
            this.configService = configService;
            this.dialogService = dialogService;
            this.deviceService = deviceService;

            // OnNavigatingTo may replace Routine with the session's current routine. That changes
            // which config section is read and which client UI area is requested, but Text keeps
            // using the "productLookup" section.
            Routine = "productLookup";
            Screen = "productLookup";
        }

        /// <summary>
        /// Each read of these properties builds a new command instance.
        /// </summary>
        public BxCommand SelectItemsCommand => new BxCommand(timeService, SelectItems);
        public DelegateCommand<IDictionary<string, object>> ItemTappedCommand => new DelegateCommand<IDictionary<string, object>>(ItemTapped);
        public BxCommand GoBackCommand => new BxCommand(timeService, GoBack);

        public void GoBack()
        {
            try
            {
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync());
            }
            catch (Exception ex)
            {
                // The last argument turns alert sound on unless the "system"/"sounds" setting is
                // exactly "false"; every alert in this class uses the same rule.
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        /// <summary>
        /// In multiple mode taps are ignored here. In single mode a tap both selects the row and
        /// immediately returns it through SelectItem.
        /// </summary>
        private void ItemTapped(IDictionary<string, object> item)
        {
            try
            {
                if (SelectionMode == SelectionMode.Multiple)
                {
                    return;
                }

                if (SelectedItem != item)
                {
                    SelectedItem = item;
                }

                SelectItem();
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        private void SelectItems()
        {
            try
            {
                // This is an empty-selection guard for each mode. For example, with multiple mode
                // and an empty SelectedItems it shows "No item selected" and stays on the page.
                if ((SelectedItem == null && SelectionMode == SelectionMode.Single) ||
                    (SelectedItems.Count == 0 && SelectionMode == SelectionMode.Multiple))
                {
                    dialogService.DisplayAlert(Text("Error"), Text("No item selected"), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return;
                }

                if (SelectionMode == SelectionMode.Single)
                {
                    SelectItem();
                }
                else
                {
                    List<IDictionary<string, object>> selectedProducts = new List<IDictionary<string, object>>();
                    foreach (IDictionary<string, object> row in SelectedItems)
                    {
                        // This writes into the row dictionaries themselves, and they are the same
                        // objects that came in through "products". For example, with Routine
                        // "productLookup" the value is read from the key
                        // "productLookup_MultiSelectQuantity" and stored under "quantity".
                        row["quantity"] = row.Get<double>(Routine + "_MultiSelectQuantity", true, true);
                        selectedProducts.Add(row);
                    }

                    string parameterName = string.IsNullOrWhiteSpace(ReturnParameterName) ? "selectedProducts" : ReturnParameterName;
                    NavigationParameters parameter = new NavigationParameters();
                    parameter.Add(parameterName, selectedProducts);
                    deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameter));
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one posts the alert to the main thread.
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
            }
        }

        /// <summary>
        /// Does nothing when no row is selected, so Enter or a tap with no selection just stays on
        /// the page.
        /// </summary>
        public void SelectItem()
        {
            if (SelectedItem == null)
            {
                return;
            }

            string parameterName = string.IsNullOrWhiteSpace(ReturnParameterName) ? "selectedProduct" : ReturnParameterName;
            NavigationParameters parameter = new NavigationParameters();
            parameter.Add(parameterName, SelectedItem);
            deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameter));
        }

        public void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Routine must be settled first, because ApplyConfig, InitializeLocationColumn and
                // the client UI area all derive from it.
                if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) &&
                    !Routine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    Routine = CurrentSession.Instance.CurrentRoutine;
                }

                ApplyConfig();
                TranslateText();

                // For example, routine "productLookup" in any letter case gives "ProductList",
                // while routine "receiving" gives "receiving_ProductList".
                string clientUiArea = Routine.EqualsIgnoreCase("productLookup") ? "ProductList" : Routine + "_ProductList";
                AddClientUI?.Invoke(null, null, null, clientUiArea, null);

                // Without this key, Items keeps its earlier value, which is null on first
                // navigation.
                if (parameters.ContainsKey("products"))
                {
                    Items = parameters.GetValue<List<IDictionary<string, object>>>("products");
                }

                if (parameters.ContainsKey("returnParameterName"))
                {
                    ReturnParameterName = parameters.GetValue<string>("returnParameterName");
                }

                if (parameters.ContainsKey("multiSelect"))
                {
                    SelectionMode = SelectionMode.Multiple;
                }

                InitializeLocationColumn(parameters);
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            }
        }

        public override void ApplyConfig()
        {
            // Resetting first means a routine without width settings gets 30/70 rather than the
            // widths of a routine read earlier.
            SetDefaultConfig();

            // AllowDecimalPoint with the invariant culture accepts "12.5" as 12.5. It rejects
            // "-5", "12,5" and padded text such as " 12", and any rejected value leaves the
            // default in place.
            if (double.TryParse(configService.GetSetting(Routine, "ProductListProductnoColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productnoColumnWidth))
            {
                ProductnoColumnWidth = Extensions.GetGridLength(productnoColumnWidth);
            }

            if (double.TryParse(configService.GetSetting(Routine, "ProductListProductnameColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productnameColumnWidth))
            {
                ProductnameColumnWidth = Extensions.GetGridLength(productnameColumnWidth);
            }
        }

        /// <summary>
        /// Sets the default config
        /// </summary>
        private void SetDefaultConfig()
        {
            ProductnoColumnWidth = Extensions.GetGridLength(30);
            ProductnameColumnWidth = Extensions.GetGridLength(70);
        }

        public override void TranslateText()
        {
            ProductnoColumnHeader = Text("Productno");
            ProductnameColumnHeader = Text("Descr");
            LocationColumnHeader = Text("Loc");
            BackButtonText = Text("BACK");
            SelectItemsButtonText = Text("SELECT");
        }

        private string Text(string textId)
        {
            // Texts always come from the "productLookup" section, whatever Routine is.
            return Text(textId, "productLookup", "productLookup");
        }

        private void InitializeLocationColumn(NavigationParameters parameters)
        {
            // Only the key's presence counts. For example, a setting of "15" gives 15 whatever the
            // flag says. A setting of "0" gives 20 with the flag and 0 without it. A missing or
            // unparsable setting gives 20 with the flag and otherwise leaves the width unchanged.
            bool showLocationColumn = parameters.ContainsKey("showLocationColumn");
            if (double.TryParse(configService.GetSetting(Routine, "ProductListLocationColumnWidth"), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double locationColumnWidth))
            {
                LocationColumnWidth = Extensions.GetGridLength(showLocationColumn && locationColumnWidth <= 0 ? 20 : locationColumnWidth);
            }
            else if (showLocationColumn)
            {
                LocationColumnWidth = Extensions.GetGridLength(20);
            }
        }

        public override void OnNavigatedTo(NavigationParameters parameters)
        {
            // The base handler runs before the preselection and activation below.
            base.OnNavigatedTo(parameters);

            try
            {
                // With a hardware keyboard the first row is preselected, so Up, Down and Enter
                // have a starting point; in multiple mode nothing is preselected.
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    if (Items?.Count > 0 && SelectionMode == SelectionMode.Single)
                    {
                        deviceService.RunOnMainThread(() => { SelectedItem = Items.First(); });
                    }
                }
            }
            catch
            {
            }

            // Failures in the preselection are swallowed, so activation always runs.
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Returns true for each key handled here, even when it changes nothing. It returns false
        /// for any other key, and also when an exception occurs, for example when Items is null.
        /// </summary>
        public bool? KeyDown(KeyCode keyCode)
        {
            int selectedIndex;
            try
            {
                switch (keyCode)
                {
                    case KeyCode.DpadUp:
                        // With three items and index 1 selected, Up selects index 0 and Down
                        // selects index 2. At index 2, Down does nothing because 3 > 3 is false.
                        // With no selection IndexOf returns -1, so Up does nothing and Down
                        // selects index 0. The index is captured before the main-thread lambda
                        // runs.
                        selectedIndex = Items.IndexOf(SelectedItem);
                        if (selectedIndex > 0 && _selectionMode == SelectionMode.Single)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[selectedIndex - 1];
                            });
                        }
                        return true;
                    case KeyCode.DpadDown:
                        selectedIndex = Items.IndexOf(SelectedItem);
                        if (Items.Count > selectedIndex + 1 && _selectionMode == SelectionMode.Single)
                        {
                            deviceService.RunOnMainThread(() =>
                            {
                                SelectedItem = Items[selectedIndex + 1];
                            });
                        }
                        return true;
                    case KeyCode.Enter:
                        // Enter, F9 and Back share one 300 ms debounce through LastKeyDown. In
                        // multiple mode Enter selects nothing but still resets the timer.
                        if ((DateTime.Now - LastKeyDown).TotalMilliseconds > 300)
                        {
                            try
                            {
                                if (_selectionMode == SelectionMode.Single)
                                {
                                    SelectItem();
                                }
                            }
                            catch { }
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
                // These assignments overwrite whatever handlers another page set, so the most
                // recently activated page receives keys, scans and barcode go-back.
                KeyEventHandler.Instance.KeyDown = KeyDown;
                ScannerService.Instance.Scanned = OnScanned;
                BarcodeCommandHandler.Instance.GoBack = GoBack;
            }
            catch
            {
                // Failure is expected if for example device does not have any of the handlers
            }
        }

        public override void Deactivate()
        {
            try
            {
                // The handlers are cleared whichever page currently holds them.
                KeyEventHandler.Instance.KeyDown = null;
                ScannerService.Instance.Scanned = null;
                BarcodeCommandHandler.Instance.GoBack = null;
            }
            catch
            {
                // Failure is expected if for example device does not have any of the handlers
            }
        }

        /// <summary>
        /// While this page is active, scans reach this handler and are ignored.
        /// </summary>
        public void OnScanned(ScannerData scannerData)
        {
            // Not needed
        }
    }
}
