/*
 * Drives the picking-order page's actions: editing the selected line's unit factor and batch
 * number, assigning packages, confirming, parking or aborting the order, and opening the location,
 * location-list, package-list and unit pages. The methods share state on the view model: Order,
 * Orders, Lines, HiddenLines, SelectedLine, CurrentPackageId and IsBusy. Most edits end in
 * UpdateOrderFile, which recomputes the order's partial and status flags and the send-button
 * colour, then writes the order with its lines as JSON. The navigation helpers pause for 100 ms,
 * post NavigateAsync to the main thread and clear IsBusy in finally, so callers may set IsBusy
 * before calling them.
 */
using Prism.Events;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using Xamarin.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static PelleRix.Extensions;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Opens the location page for the selected line. IndexOf gives -1 when SelectedLine is
        /// null or not in Lines, and that value is passed on unchanged. The live Lines collection
        /// and Order are handed over, not copies made here.
        /// </summary>
        public void NavigateToLocationPage(ScannerData scannerData = null)
        {
            try
            {
                // Task.Delay(100).Wait() blocks the calling thread for 100 ms, so callers on the
                // UI thread are held for that time.
                Task.Delay(100).Wait();
                var index = Lines.IndexOf(SelectedLine);
                var parameters = new NavigationParameters()
                {
                    {"open", true},
                    {"index", index},
                    {"order", Order},
                    {"lines", Lines},
                    {"packageAssignment", PackageAssignment}
                };

                if (scannerData != null) parameters.Add("scannerData", scannerData);
                // currentPackageId is only sent when package assignment is on, so the target page
                // must treat the key as optional.
                if (PackageAssignment) parameters.Add("currentPackageId", CurrentPackageId);

                deviceService.RunOnMainThread(
                    () => navigationService.NavigateAsync("PickingLocationPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // Runs on every path, including errors, so a busy flag raised by the caller is
                // always cleared.
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Opens the list of locations for the selected line. Scanner data for a new line is
        /// forwarded only when given.
        /// </summary>
        public void NavigateToLocationListPage(ScannerData newLineScannerData = null)
        {
            try
            {
                Task.Delay(100).Wait();
              
                var parameters = new NavigationParameters()
                {
                    {"line", SelectedLine}
                };

                if (newLineScannerData != null) parameters.Add("newLineScannerData", newLineScannerData);

                deviceService.RunOnMainThread(
                    () => navigationService.NavigateAsync("PickingLocationListPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Commits an edited unit factor when the entry loses focus. Focus is set again only when
        /// entry was completed (completed == true) on a hardware keyboard.
        /// </summary>
        private void UnitFactorUnfocused(bool? completed)
        {
          try
          {
            var setFocus = completed == true && CurrentSession.Instance.HardwareKeyboard;
            // The string comparison ignores case. A blank entry or one equal to the stored value
            // skips parsing and saving, and only redraws the line.
            if (!string.IsNullOrWhiteSpace(UnitFactor) && !UnitFactor.EqualsIgnoreCase(Get(SelectedLine, "unitFactor")))
            {
              // Parses with the device culture, so "1,5" gives 1.5 under a comma-decimal culture.
              // Text that does not parse throws, and the catch below shows the message.
              var unitFactor = double.Parse(UnitFactor, CultureInfo.CurrentCulture);
              SetValueOnLineAndFirstBatch(SelectedLine, "unitfactor", unitFactor);
              UpdateOrderFile();
            }
            ShowLine(SelectedLine, setFocus, true);
          }
          catch (Exception ex)
          {
            dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
            errorReportService.CaptureException(ex);
          }
        }

        /// <summary>
        /// Checks a typed batch number online when the entry loses focus. On a match it copies the
        /// first result's properties onto the line, and on no match it restores the old value.
        /// </summary>
        private async Task BatchnoUnfocused(bool? completed)
        {
            try
            {
                var setFocus = completed == true && CurrentSession.Instance.HardwareKeyboard;

                // A blank or unchanged batch number returns early. The finally block still runs
                // and clears IsBusy.
                if (string.IsNullOrWhiteSpace(Batchno) || Batchno.EqualsIgnoreCase(Get(SelectedLine, "batchno")))
                {
                    ShowLine(SelectedLine, setFocus, true);
                    return;
                }

                IsBusy = true;

                var batches = await GetOnlineBatches(Batchno, Get(SelectedLine, "productno"));

                if (batches?.Count > 0)
                {
                    // Only the first returned batch is used, even when the search gives several.
                    SetBatchProperties(SelectedLine, batches[0]);

                    if (ShouldUpdateFirstBatch(SelectedLine))
                    {
                        var firstBatch = GetFirstBatch(SelectedLine);
                        var priceFromBatchSetting = GetPriceFromBatchSetting(SelectedLine);
                        // When price does not come from the batch, the line's current price is
                        // copied onto the first batch first, so the batch data that follows keeps
                        // the line price on that batch.
                        if (!priceFromBatchSetting) firstBatch["price"] = Get<double>(SelectedLine, "price");
                        SetBatchProperties(firstBatch, batches[0], priceFromBatchSetting);
                    }

                    ShowLine(SelectedLine, setFocus, true);
                    UpdateOrderFile();
                }
                else
                {
                    var batchnoMessage = Text("Batchno not valid") + ": " + Batchno;
                    deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), batchnoMessage, Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                    // Puts the stored batch number back into the entry. When entry was completed,
                    // focus returns to the field for another try.
                    Batchno = Get(SelectedLine, "batchno");
                    if (completed == true) BatchnoFocused = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Builds an exact-match filter on the batch number and adds a product filter only when
        /// productno is not blank. Any extra filters from the routine's BatchSearchInjectFilters
        /// setting are then added, using the current Order.
        /// </summary>
        public async Task<List<IDictionary<string, object>>> GetOnlineBatches(string batchno, string productno = "")
        {
            var filters = new List<UrlFilter> { new UrlFilter("batchno", true, batchno) };
            if (!string.IsNullOrWhiteSpace(productno)) filters.Add(new UrlFilter("productno", true, productno));

            var injectFilters = configService.GetSetting(Routine, "BatchSearchInjectFilters");
            if (!string.IsNullOrWhiteSpace(injectFilters)) AddInjectFilters(filters, injectFilters, Order);

            return await apiCallManager.GetItems("batches", "1.0", filters, 100);
        }

        /// <summary>
        /// Hides the dialog and routes scans back to the page's normal OnScanned handler.
        /// </summary>
        private void DialogOk()
        {
            try
            {
                DialogVisible = false;
                // Set scanned action back to default
                ScannerService.Instance.Scanned = OnScanned;
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// async void, so every error must be caught here. Checks for open quantities, then either
        /// goes to the shipment page or confirms the order.
        /// </summary>
        private async void RunConfirm()
        {
            try
            {
                var checkOpenQty = false;

                // A line counts as open when quantity < pickingquantity, for example 3 of 5. The
                // warning appears only when WarningNotDone is "true".
                if (!Lines.All(l => Get<double>(l, "quantity") >= Get<double>(l, "pickingquantity")) && configService.GetSetting(Routine, "WarningNotDone") == "true")
                {
                    var confirmOpenQty = await dialogService.DisplayAlert(Text("Confirm pickinglist?"), Text("Order is not fully picked. Confirm anyway?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                    if (!confirmOpenQty) return;
                    // Once the user has accepted an incomplete order, Confirm is told to skip its
                    // own second question.
                    checkOpenQty = true;
                }

                // In shipment mode the order is handed to the shipment page and Confirm is not
                // called.
                if (Shipment)
                {
                    RunNavigateToShipmentPage();
                    return;
                }

                await Confirm(showConfirmMessage: !checkOpenQty);
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Marks the order confirmed and parks it. The question is asked only when
        /// showConfirmMessage is true, and always without sound.
        /// </summary>
        public async Task Confirm(bool showConfirmMessage = true)
        {
            try
            {
                if (showConfirmMessage)
                {
                    var confirm = await dialogService.DisplayAlert(Text("Confirm pickinglist?"), Text("Are you sure you want to confirm the pickinglist?"), Text("YES"), Text("NO"), false);
                    if (!confirm) return;
                }

                // UpdateOrderFile changes bxstatus only when it is blank or "started", so
                // "confirmed" survives the write done by ParkOrder.
                Order["bxstatus"] = "confirmed";

                ParkOrder();
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Opens the package list of the whole order. An order with no packages gets an error alert
        /// and no navigation.
        /// </summary>
        private void PackageLongPress()
        {
            var packageList = Extensions.GetDictList(Order, "packagelist");
            if (packageList == null || !packageList.Any()) { dialogService.DisplayAlert(Text("Error"), Text("No packages found"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); return; }
            IsBusy = true;
            // Run on a worker thread so the blocking delay in NavigateToPackageListPage does not
            // hold the UI thread. IsBusy is cleared in that method's finally.
            Task.Run(() => NavigateToPackageListPage(packageList));
        }

        /// <summary>
        /// Passes the order's packages and the selected line's product number and name to the
        /// package list page.
        /// </summary>
        public void NavigateToPackageListPage(List<IDictionary<string, object>> packageList)
        {
            try
            {
                Task.Delay(100).Wait();
                var parameters = new NavigationParameters()
                {
                    { "packagelist", packageList },
                    { "productno", Get(SelectedLine, "productno") },
                    { "productname", Get(SelectedLine, "productname") }
                };

                deviceService.RunOnMainThread(
                    () => navigationService.NavigateAsync("PackageListPage", parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                    dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }


        /// <summary>
        /// Moves the selected line to the next package. It creates a new package when the current
        /// id is at or beyond the end of the order's list, and otherwise steps to the next existing
        /// one.
        /// </summary>
        private async Task Package()
        {
            try
            {
                var confirmed = true;
                if (configService.GetSetting(Routine, "WarnAddPackage") == "true") confirmed = await dialogService.DisplayAlert(Text("Add?"), Text("Add package?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");

                if (confirmed)
                {
                    var newPackageName = "";

                    // With no list yet, package 1 is created, so the order holds [{id:1}].
                    if (!Order.ContainsKey("packagelist"))
                    {
                        CurrentPackageId = 1;
                        Order["packagelist"] = new List<IDictionary<string, object>> { new Dictionary<string, object> { { "id", CurrentPackageId } } };
                    }
                    else
                    {
                        var packageList = Extensions.GetDictList(Order, "packagelist");

                        // For example, with two packages and CurrentPackageId 2, 2 >= 2 gives id 3
                        // and a new {id:3} entry. With three packages and id 1, the id becomes 2
                        // and the name is read from packageList[1].
                        if (CurrentPackageId >= packageList.Count)
                        {
                            CurrentPackageId = packageList.Count + 1;
                            packageList.Add(new Dictionary<string, object> { { "id", CurrentPackageId } });
                            Order["packagelist"] = packageList;
                        }
                        else
                        {
                            CurrentPackageId++;
                            newPackageName = Get(packageList[CurrentPackageId - 1], "name");
                        }
                    }

                    // The line is then stored as belonging to the new current package, which also
                    // writes the order file.
                    SetPackageOnLine(SelectedLine, newPackageName);
                    SetPackageButtonText(newPackageName);
                }

                // Focus is moved even when the user declined the question. Quantity gets focus
                // when a hardware keyboard is used, quantity is enabled and FocusQuantity is not
                // "false". Otherwise search gets focus when a hardware keyboard is used.
                if (CurrentSession.Instance.HardwareKeyboard && QuantityEnabled && configService.GetSetting(Routine, "FocusQuantity") != "false")
                {
                    QuantityFocused = true;
                }
                else if (CurrentSession.Instance.HardwareKeyboard)
                {
                    SearchFocused = true;
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>
        /// Shows the package name only when names are turned on and the name is not blank.
        /// Otherwise it shows the numeric current package id.
        /// </summary>
        public void SetPackageButtonText(string packageName)
        {
            if (ShowPackageName && !string.IsNullOrWhiteSpace(packageName)) PackageButtonText = packageName;
            else PackageButtonText = CurrentPackageId.ToString();
        }

        /// <summary>
        /// Replaces the line's whole packagelist with one entry for the current package. The entry
        /// holds the line's quantity at the time of the call. Pass updateOrderFile false to skip
        /// the file write.
        /// </summary>
        public void SetPackageOnLine(ObservableDictionary<string, object> line, string packageName, bool updateOrderFile = true)
        {
            if (line == null) return;
            var package = new Dictionary<string, object> { { "id", CurrentPackageId }, { "quantity", Get<double>(line, "quantity") } };
            if (ShowPackageName && !string.IsNullOrWhiteSpace(packageName)) package["name"] = packageName;
            var packageList = new List<IDictionary<string, object>> { package };
            SetValueOnLine(line, "packagelist", packageList);
            if (updateOrderFile) UpdateOrderFile();
        }

        /// <summary>
        /// Never returns null: with no line or no packages it returns an empty dictionary. When the
        /// first batch is the one kept up to date, that batch's packagelist is read instead of the
        /// line's.
        /// </summary>
        public IDictionary<string, object> GetPackageOnLine(IDictionary<string, object> line)
        {
            IDictionary<string, object> package = new Dictionary<string, object>();

            if (line != null)
            {
                List<IDictionary<string, object>> packageList;
                if (ShouldUpdateFirstBatch(line)) packageList = Extensions.GetDictList(GetFirstBatch(line), "packagelist");
                else packageList = Extensions.GetDictList(line, "packagelist");
                if (packageList?.Count > 0) package = packageList[0];
            }

            return package;
        }

        /// <summary>
        /// Returns null when the order has no package list or when no entry has a matching id.
        /// </summary>
        public IDictionary<string, object> GetPackageFromOrder(int packageId)
        {
            var packageList = Extensions.GetDictList(Order, "packagelist");
            if (packageList == null) return null;
            return packageList.FirstOrDefault(p => Get<int?>(p, "id") == packageId);
        }

        private void CancelParking()
        {
            ShowParkingMenu = false;
        }

        /// <summary>
        /// async void. After confirmation it deletes the saved file of every order in Orders,
        /// removes the multi-pick lines file, unlocks the orders and goes back, marking the current
        /// order as not parked.
        /// </summary>
        private async void AbortOrder()
        {
            try
            {
                var abortConfirmed = await DisplayAbortOrderDialog();
                if (!abortConfirmed) return;
                IsBusy = true;
                // Unlock orders
                var orderNumbers = Orders.Select(o => Get(o, "pickinglist")).ToList();
                // Folder naming matches UpdateOrderFile: "pickinglist" in any case maps to
                // "Pickinglists", and any other routine gets an "s" added, so "Return" becomes
                // "Returns".
                var routineFolder = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : Routine + "s";
                foreach (var orderNumber in orderNumbers)
                {
                    try
                    {
                        var filePath = routineFolder + "/Pickinglist_" + orderNumber + ".json";
                        // Errors on single files are swallowed, so the remaining files are still
                        // deleted and the orders still unlocked.
                        if (fileService.FileExists(filePath)) fileService.DeleteFile(filePath);
                    }
                    catch { }
                }
                DeleteMultiPickLinesFile();
                orderLockService.UnlockOrders(GetLockRoutine(), orderNumbers.ToArray());
                var parameters = new NavigationParameters { { "NotParked", Order?.Get("pickinglist") } };
                deviceService.RunOnMainThread(() => navigationService.GoBackAsync(parameters));
            }
            catch (Exception ex)
            {
                deviceService.RunOnMainThread(() =>
                  dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
                errorReportService.CaptureException(ex);
            }
            finally
            {
                // Runs even when the user declines, so the parking menu closes in every case.
                ShowParkingMenu = false;
                deviceService.RunOnMainThread(() => IsBusy = false);
            }
        }

        /// <summary>
        /// Asks once and, when a warning is required, asks a second time. The first question plays
        /// sound only when AbortOrderSound is "true".
        /// </summary>
        private async Task<bool> DisplayAbortOrderDialog()
        {
            var playSound = configService.GetSetting(Routine, "AbortOrderSound") == "true";
            var warnAbortOrderSetting = configService.GetSetting(Routine, "WarnAbortOrder");
            // && binds tighter than ||, so the warning applies when the setting is "true", or when
            // it is "started" and some line has quantity > 0.
            var warnAbortOrder = warnAbortOrderSetting == "true" || warnAbortOrderSetting == "started" && Lines.Any(l => Get<double>(l, "quantity") > 0);

            var confirmed = await dialogService.DisplayAlert(Text("Abort?"), Text("Abort picking?"), Text("YES"), Text("NO"), playSound);


            if (confirmed & warnAbortOrder)
            {
                confirmed = await dialogService.DisplayWarning(Text("Abort?"), Text("Are you sure you want to abort picking?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
            }

            return confirmed;
        }

        /// <summary>
        /// Saves the order file first, then goes back with the order number under "Parked". The
        /// parking menu is closed even when saving fails.
        /// </summary>
        private void ParkOrder()
        {
            try
            {
                UpdateOrderFile();

                var parkedOrder = Get(Order, "pickinglist");
                var parameters = new NavigationParameters { { "Parked", parkedOrder } };

                deviceService.RunOnMainThread(
                    () => navigationService.GoBackAsync(parameters));
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                ShowParkingMenu = false;
            }
        }

    /// <summary>
    /// Opens the unit page for the selected line, starting at unit index 0. A line without units
    /// gets an error alert and no navigation.
    /// </summary>
    private void SelectUnit()
    {
      try
      {
        if (SelectedLine != null)
        {
          if (Extensions.GetDictList(SelectedLine, "units").Count == 0) { dialogService.DisplayAlert(Text("Error"), Text("No units found"), Text("OK"), configService.GetSetting("system", "sounds") != "false"); return; }
          var parameters = new NavigationParameters();
          parameters.Add("addUnit", SelectedLine);
          parameters.Add("selectedUnitIndex", 0);
          deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PickingUnitPage", parameters));
        }
      }
      catch (Exception ex)
      {
        dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        errorReportService.CaptureException(ex);
      }
    }

        /// <summary>
        /// Saves the order whose pickinglist matches, with only that order's visible lines. When no
        /// such order is in Orders, the overload below writes nothing.
        /// </summary>
        public void UpdateOrderFile(string pickinglist)
        {
            var order = Orders?.FirstOrDefault(o => Get(o, "pickinglist") == pickinglist);
            var lines = Lines.Where(l => Get(l, "pickinglist") == pickinglist).ToList();
            UpdateOrderFile(order, lines);
        }

        /// <summary>
        /// Saves the current Order with the visible lines that share its pickinglist number.
        /// </summary>
        public void UpdateOrderFile()
        {
            var lines = Lines.Where(l => Get(l, "pickinglist") == Get(Order, "pickinglist")).ToList();
            UpdateOrderFile(Order, lines);
        }

        /// <summary>
        /// Recomputes the order flags, adds hidden lines and writes the order to
        /// "&lt;folder&gt;/Pickinglist_&lt;number&gt;.json". With Routine "pickinglist" and number
        /// 1234 the path is Pickinglists/Pickinglist_1234.json.
        /// </summary>
        public void UpdateOrderFile(ObservableDictionary<string, object> order, List<ObservableDictionary<string, object>> lines)
        {
            if (order == null) return;

            // The colour is worked out from all of Lines, not only the lines passed in.
            UpdateSendButtonColor();

            // bxpartial is true when any line is short. An empty list gives false.
            order["bxpartial"] = !lines.All(l => Get<double>(l, "quantity") >= Get<double>(l, "pickingquantity"));

            // Only blank and "started" statuses change. Blank becomes "started" once any line has
            // a quantity, and "started" falls back to blank when all quantities are 0.
            if (string.IsNullOrWhiteSpace(Get(order, "bxstatus")) && lines.Exists(l => Get<double>(l, "quantity") > 0))
            {
                order["bxstatus"] = "started";
            }
            else if (Get(order, "bxstatus") == "started" && lines.All(l => Get<double>(l, "quantity") == 0))
            {
                order["bxstatus"] = "";
            }

            var hiddenLines = HiddenLines.Where(l => Get(l, "pickinglist") == Get(order, "pickinglist"));
            // Adds to the caller's list, which then becomes order["lines"], so the saved file also
            // holds lines hidden from view.
            if (hiddenLines.Any()) lines.AddRange(hiddenLines);

            order["lines"] = lines;

            var json = JsonConvert.SerializeObject(order);
            var routineFolder = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : Routine + "s";
            if (!fileService.DirectoryExists(routineFolder)) fileService.CreateDirectory(routineFolder);

            var filePath = routineFolder + "/Pickinglist_" + Get(order, "pickinglist") + ".json";

            fileService.WriteFile(filePath, json);

            // Multi-pick orders also rewrite the shared lines file on every save.
            if (!string.IsNullOrWhiteSpace(Get(order, "multiPickinglists"))) WriteMultiPickLinesFile();
        }

        /// <summary>
        /// The button turns green when every line is fully picked, so an empty Lines also gives
        /// green. It turns orange when every line has some quantity or is confirmed and
        /// OrangeSendButton is not "false", and red otherwise. For example, lines at 5/5 and 2/4
        /// give orange.
        /// </summary>
        public void UpdateSendButtonColor()
        {
            var allQty = Lines.All(l => Get<double>(l, "quantity") >= Get<double>(l, "pickingQuantity"));
            var noQty = Lines.All(l => Get<double>(l, "quantity") > 0 || Get(l, "bxstatus").EqualsIgnoreCase("Confirmed"));
            var hex = "FF0000"; // red
            if (allQty) hex = "009000"; // green
            else if (noQty && configService.GetSetting(Routine, "OrangeSendButton") != "false") hex = "FFAA00"; // orange
            if (SendButtonColor.ToHex() != hex) SendButtonColor = Color.FromHex(hex);
        }

        /// <summary>
        /// Shipment mode shows a truck icon and otherwise a paper plane. The property is set only
        /// when the icon changes.
        /// </summary>
        public void UpdateSendButtonIcon()
        {
            var icon = Shipment ? "far-shipping-fast" : "far-paper-plane";
            if (SendButtonIcon != icon) SendButtonIcon = icon;
        }

        /// <summary>
        /// Writes every visible and hidden line of all loaded orders to one MultiPickLines.json,
        /// overwriting it each time.
        /// </summary>
        public void WriteMultiPickLinesFile()
        {
            var linesFolder = Routine.EqualsIgnoreCase("pickinglist") ? "PickinglistLines" : Routine + "Lines";
            if (!fileService.DirectoryExists(linesFolder)) fileService.CreateDirectory(linesFolder);
            var allLines = Lines.ToList();
            if (HiddenLines.Count > 0) allLines.AddRange(HiddenLines);
            var linesJson = JsonConvert.SerializeObject(allLines);
            var linesFilePath = linesFolder + "/MultiPickLines.json";
            fileService.WriteFile(linesFilePath, linesJson);
        }

        /// <summary>
        /// Selects the tapped line and shows it, with focus when a hardware keyboard is used. A
        /// long press also opens line-status selection when that feature is on.
        /// </summary>
        private void ItemTapped(ObservableDictionary<string, object> item, bool longPress = false)
        {
            try
            {
                if (SelectedLine != item) SelectedLine = item;

                if (SelectedLine != null)
                {
                    ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard, true);

                    if (longPress && LineStatusSelection) SelectLineStatus(SelectedLine, true);
                }
            }
            catch (Exception ex)
            {
                dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
        }

    }
}
