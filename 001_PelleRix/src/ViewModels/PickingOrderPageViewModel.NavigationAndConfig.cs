/*
 * Drives the picking-order page through Prism navigation and loads its per-routine display
 * settings. When the page is reached from the picking menu, OnNavigatedTo calls Open, which loads
 * order lines from the selected orders or from a continued pickinglist, decides the shipment and
 * package-assignment flags and saves the order files; then a line is selected and shown, and any
 * scan, signature or send request in the parameters is handled. OnNavigatingTo reacts to whichever
 * result key a returning page passed back, such as quantity, product, batch, package, line status,
 * location or combo box item. When no such key is present, it adopts the session routine, applies
 * config, translates text and adds client UI. SelectedLine, Lines, Orders, CurrentBatch and
 * CurrentPackageId are shared across these steps.
 */
using PelleRix.Views;
using Newtonsoft.Json;
using Plugin.Iconize;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        #region Events

        /// <summary>
        /// Being async void, this method must catch its own exceptions, which is why the whole body
        /// sits in one try block. Only one branch of the else-if chain runs, except that
        /// newQuantity and scannedInUnitPage are handled together, and currentPackageId is checked
        /// after whichever branch ran.
        /// </summary>
        public async void OnNavigatingTo(NavigationParameters parameters)
        {
            try
            {
                // Both keys share one branch so that a unit page can hand back a new quantity and
                // a scan in the same navigation, and both get processed.
                if (parameters.ContainsKey("newQuantity") || parameters.ContainsKey("scannedInUnitPage"))
                {
                    if (parameters.ContainsKey("newQuantity"))
                    {
                        var newQuantity = parameters.GetValue<double>("newQuantity");
                        // The line advances only when SetQuantity reports success and the line is
                        // then fully picked. For example, quantity 5 against pickingQuantity 5
                        // moves on, while 4 stays on the line. Because of the && short-circuit,
                        // the comparison is skipped when SetQuantity returns false.
                        if (await SetQuantity(SelectedLine, newQuantity) && (SelectedLine.Get<double>("quantity") >= SelectedLine.Get<double>("pickingQuantity")))
                        {
                            MoveToNextLineWithRemainingQuantity(SelectedLine);
                        }
                    }
                    if (parameters.ContainsKey("scannedInUnitPage"))
                    {
                        var data = parameters.GetValue<ScannerData>("scannedInUnitPage");
                        // A scan made on the unit page is run through this page's search.
                        RunSearch(data, true);
                    }
                }
                else if (parameters.ContainsKey("quantityChanged"))
                {
                    var newQuantity = parameters.GetValue<double>("quantityChanged");
                    // Unlike the newQuantity branch, the result of SetQuantity is not checked
                    // here, so the line advances whenever its quantity reaches pickingQuantity.
                    await SetQuantity(SelectedLine, newQuantity, false, true);
                    if (SelectedLine.Get<double>("quantity") >= SelectedLine.Get<double>("pickingQuantity"))
                    {
                        MoveToNextLineWithRemainingQuantity(SelectedLine);
                    }
                }
                else if (parameters.ContainsKey("selectedProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedProduct");
                    await ProductSelected(product);
                }
                else if (parameters.ContainsKey("addProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("addProduct");
                    await AddableProductFound(product);
                }
                else if (parameters.ContainsKey("replaceProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("replaceProduct");
                    // This uses the same path as addProduct, with the extra arguments shown and
                    // the last one set to true.
                    await AddableProductFound(product, null, 1, true);
                }
                else if (parameters.ContainsKey("selectedBatchProduct"))
                {
                    var product = parameters.GetValue<IDictionary<string, object>>("selectedBatchProduct");
                    // First throws when no entry in SearchBatches has the same productno; that
                    // exception lands in the catch below and is shown as an alert. CurrentBatch is
                    // kept because a later selectedBatchLine return depends on it.
                    var batch = CurrentBatch = SearchBatches.First(b => b.Get("productno") == product.Get("productno"));
                    AddableBatchProductFound(product, batch);
                }
                else if (parameters.ContainsKey("selectedBatchLine"))
                {
                    var line = parameters.GetValue<ObservableDictionary<string, object>>("selectedBatchLine");
                    // This relies on CurrentBatch having been set by an earlier
                    // selectedBatchProduct return to this page.
                    await SelectBatchLine(line, CurrentBatch);
                }
                else if (parameters.ContainsKey("selectedPackage"))
                {
                    var package = parameters.GetValue<ObservableDictionary<string, object>>("selectedPackage");
                    // The package id is stored before the name is written onto the selected line
                    // and into the package button text.
                    CurrentPackageId = package.Get<int>("id");
                    SetPackageOnLine(SelectedLine, package.Get("name"), true);
                    SetPackageButtonText(package.Get("name"));
                }
                else if (parameters.ContainsKey("selectedLineStatus"))
                {
                    var lineStatusId = parameters.GetValue<int>("selectedLineStatus");
                    // The returned int is used as an index into LineStatuses. An id that is not
                    // present throws, and the catch below reports it.
                    LineStatusSelected(LineStatuses[lineStatusId]);
                }
                else if (parameters.ContainsKey("changedLineStatus"))
                {
                    var lineStatus = parameters.GetValue<string>("changedLineStatus");
                    LineStatusSelected(lineStatus);
                }
                else if (parameters.ContainsKey("selectedLocation"))
                {
                    var location = parameters.GetValue<IDictionary<string, object>>("selectedLocation");
                    // TryGetValue leaves data at its default (null) when no scan came with the
                    // location, so LocationSelected can receive null.
                    parameters.TryGetValue<ScannerData>("newLineScannerData", out var data);
                    await LocationSelected(location, data);
                }
                else if (parameters.ContainsKey("selectedComboBoxItem"))
                {
                    ComboBox_ItemSelected(parameters);
                }
                else
                {
                    // This is plain navigation with no result key. Routine is updated from the
                    // session first, because ApplyConfig reads every setting keyed by Routine.
                    if (!string.IsNullOrWhiteSpace(CurrentSession.Instance.CurrentRoutine) && !Extensions.EqualsIgnoreCase(Routine, CurrentSession.Instance.CurrentRoutine))
                    {
                        Routine = CurrentSession.Instance.CurrentRoutine;
                    }
                    ApplyConfig();
                    TranslateText();
                    AddClientUIToPage(parameters);
                }
                // This runs after any branch above. If GetPackageFromOrder finds nothing, the
                // button text is set from a null name.
                if (parameters.ContainsKey("currentPackageId"))
                {
                    CurrentPackageId = parameters.GetValue<int>("currentPackageId");
                    var package = GetPackageFromOrder(CurrentPackageId);
                    SetPackageButtonText(package?.Get("name"));
                }
            }
            catch (Exception ex)
            {
                // The alert is marshalled to the main thread. Its sound argument is true unless
                // the system setting is exactly "false".
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// A confirmation dialog is shown only when ShouldShowAddProductDialog asks for it.
        /// Answering NO returns without adding; otherwise, or when no dialog is needed, the product
        /// goes through AddableProductFound.
        /// </summary>
        public async Task ProductSelected(IDictionary<string, object> product)
        {
            var result = true;
            if (ShouldShowAddProductDialog(product))
            {
                result = await dialogService.DisplayAlert(Text("Add orderline?"), Text("Add orderline with productno") + " " + product.Get("productno") + "?", Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
            }
            if (!result)
            {
                return;
            }
            await AddableProductFound(product);
        }

        /// <summary>
        /// Two pseudo-statuses are mapped before storing. "NoBackOrder" becomes "Confirmed" with
        /// the skip-back-order flag set, and "Default" becomes an empty status. Any other value is
        /// stored unchanged. The order file is then rewritten so the change is persisted.
        /// </summary>
        public void LineStatusSelected(string lineStatus)
        {
            var skipBackOrder = false;
            if (Extensions.EqualsIgnoreCase(lineStatus, "NoBackOrder"))
            {
                lineStatus = "Confirmed";
                skipBackOrder = true;
            }
            else if (Extensions.EqualsIgnoreCase(lineStatus, "Default"))
            {
                lineStatus = "";
            }
            SetLineStatus(SelectedLine, lineStatus, skipBackOrder);
            UpdateOrderFile();
        }

        /// <summary>
        /// Both fields are always overwritten, so choosing any status other than NoBackOrder clears
        /// an earlier skip-back-order flag. The line is also stamped with the employee and
        /// recoloured by its picking quantity.
        /// </summary>
        private void SetLineStatus(ObservableDictionary<string, object> line, string lineStatus, bool skipBackOrder = false)
        {
            line["bxstatus"] = lineStatus;
            line["bxskipbackorder"] = skipBackOrder;
            line.SetEmployeeOnLine();
            SetLineColor(line, "pickingQuantity");
        }

        public void AddClientUIToPage(NavigationParameters parameters)
        {
            try
            {
                // Client UI is added only on New navigation, so returning to the page does not add
                // it a second time.
                if (parameters.GetNavigationMode() == NavigationMode.New)
                {
                    // For example, Routine "pickinglist" in any letter case gives "Pickinglist",
                    // and Routine "outbound" gives "outbound_Pickinglist".
                    var clientUIKey = Extensions.EqualsIgnoreCase(Routine, "pickinglist") ? "Pickinglist" : Routine + "_Pickinglist";
                    this.AddClientUI?.Invoke("Order", "SelectedLine", null, clientUIKey, OverviewHeaderWidth);
                    // Edits to client UI header values are persisted through
                    // ClientUIHeadValuesChanged, which rewrites the order file.
                    HeadValuesChanged = new Action(ClientUIHeadValuesChanged);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        public void ClientUIHeadValuesChanged()
        {
            try
            {
                UpdateOrderFile();
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }

        #endregion

        #region Config

        /// <summary>
        /// Field headers get a trailing colon, while column headers and the placeholders use the
        /// bare translated text.
        /// </summary>
        public override void TranslateText()
        {
            QuantityHeader = Text("Qty") + ":";
            QuantityPlaceholder = Text("Qty");
            UnitHeader = Text("Unit") + ":";
            UnitFactorHeader = Text("Fac") + ":";
            LocationHeader = Text("Loc") + ":";
            BatchnoHeader = Text("Bat") + ":";
            SearchBarPlaceholder = Text("Search...");
            LocationColumnHeader = Text("Loc");
            ProductnoColumnHeader = Text("Prodno");
            ProductnameColumnHeader = Text("Description");
            BatchnoColumnHeader = Text("Batchno");
            QuantityColumnHeader = Text("Qty");
            UnitColumnHeader = Text("Unit");
            UnitFactorColumnHeader = Text("Fac");
            BackButtonText = Text("BACK");
            MoreButtonText = Text("MORE");
            PrintLineButtonText = Text("LINE");
            SendButtonText = Text("SEND");
            ConfirmButtonText = Text("CONFIRM");
            ParkOrderButtonText = Text("PARK");
            AbortOrderButtonText = Text("ABORT");
            CancelParkingButtonText = Text("CANCEL");
        }

        /// <summary>
        /// SetDefaultConfig runs first, so settings from a previous routine never carry over. For
        /// each boolean setting, a blank value keeps the default, "true" turns it on, and any other
        /// non-blank text, including "True", turns it off.
        /// </summary>
        public override void ApplyConfig()
        {
            SetDefaultConfig();
            var showProductnoSetting = configService.GetSetting(Routine, "ShowProductno");
            if (!string.IsNullOrWhiteSpace(showProductnoSetting))
            {
                ShowProductno = showProductnoSetting == "true";
            }
            var showProductnameSetting = configService.GetSetting(Routine, "ShowProductname");
            if (!string.IsNullOrWhiteSpace(showProductnameSetting))
            {
                ShowProductname = showProductnameSetting == "true";
            }
            // Productno and productname are merged into a single info cell only when both are
            // shown and split display is not requested. For example, with both true and
            // ShowSplittedProductInfo unset, ShowProductInfo becomes true and the two separate
            // flags become false. In every other case the split layout is used, and the two flags
            // keep their values.
            var showSplittedProductInfo = configService.GetSetting(Routine, "ShowSplittedProductInfo") == "true";
            if (ShowProductname && ShowProductno && !showSplittedProductInfo)
            {
                ShowProductno = false;
                ShowProductname = false;
                ShowProductInfo = true;
                ShowSplittedProductInfo = false;
            }
            else
            {
                ShowProductInfo = false;
                ShowSplittedProductInfo = true;
            }
            var showLocationSetting = configService.GetSetting(Routine, "ShowLocation");
            if (!string.IsNullOrWhiteSpace(showLocationSetting))
            {
                ShowLocationSetting = showLocationSetting == "true";
            }
            var showBatchnoSetting = configService.GetSetting(Routine, "ShowBatchno");
            if (!string.IsNullOrWhiteSpace(showBatchnoSetting))
            {
                ShowBatchnoSetting = showBatchnoSetting == "true";
            }
            var showUnitSetting = configService.GetSetting(Routine, "ShowUnit");
            if (!string.IsNullOrWhiteSpace(showUnitSetting))
            {
                ShowUnit = showUnitSetting == "true";
            }
            var showUnitFactorSetting = configService.GetSetting(Routine, "ShowUnitFactor");
            if (!string.IsNullOrWhiteSpace(showUnitFactorSetting))
            {
                ShowUnitFactor = showUnitFactorSetting == "true";
            }
            var showQuantitySetting = configService.GetSetting(Routine, "ShowQuantity");
            if (!string.IsNullOrWhiteSpace(showQuantitySetting))
            {
                ShowQuantity = showQuantitySetting == "true";
            }
            var showBackButtonSetting = configService.GetSetting(Routine, "ShowBackButton");
            if (!string.IsNullOrWhiteSpace(showBackButtonSetting))
            {
                ShowBackButton = showBackButtonSetting == "true";
            }
            var showMoreButtonSetting = configService.GetSetting(Routine, "ShowMoreButton");
            if (!string.IsNullOrWhiteSpace(showMoreButtonSetting))
            {
                ShowMoreButton = showMoreButtonSetting == "true";
            }
            var showPrintLineButtonSetting = configService.GetSetting(Routine, "ShowPrintLineButton");
            if (!string.IsNullOrWhiteSpace(showPrintLineButtonSetting))
            {
                ShowPrintLineButton = showPrintLineButtonSetting == "true";
            }
            var showSendButtonSetting = configService.GetSetting(Routine, "ShowSendButton");
            if (!string.IsNullOrWhiteSpace(showSendButtonSetting))
            {
                ShowSendButton = showSendButtonSetting == "true";
            }
            var showConfirmButtonSetting = configService.GetSetting(Routine, "ShowConfirmButton");
            if (!string.IsNullOrWhiteSpace(showConfirmButtonSetting))
            {
                ShowConfirmButton = showConfirmButtonSetting == "true";
            }
            // When the confirm button is shown, the send button is hidden even if ShowSendButton
            // was set to true.
            if (ShowConfirmButton)
            {
                ShowSendButton = false;
            }
            var unitsSetting = configService.GetSetting(Routine, "Units");
            if (!string.IsNullOrWhiteSpace(unitsSetting))
            {
                Units = unitsSetting == "true";
            }
            var showPackageNameSetting = configService.GetSetting(Routine, "ShowPackageName");
            if (!string.IsNullOrWhiteSpace(showPackageNameSetting))
            {
                ShowPackageName = showPackageNameSetting == "true";
            }
            var addProductsSetting = configService.GetSetting(Routine, "AddProducts");
            if (!string.IsNullOrWhiteSpace(addProductsSetting))
            {
                AddProducts = addProductsSetting == "true";
            }
            var splitLinesSetting = configService.GetSetting(Routine, "SplitLines");
            if (!string.IsNullOrWhiteSpace(splitLinesSetting))
            {
                SplitLines = splitLinesSetting == "true";
            }
            var lineStatusSelectionSetting = configService.GetSetting(Routine, "LineStatusSelection");
            if (!string.IsNullOrWhiteSpace(lineStatusSelectionSetting))
            {
                LineStatusSelection = lineStatusSelectionSetting == "true";
            }
            var locationColumnWidthSetting = configService.GetSetting(Routine, "LocationColumnWidth");
            // Only a decimal point is allowed by this parse, using the invariant culture. So
            // "12.5" parses, but "12,5", "-5", "1,000" or text with surrounding spaces fail, and
            // the default width is kept.
            if (double.TryParse(locationColumnWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double locationColumnWidth))
            {
                LocationColumnWidth = Extensions.GetGridLength(locationColumnWidth);
            }
            var productnoColumnWidthSetting = configService.GetSetting(Routine, "ProductnoColumnWidth");
            if (double.TryParse(productnoColumnWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productnoColumnWidth))
            {
                ProductnoColumnWidth = Extensions.GetGridLength(productnoColumnWidth);
            }
            var productnameColumnWidthSetting = configService.GetSetting(Routine, "ProductnameColumnWidth");
            if (double.TryParse(productnameColumnWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productnameColumnWidth))
            {
                ProductnameColumnWidth = Extensions.GetGridLength(productnameColumnWidth);
            }
            var batchnoColumnWidthSetting = configService.GetSetting(Routine, "BatchnoColumnWidth");
            if (double.TryParse(batchnoColumnWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double batchnoColumnWidth))
            {
                BatchnoColumnWidth = Extensions.GetGridLength(batchnoColumnWidth);
            }
            var quantityColumnWidthSetting = configService.GetSetting(Routine, "QuantityColumnWidth");
            if (double.TryParse(quantityColumnWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double quantityColumnWidth))
            {
                QuantityColumnWidth = Extensions.GetGridLength(quantityColumnWidth);
            }
            var unitColumnWidthSetting = configService.GetSetting(Routine, "UnitColumnWidth");
            if (double.TryParse(unitColumnWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double unitColumnWidth))
            {
                UnitColumnWidth = Extensions.GetGridLength(unitColumnWidth);
            }
            var unitFactorColumnWidthSetting = configService.GetSetting(Routine, "UnitFactorColumnWidth");
            if (double.TryParse(unitFactorColumnWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double unitFactorColumnWidth))
            {
                UnitFactorColumnWidth = Extensions.GetGridLength(unitFactorColumnWidth);
            }
            var overviewHeaderWidthSetting = configService.GetSetting(Routine, "OverviewHeaderWidth");
            if (double.TryParse(overviewHeaderWidthSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double overviewHeaderWidth))
            {
                OverviewHeaderWidth = overviewHeaderWidth;
            }
            var productnoFontSizeSetting = configService.GetSetting(Routine, "ProductnoFontSize");
            if (double.TryParse(productnoFontSizeSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productnoFontSize))
            {
                ProductnoFontSize = productnoFontSize;
            }
            var productnameFontSizeSetting = configService.GetSetting(Routine, "ProductnameFontSize");
            if (double.TryParse(productnameFontSizeSetting, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out double productnameFontSize))
            {
                ProductnameFontSize = productnameFontSize;
            }
            // This is assigned without a blank check, so an unset setting leaves
            // ProductSearchMethod with whatever value GetSetting returns for it.
            ProductSearchMethod = configService.GetSetting(Routine, "ProductSearchMethod");
            BatchSearchMode = Extensions.EqualsIgnoreCase(configService.GetSetting(Routine, "searchMethod"), "batch");
            var replaceProducts = configService.GetSetting(Routine, "replaceProducts") == "true";
            var showAddProductButton = configService.GetSetting(Routine, "showAddProductButton") != "false";
            // The add-product button needs adding or replacing to be enabled, must not be switched
            // off explicitly, and is never shown in batch search mode. For example, AddProducts
            // true with showAddProductButton unset and no batch mode shows it, while searchMethod
            // "batch" hides it regardless.
            ShowAddProductButton = (AddProducts || replaceProducts) && showAddProductButton && !BatchSearchMode;
            var selectLineStatusShortcutSetting = configService.GetSetting(Routine, "SelectLineStatusShortcut");
            // The key name is matched ignoring case. If parsing fails, the shortcut stays at the
            // default F5.
            if (Enum.TryParse(selectLineStatusShortcutSetting, true, out KeyCode selectLineStatusShortcut))
            {
                SelectLineStatusShortcut = selectLineStatusShortcut;
            }
            var selectedItemPositionSetting = configService.GetSetting(Routine, "SelectedItemPosition");
            // If the setting is unset or not a ScrollToPosition name, SelectedItemPosition stays
            // null.
            if (Enum.TryParse(selectedItemPositionSetting, true, out ScrollToPosition selectedItemPosition))
            {
                SelectedItemPosition = selectedItemPosition;
            }
        }

        /// <summary>
        /// This is the baseline that ApplyConfig overlays. The location, productno, batchno and
        /// unit-factor columns start at width 0, productname at 60, and quantity and unit at 20.
        /// ShowBatchButton is set only here and is not read from settings.
        /// </summary>
        public void SetDefaultConfig()
        {
            ShowProductno = true;
            ShowProductname = true;
            ShowProductInfo = false;
            ShowSplittedProductInfo = false;
            ShowLocationSetting = true;
            ShowBatchnoSetting = true;
            ShowUnit = true;
            ShowUnitFactor = false;
            ShowQuantity = true;
            ShowBackButton = true;
            ShowMoreButton = true;
            ShowPrintLineButton = true;
            ShowBatchButton = false;
            ShowSendButton = true;
            ShowConfirmButton = false;
            Units = true;
            ShowPackageName = false;
            AddProducts = false;
            ShowAddProductButton = false;
            SplitLines = false;
            LineStatusSelection = false;
            BatchSearchMode = false;
            LocationColumnWidth = Extensions.GetGridLength(0);
            ProductnoColumnWidth = Extensions.GetGridLength(0);
            ProductnameColumnWidth = Extensions.GetGridLength(60);
            BatchnoColumnWidth = Extensions.GetGridLength(0);
            QuantityColumnWidth = Extensions.GetGridLength(20);
            UnitColumnWidth = Extensions.GetGridLength(20);
            UnitFactorColumnWidth = Extensions.GetGridLength(0);
            OverviewHeaderWidth = 50;
            ProductnoFontSize = 17;
            ProductnameFontSize = 17;
            SelectLineStatusShortcut = KeyCode.F5;
            SelectedItemPosition = null;
        }
        #endregion

        #region Setup

        /// <summary>
        /// Steps run in this order: open when coming from the picking menu, pick and show a line,
        /// then process a scan, a signature and a send request. IsNavigating is cleared and
        /// RunActivation is called only after the finally block, so they also run after an error.
        /// </summary>
        public override async void OnNavigatedTo(NavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            try
            {
                // Either key means the page is being entered from the picking menu, which requires
                // the orders and lines to be loaded through Open.
                var fromPickingMenu = parameters.ContainsKey("selectedOrders") || parameters.ContainsKey("continueOnPickinglist");
                if (fromPickingMenu)
                {
                    await Open(parameters);
                }
                if (Lines?.Count > 0)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        try
                        {
                            if (SelectedLine != null)
                            {
                                // SelectedLine is looked up again in Lines so that it points at
                                // the element in the current collection. If it is not in Lines,
                                // IndexOf returns -1 and the indexer throws; the empty catch then
                                // ends the block without calling ShowLine.
                                SelectedLine = Lines[Lines.IndexOf(SelectedLine)];
                            }
                            else
                            {
                                // This picks the first line that is still short of its
                                // pickingQuantity and is not a text or auto component line. When
                                // every such line is complete, the next check falls back to the
                                // first line.
                                SelectedLine = Lines.FirstOrDefault(l => l.Get<double>("quantity") < l.Get<double>("pickingQuantity") && !new[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(l.Get("bxLineType")));
                            }
                            if (SelectedLine == null)
                            {
                                SelectedLine = Lines[0];
                            }
                            ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard, fromPickingMenu);
                        }
                        catch
                        {

                        }
                    });
                }
                else if (CurrentSession.Instance.HardwareKeyboard && !parameters.ContainsKey("selectedProduct") && !parameters.ContainsKey("selectedBatchProduct"))
                {
                    SearchFocused = true;
                }
                if (parameters.ContainsKey("scannerData"))
                {
                    var data = parameters.GetValue<ScannerData>("scannerData");
                    // The scan is handled after line selection, so it applies against the line
                    // chosen above.
                    OnScanned(data);
                }
                if (parameters.ContainsKey("signature"))
                {
                    if (Orders?.Count > 0)
                    {
                        // The same signature and timestamp are written to every order. Each order
                        // file is then saved with only the lines that share its pickinglist.
                        foreach (var order in Orders)
                        {
                            order["signature"] = parameters.GetValue<string>("signature");
                            order["signaturedate"] = timeService.GetCurrentTime();
                            var lines = Lines.Where(l => l.Get("pickinglist") == order.Get("pickinglist")).ToList();
                            UpdateOrderFile(order, lines);
                        }
                    }
                }
                // Sending starts either from an explicit send key, or when the first order carries
                // a signature and the signature page asked for "send". ShowConfirmButton decides
                // whether Confirm or Send runs.
                var hasConfirmedSignature = !string.IsNullOrWhiteSpace(Orders?.FirstOrDefault()?.Get("signature"));
                var isSignatureActionSend = parameters.ContainsKey("signatureaction") && parameters.GetValue<string>("signatureaction") == "send";
                if (parameters.ContainsKey("send") || (hasConfirmedSignature && isSignatureActionSend))
                {
                    var fromShipment = parameters.ContainsKey("fromShipment");
                    if (ShowConfirmButton)
                    {
                        await Confirm(true);
                    }
                    else
                    {
                        await Send(true, fromShipment);
                    }
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // IsBusy, which Open sets, is cleared on the main thread even when an exception
                // was caught.
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
            IsNavigating = false;
            RunActivation(true);
        }

        /// <summary>
        /// Lines is replaced with an empty collection before loading. The multi-pick-box setting is
        /// read here because both SetPackageAssignment and the line sorting depend on it.
        /// </summary>
        public async Task Open(NavigationParameters parameters)
        {
            Lines = new ObservableCollection<ObservableDictionary<string, object>>();
            var lines = new List<IDictionary<string, object>>();
            MultiPickBoxConfirmation = configService.GetSetting(Routine, "MultiPickBoxConfirmation") == "true";
            IsBusy = true;

            if (parameters.ContainsKey("selectedOrders"))
            {
                var orders = parameters.GetValue<List<IDictionary<string, object>>>("selectedOrders");
                Orders = orders.Select(x => x.ToObservable()).ToList();
                var pickinglistnos = Orders.Select(o => o.Get("pickinglist")).ToList();
                // Lines for all selected pickinglist numbers are fetched in one call, and the
                // first order is passed along with them.
                lines = await GetOrdersFromBackend(pickinglistnos, Orders.FirstOrDefault());
                if (MultiPickBoxConfirmation)
                {
                    // Box ids are assigned to orders and lines, and lines with equal content are
                    // then ordered by box id. In this mode SetPackageAssignment below forces
                    // package assignment off.
                    SetMultiPickBoxIdOnOrders(Orders, lines);
                    lines = SortEqualLinesOnBoxId(lines);
                }
            }
            else if (parameters.ContainsKey("continueOnPickinglist"))
            {
                var pickinglistno = parameters.GetValue<string>("continueOnPickinglist");
                lines = ContinueOnPickinglist(pickinglistno);
            }

            SetShipment();
            SetPackageAssignment(MultiPickBoxConfirmation);
            UpdateSendButtonIcon();

            if (lines?.Count > 0)
            {
                // The second argument is true only for freshly selected orders, not for a
                // continued pickinglist.
                SetLines(lines, parameters.ContainsKey("selectedOrders"));
            }
            if (Orders?.Count > 0 && parameters.ContainsKey("selectedOrders"))
            {
                // Order files are written only for freshly selected orders, so continuing a
                // pickinglist does not reset bxstartedtime.
                SaveOrderFiles(lines);
            }
        }

        /// <summary>
        /// For each order, package assignment renumbers existing packages with ids 1, 2, 3 in list
        /// order, or creates a single package with id 1 when there are none. CurrentPackageId and
        /// the button text come from the first package of the last order that had packages.
        /// </summary>
        public void SaveOrderFiles(List<IDictionary<string, object>> lines)
        {
            foreach (var order in Orders)
            {
                if (PackageAssignment)
                {
                    var packagelist = order.GetDictList("packagelist");
                    if (packagelist.Count > 0)
                    {
                        packagelist = packagelist.Select((package, index) =>
                        {
                            package["id"] = index + 1;
                            return package;
                        }).ToList();
                        CurrentPackageId = packagelist[0].Get<int>("id");
                        SetPackageButtonText(packagelist[0].Get("name"));
                    }
                    else
                    {
                        order["packagelist"] = new List<IDictionary<string, object>> { new Dictionary<string, object> { { "id", 1 } } };
                    }
                }
                if (lines?.Count > 0)
                {
                    // This joins the distinct order numbers of every loaded line, for example "A1,
                    // A2", and gives the same value to each order.
                    order["ordernos"] = string.Join(", ", lines.Select(l => l.Get("orderno")).Distinct());
                }
                // The file is saved with the observable Lines built by SetLines, filtered by this
                // order's pickinglist, rather than with the lines parameter.
                order["bxstartedtime"] = timeService.GetCurrentTime();
                UpdateOrderFile(order, Lines.Where(l => l.Get("pickinglist") == order.Get("pickinglist")).ToList());
            }
        }

        /// <summary>
        /// A non-blank cfg_shipment on any order overrides the routine setting. Shipment is on if
        /// any order's value reads as true, and HiddenShipment only when Shipment is off and some
        /// order says "hidden". The routine setting follows the same rule, using case-insensitive
        /// "true" and "hidden".
        /// </summary>
        public void SetShipment()
        {
            if (Orders.Exists(o => !string.IsNullOrWhiteSpace(o.Get("cfg_shipment"))))
            {
                Shipment = Orders.Exists(o => o.Get<bool>("cfg_shipment"));
                HiddenShipment = !Shipment && Orders.Exists(o => Extensions.EqualsIgnoreCase(o.Get("cfg_shipment"), "hidden", false));
            }
            else
            {
                var shipmentConfig = configService.GetSetting(Routine, "shipment");
                Shipment = Extensions.EqualsIgnoreCase(shipmentConfig, "true");
                HiddenShipment = !Shipment && Extensions.EqualsIgnoreCase(shipmentConfig, "hidden", false);
            }
        }

        /// <summary>
        /// Order-level cfg_PackageAssignment takes precedence whenever any order has a non-blank
        /// value, and then any order reading true turns it on. Otherwise the routine setting
        /// applies, which must be exactly "true".
        /// </summary>
        public void SetPackageAssignment(bool multiPickBoxConfirmation)
        {
            if (multiPickBoxConfirmation)
            {
                // Ignore package assignment, when using multiPickBoxConfirmation
                PackageAssignment = false;
                return;
            }
            if (Orders.Exists(o => !string.IsNullOrWhiteSpace(o.Get("cfg_PackageAssignment"))))
            {
                PackageAssignment = Orders.Exists(o => o.Get<bool>("cfg_PackageAssignment"));
            }
            else
            {
                PackageAssignment = configService.GetSetting(Routine, "PackageAssignment") == "true";
            }
        }
        #endregion
    }
}
