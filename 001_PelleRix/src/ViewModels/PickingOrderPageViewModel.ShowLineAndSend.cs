/*
 * Shows one picking line on the page and runs the checks and navigation that lead to sending the
 * picking list. ShowLine picks the order that matches the line, copies the line's fields into the
 * view properties, and calls GetLineSettings to work out which inputs and buttons are visible or
 * enabled from the serial, batch, location and package modes. Background actions set IsBusy, run
 * on a task, navigate on the main thread and clear IsBusy in a finally block. RunSend validates
 * the lines, adds weights, then either opens the shipment page or calls Send. Send may require a
 * signature and a confirmation, then chooses a send method from the SendMethod setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Prism.Navigation;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// The order switches only when the line carries a non-blank pickinglist that differs from
        /// the current Order's. Otherwise the first order is used only if no Order is set. If no
        /// order matches the pickinglist, Order becomes null.
        /// </summary>
        public void ShowLine(IDictionary<string, object> line, bool focusQuantity = false, bool showInfoPopup = true)
        {
            if (!string.IsNullOrWhiteSpace(line.Get("pickinglist")) && Order?.Get("pickinglist") != line.Get("pickinglist"))
                Order = Orders?.FirstOrDefault(o => o.Get("pickinglist") == line.Get("pickinglist"));
            else if (Order == null)
                Order = Orders?.FirstOrDefault();

            Productno = line.Get("productno");
            Productname = line.Get("productname");
            ProductInfo = GetProductInfo(Productno, Productname);
            Location = GetLocationToDisplay(line);
            Unitname = line.Get("unitname");
            UnitFactor = line.Get("unitFactor");
            Batchno = line.Get("batchno");
            // A blank quantity shows as "1". Any given value is kept as it is, so "0" stays "0".
            Quantity = string.IsNullOrWhiteSpace(line.Get("quantity")) ? "1" : line.Get("quantity");
            SearchText = "";

            // Derives every enable and visibility flag for this line from its serial, batch and
            // location modes and from the routine flags.
            GetLineSettings(line);

            if (showInfoPopup)
                ShowPickingLineInformation(line);

            // Package assignment takes precedence. The multi-pick box id is read from the selected
            // order, not from the line.
            if (PackageAssignment)
                DisplayPackage(line);
            else if (MultiPickBoxConfirmation)
                MultiPickBoxId = Order.Get("multiPickBoxId");

            // The quantity field gets focus unless the FocusQuantity setting is exactly "false",
            // so a missing setting counts as on. When quantity can't take focus, a hardware
            // keyboard moves focus to the search field instead.
            if (focusQuantity && QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                QuantityFocused = true;
            else if (focusQuantity && CurrentSession.Instance.HardwareKeyboard)
                SearchFocused = true;
        }

        /// <summary>
        /// In "Lookup" location mode, the line's location list is summarised as its first location,
        /// plus "..." when there are more entries. Example: [A qty 0, B qty 3, C qty 2] gives
        /// "B...". In any other mode, the line's own location is returned.
        /// </summary>
        public string GetLocationToDisplay(IDictionary<string, object> line)
        {
            var locationsText = new StringBuilder();
            if (!GetUseLocationString(line, true).EqualsIgnoreCase("Lookup"))
                return line.Get("location");

            var locations = line.GetDictList("locations");
            // Entries with positive quantity replace the list only when at least one exists. So [A
            // qty 0, B qty 0] keeps both and still shows "A...".
            var temp = locations.Where(l => l.Get<double>("quantity") > 0).ToList();
            if (temp.Count > 0)
                locations = temp;

            // An empty location list falls back to the line's single location field.
            if (locations.Count > 0)
            {
                locationsText.Append(locations[0].Get("location"));
                if (locations.Count > 1)
                    locationsText.Append("...");
            }
            else
                locationsText.Append(line.Get("location"));

            return locationsText.ToString();
        }


        public void GetLineSettings(IDictionary<string, object> line)
        {
            // Serialno, batchno and location
            var useSerialno = GetUseSerialnoString(line, true);
            // Serial handling is on for the modes "1", "AllowEmpty", "Lookup" and "Free", compared
            // case-insensitively. Only "Free" still allows typing a quantity.
            var useSerial = new List<string> { "1", "AllowEmpty", "Lookup", "Free" }.ContainsIgnoreCase(useSerialno);
            var useSerialFree = useSerialno.EqualsIgnoreCase("Free");
            var useBatchno = GetUseBatchnoString(line, true);
            var useLocation = GetUseLocationString(line, true).EqualsIgnoreCase("Lookup");
            // True when more than one location holds a positive quantity. In Lookup mode this
            // disables quantity entry and the batch button.
            var useLocationQuantityCount = line.GetDictList("locations").Count(x => x.Get<double>("quantity") > 0) > 1;
            var hasBatchno = !string.IsNullOrWhiteSpace(line.Get("batchno"));
            var showBatchnoEntry = BatchSearchMode && useBatchno == "1";
            var lookupBatchno = useBatchno.EqualsIgnoreCase("Lookup");
            // The exact, case-sensitive "1" mode requires a batch number only when the line has
            // none and batch search entry isn't shown.
            var requireBatchno = useBatchno == "1" && !hasBatchno && !showBatchnoEntry;
            var batches = line.GetDictList("batches");
            // The batch can be updated when the line has no batches yet, or when
            // ShouldUpdateFirstBatch allows it.
            var updateFirstBatch = (batches == null || batches.Any() == false);
            var updateBatch = ShouldUpdateFirstBatch(line) || updateFirstBatch;
            // Text lines and automatic BOM component lines never get quantity entry, the batch
            // button or location selection.
            var bomLine = new List<string> { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(line.Get("bxLineType"));
            // Because & and | bind tighter than &&, this reads as (!useSerial | useSerialFree) &&
            // … && (!PackageAssignment | updateBatch) && …. Example: with package assignment,
            // existing batches and ShouldUpdateFirstBatch false, the package term is false, so
            // quantity is disabled.
            var quantityEnabled = !useSerial | useSerialFree && !requireBatchno && !lookupBatchno && (!showBatchnoEntry || hasBatchno && updateBatch) && !PackageAssignment | updateBatch && (!useLocation || !useLocationQuantityCount) && !bomLine;

            // Each control's own show setting is combined with the shared quantityEnabled result.
            // Unit selection also needs Units.
            QuantityEnabled = ShowQuantity & quantityEnabled;
            UnitSelectionEnabled = ShowUnit & Units & quantityEnabled;
            UnitFactorEnabled = ShowUnitFactor & quantityEnabled;

            // Batch button
            if (PackageAssignment && !useSerial && !requireBatchno && !lookupBatchno)
                BatchButtonText = Text("PACK");
            else
                BatchButtonText = useSerial ? Text("SERNO") : Text("BATCH");
            // The read-only batch number shows only when the line has one, the entry field isn't
            // shown, and the mode is "1" or "MatchOnScan".
            ShowBatchno = ShowBatchnoSetting & hasBatchno & !showBatchnoEntry && new List<string> { "1", "MatchOnScan" }.ContainsIgnoreCase(useBatchno);
            ShowBatchnoEntry = ShowBatchnoSetting & showBatchnoEntry;
            BatchnoEnabled = ShowBatchnoEntry & updateBatch;
            // Location selection and the plain location display exclude each other, and the batch
            // entry field hides both.
            ShowLocationSelection = useLocation && !bomLine && !ShowBatchnoEntry;
            ShowLocation = !ShowLocationSelection && ShowLocationSetting && !ShowBatchnoEntry;
            ShowLocationHeader = ShowLocation || ShowLocationSelection;
            // Batch search entry counts towards showing the button only when SplitLines is off,
            // because && binds tighter than ||.
            ShowBatchButton = (useSerial || requireBatchno || lookupBatchno || PackageAssignment || showBatchnoEntry && !SplitLines) && (!useLocation || !useLocationQuantityCount) && !bomLine;
            // Parsed as (PackageAssignment & updateBatch) && (!useSerial | useSerialFree) && …, so
            // the package button needs an updatable batch and no required serial or batch input.
            PackageButtonEnabled = PackageAssignment & updateBatch && !useSerial | useSerialFree && !requireBatchno && !lookupBatchno && !bomLine;
        }

        /// <summary>
        /// The info popup is shown once per line dictionary. The lineinfoshown flag is written into
        /// the line itself, so later ShowLine calls with the same line skip it. Sound plays unless
        /// the system sounds setting is "false".
        /// </summary>
        public void ShowPickingLineInformation(IDictionary<string, object> line)
        {
            var pickingInformation = line.Get("pickinglineinformation");
            if (!string.IsNullOrWhiteSpace(pickingInformation) && line.Get<bool>("lineinfoshown") == false)
            {
                dialogService.DisplayAlert(Text("Info"), pickingInformation, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                line["lineinfoshown"] = true;
            }
        }

        /// <summary>
        /// CurrentPackageId and the button text change only for a package with a positive id.
        /// Otherwise they keep their earlier values.
        /// </summary>
        public void DisplayPackage(IDictionary<string, object> line)
        {
            var package = GetPackageOnLine(line);
            if (package != null && package.Get<int>("id") > 0)
            {
                CurrentPackageId = package.Get<int>("id");
                SetPackageButtonText(package.Get("name"));
            }
        }

        /// <summary>
        /// Among the enable flags, only QuantityEnabled is reset here. The others keep the values
        /// from the last GetLineSettings call.
        /// </summary>
        public void ClearOverview()
        {
            Productno = "";
            Productname = "";
            ProductInfo = "";
            SearchText = "";
            Quantity = "";
            Unitname = "";
            Location = "";
            Batchno = "";
            QuantityEnabled = false;
        }

        /// <summary>
        /// IsBusy is raised on the calling thread before More runs on a background task. More
        /// lowers it again on the main thread.
        /// </summary>
        void RunMore()
        {
            IsBusy = true;
            Task.Run(() => More());
        }

        public void More()
        {
            try
            {
                // Refreshes ordernos first so the info page receives the current order numbers on
                // Order.
                UpdateOrdernosOnOrders();
                var parameters = new NavigationParameters
                {
                    { "orderline", SelectedLine },
                    { "order", Order },
                    { "lines", Lines }
                };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PickingInfoPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Runs on the calling thread and doesn't touch IsBusy. The default layout and printer come
        /// from the routine's settings.
        /// </summary>
        void PrintLine()
        {
            try
            {
                var defaultLayout = configService.GetSetting(Routine, "DefaultLayout");
                var defaultPrinter = configService.GetSetting(Routine, "DefaultPrinter");

                var parameters = new NavigationParameters
                {
                    { "product", SelectedLine },
                    { "defaultLayout", defaultLayout },
                    { "defaultPrinter", defaultPrinter }
                };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PrintLabelPage", parameters); });
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        void RunBatch()
        {
            IsBusy = true;
            Task.Run(() => NavigateToBatchPage());
        }

        /// <summary>
        /// Works as a background task from RunBatch or with scanner data. It waits 100 ms, blocking
        /// its thread, before it reads SelectedLine.
        /// </summary>
        public void NavigateToBatchPage(ScannerData scannerData = null)
        {
            try
            {
                Task.Delay(100).Wait();
                // Passes the line by its position in Lines. A SelectedLine not found in Lines
                // gives -1.
                var index = Lines.IndexOf(SelectedLine);
                var parameters = new NavigationParameters
                {
                    { "index", index },
                    { "order", Order },
                    { "lines", Lines },
                    { "packageAssignment", PackageAssignment }
                };
                if (scannerData != null)
                    parameters.Add("scannerData", scannerData);
                if (PackageAssignment)
                    parameters.Add("currentPackageId", CurrentPackageId);

                // The first location entry is passed only in "Lookup" location mode.
                if (GetUseLocationString(SelectedLine, true).EqualsIgnoreCase("Lookup"))
                    parameters.Add("locationDict", GetFirstLocation(SelectedLine));

                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PickingBatchPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        public void RunNavigateToShipmentPage()
        {
            IsBusy = true;
            Task.Run(() => NavigateToShipmentPage());
        }

        /// <summary>
        /// Only the first order is passed to the shipment page. An empty Orders list throws, and
        /// the catch shows the error and clears IsBusy.
        /// </summary>
        public void NavigateToShipmentPage()
        {
            try
            {
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters
                {
                    { "order", Orders[0] },
                    { "packageAssignment", PackageAssignment }
                };
                deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("PickingShipmentPage", parameters); });
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Batch dictionaries whose weight has already been added to a package. It lives as long as
        /// the view model, so repeated CalculateWeight calls skip them.
        /// </summary>
        readonly HashSet<IDictionary<string, object>> weighedBatches = new HashSet<IDictionary<string, object>>();

        /// <summary>
        /// The order weight is filled only when it is 0, as quantity times weight summed over
        /// Lines. Example: 2 × 1.25 + 3 × 0.5 = 4.0. With Orders null, the comparison is false and
        /// nothing is set.
        /// </summary>
        void CalculateWeight()
        {
            if (Orders?.FirstOrDefault()?.Get<double>("weight") == 0)
                Orders[0]["weight"] = Math.Round(Lines.Sum(l => l.Get<double>("quantity") * l.Get<double>("weight")), 2);

            if (PackageAssignment == false)
                return;

            if (Orders?.Count > 0)
            {
                var ordersPackageList = Orders[0].GetDictList("packageList");
                foreach (var line in Lines)
                {
                    var lineBatches = line.GetDictList("batches");
                    if (lineBatches?.Count > 0)
                    {
                        foreach (var batch in lineBatches)
                        {
                            var pickingBatchPackageList = batch.GetDictList("packageList");
                            var batchPackage = pickingBatchPackageList?.FirstOrDefault();
                            // The batch is recorded before the matching package is looked up. A
                            // batch with no matching order package, or with zero weight, is still
                            // marked as weighed.
                            if (batchPackage != null && weighedBatches.Add(batch))
                            {
                                // The weight is added to the package only the first time the batch
                                // is seen in a package. Batches already counted are remembered, so
                                // running this again does not add their weight twice.
                                var batchWeight = batch.Get<double>("quantity") * line.Get<double>("weight");
                                // Only the first package of each batch is matched against the
                                // first order's package list, by id.
                                var orderPackage = ordersPackageList.FirstOrDefault(p => p.Get<int>("id") == batchPackage.Get<int>("id"));
                                if (orderPackage != null && batchWeight > 0)
                                    orderPackage["weight"] = Math.Round(orderPackage.Get<double>("weight") + batchWeight, 2);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fails on the first line that has a location entry with a non-zero quantity, positive or
        /// negative, but a blank location, and names that line's product. Lines without a location
        /// list pass.
        /// </summary>
        public bool ValidateRequiredLocations()
        {
            foreach (var line in Lines)
            {
                var locationDictList = line.GetDictList("locations");
                var location = locationDictList?.FirstOrDefault(l => l.Get<double>("quantity") != 0 && string.IsNullOrWhiteSpace(l.Get("location")));
                if (location != null)
                {
                    var message = Text("Location must be selected on line with productno") + ": " + line.Get("productno");
                    dialogService.DisplayAlert(Text("Error"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks hidden lines too. The check value is each sub component's quantity divided by its
        /// parent factor, and it must equal its main component's quantity, both rounded to 4
        /// decimals. Example: factor 2 and sub quantity 6 give 3, so a main quantity of 3 passes
        /// and 2.5 fails.
        /// </summary>
        public bool ValidateComponents()
        {
            var allLines = Lines.ToList();
            allLines.AddRange(HiddenLines);
            var mainComponents = allLines.Where(l => l.Get("bxLineType").StartsWithIgnoreCase("mainComponent")).ToList();
            // Only sub components with a positive parent factor are checked, which also keeps the
            // division above away from zero.
            var subComponents = allLines.Where(l => l.Get("bxLineType").StartsWithIgnoreCase("subComponent") && l.Get<double>("bxParentFactor") > 0).ToList();
            if (subComponents.Count == 0 || mainComponents.Count == 0)
                return true;

            foreach (var subComponent in subComponents)
            {
                // A sub component whose parent line isn't among the main components is skipped,
                // not reported.
                var mainComponent = mainComponents.FirstOrDefault(l => l.Get("orderline").EqualsIgnoreCase(subComponent.Get("bxParentLine")));
                if (mainComponent != null)
                {
                    var subComponentCheckValue = Math.Round(subComponent.Get<double>("quantity") / subComponent.Get<double>("bxParentFactor"), 4);
                    var mainComponentRealValue = Math.Round(mainComponent.Get<double>("quantity"), 4);
                    if (subComponentCheckValue != mainComponentRealValue)
                    {
                        var message = Text("Sub components of") + ": " + mainComponent.Get("productno") + " - " + mainComponent.Get("productname") + " " + Text("have invalid quantities");
                        dialogService.DisplayAlert(Text("Error"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                        return false;
                    }
                }
            }

            return true;
        }

        async void RunSend()
        {
            try
            {
                // Confirm if line quantity = pickingquantity
                var useConfirmation = false;
                // Every line must reach its picking quantity. An empty Lines counts as picked.
                var picked = Lines.All(l => l.Get<double>("quantity") >= l.Get<double>("pickingquantity"));
                if (!picked && configService.GetSetting(Routine, "RequireComplete") == "true")
                {
                    await dialogService.DisplayAlert(Text("Error"), Text("Order is not fully picked"), Text("OK"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
                    return;
                }

                var componentsValidated = ValidateComponents();
                if (!componentsValidated)
                    return;

                // The location check runs unless RequireLocation is exactly "false".
                if (configService.GetSetting(Routine, "RequireLocation") != "false" && !ValidateRequiredLocations())
                    return;

                if (!picked && configService.GetSetting(Routine, "WarningNotDone") == "true")
                {
                    var confirmed = await dialogService.DisplayWarning(Text("Send pickinglist?"), Text("Order is not fully picked. Send anyway?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false").ConfigureAwait(false);
                    if (!confirmed)
                        return;
                    // After the user accepts an incomplete send, Send is called without its own
                    // confirmation dialog, so the question isn't asked twice.
                    useConfirmation = true;
                }

                // Weights are added before either path, so the shipment page receives the first
                // order with its weight already set.
                CalculateWeight();

                if (Shipment)
                {
                    RunNavigateToShipmentPage();
                    return;
                }

                await Send(!useConfirmation);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Sending can stop early for a missing signature or a declined confirmation. Errors are
        /// shown, reported and written onto the first order.
        /// </summary>
        public async Task Send(bool showSendDialog = true, bool fromShipment = false)
        {
            try
            {
                UpdateOrdernosOnOrders();
                var signatureRequired = configService.GetSetting(Routine, "SignatureRequired") == "true";
                // The routine setting applies only while no order has a value for
                // cfg_signaturerequired. Once any order has one, a signature is required exactly
                // when some order's value is true.
                if (Orders != null && Orders.Exists(o => string.IsNullOrWhiteSpace(o.Get("cfg_signaturerequired")) == false))
                    signatureRequired = Orders.Exists(o => o.Get<bool>("cfg_signaturerequired") == true);
                if (string.IsNullOrWhiteSpace(Order?.Get("signature")) & signatureRequired)
                {
                    // Sending stops here, and the signature page receives the action "send".
                    NavigateToSignaturePage();
                    return;
                }

                var showSettingValue = configService.GetSetting(Routine, "ShowSendDialog");
                // "false" always suppresses the dialog, while "notFromShipment" suppresses it only
                // for calls coming from the shipment page.
                if (showSettingValue.EqualsIgnoreCase("false") || (showSettingValue.EqualsIgnoreCase("notFromShipment") && fromShipment))
                    showSendDialog = false;

                if (showSendDialog)
                {
                    // This confirmation passes false for the sound flag, whatever the sounds
                    // setting says.
                    var confirmed = await dialogService.DisplayAlert(Text("Send pickinglist?"), Text("Are you sure you want to send the pickinglist?"), Text("YES"), Text("NO"), false);
                    if (confirmed == false)
                        return;
                }

                IsBusy = true;
                // The comparison is exact and case-sensitive. "merge" and "all" pick their
                // methods, and any other value, including a missing one, sends pickinglists one by
                // one.
                if (configService.GetSetting(Routine, "SendMethod") == "merge")
                    await SendMergedPickinglist();
                else if (configService.GetSetting(Routine, "SendMethod") == "all")
                    await SendAllPickinglists();
                else
                    await SendPickinglistsOneByOne();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                });
                errorReportService.CaptureException(ex);
                // The error message is also stored on the first order, together with the time
                // service.
                SettErrorMessageOnOrder(Orders?.FirstOrDefault(), ex.Message, timeService);
            }
        }

        /// <summary>
        /// Visible lines count when they have a positive quantity or a "Confirmed" status, while
        /// hidden lines count only with a positive quantity. The distinct order numbers are joined
        /// into every order, e.g. "10", "10", "12" give "10, 12".
        /// </summary>
        public void UpdateOrdernosOnOrders()
        {
            if (Orders == null || !Orders.Any())
                return;

            var ordernos = Lines.Where(l => l.Get<double>("quantity") > 0 || l.Get("bxstatus").EqualsIgnoreCase("Confirmed")).Select(l => l.Get("orderno")).ToList();
            if (HiddenLines?.Count > 0)
                ordernos.AddRange(HiddenLines.Where(l => l.Get<double>("quantity") > 0).Select(l => l.Get("orderno")));
            ordernos = ordernos.Distinct().ToList();

            foreach (var order in Orders)
                order["ordernos"] = string.Join(", ", ordernos);
        }

        public void NavigateToSignaturePage()
        {
            var parameters = new NavigationParameters
            {
                { "action", "send" }
            };
            // Reads the ordernos value written by UpdateOrdernosOnOrders, and adds it only when it
            // isn't blank and isn't "0".
            var orderno = Order?.Get("ordernos");
            if (!string.IsNullOrWhiteSpace(orderno) && orderno != "0")
                parameters.Add("orderno", orderno);
            deviceService.RunOnMainThread(() => { navigationService.NavigateAsync("SignaturePage", parameters); });
        }
    }
}
