/*
 * Matches a scanned or typed code to picking lines, chooses which line receives the scan, works
 * out the quantity to add and decides whether a location, batch, unit or validation page must take
 * over before the quantity is added. Lines are dictionaries whose "quantity" is compared against
 * "pickingQuantity" to tell whether a line still has remaining quantity. When multi-pick box
 * confirmation is on, a dialog is shown and the scanner callback is redirected to ScannedInDialog,
 * which checks the scanned box id and prefix and stores a first-seen prefix on every order. GoBack
 * decides between parking and aborting the order from routine settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Prism.Commands;
using Prism.Navigation;
using Prism.Services;
using ZXing.Net.Mobile.Forms;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, INavigatingAware, IConfirmNavigation
    {
        /// <summary>
        /// Preference order: the current SelectedLine if it is in the list and not yet full, then
        /// the first partly picked line, then the first untouched line with remaining quantity,
        /// then SelectedLine even when full, then the first line. Example: A at 2/5 and B at 0/3,
        /// with SelectedLine not in the list, gives A.
        /// </summary>
        public ObservableDictionary<string, object> GetLineToSelect(List<ObservableDictionary<string, object>> lines)
        {
            ObservableDictionary<string, object> toSelect = null;

            // Keeps the selection on the current line while it has remaining quantity, so repeated
            // scans fill one line before another is chosen.
            if (lines.Contains(SelectedLine) && SelectedLine.Get<double>("quantity") < SelectedLine.Get<double>("pickingQuantity"))
            {
                toSelect = SelectedLine;
            }
            // Select next nonselected line with quantity
            if (toSelect == null)
            {
                toSelect = lines.FirstOrDefault(l =>
                    l.Get<double>("quantity") > 0 &&
                    l.Get<double>("quantity") < l.Get<double>("pickingQuantity"));
            }
            // Select next empty line
            if (toSelect == null)
            {
                toSelect = lines.FirstOrDefault(l =>
                    l.Get<double>("quantity") == 0 &&
                    l.Get<double>("quantity") < l.Get<double>("pickingQuantity"));
            }
            // Reached only when no line in the list has remaining quantity; staying on the current
            // line avoids jumping.
            if (toSelect == null && lines.Contains(SelectedLine))
            {
                toSelect = SelectedLine;
            }
            if (toSelect == null)
            {
                // Throws when lines is empty, so callers must pass at least one line.
                toSelect = lines[0];
            }
            return toSelect;
        }

        /// <summary>
        /// Starts from the scanned quantity or 1, lets UseUnitFactor replace it with the line's
        /// unit factor, and lets the scan-quantity setting override both; found is true only when
        /// that setting supplied the value. Example: pickingQuantity 10, quantity 7 and setting
        /// "expected" give (true, 3); with quantity 12 Math.Max gives 0.
        /// </summary>
        public (bool found, double increment) GetIncrement(ScannerData scannerData, IDictionary<string, object> line)
        {
            double increment = scannerData.Quantity ?? 1;
            if (configService.GetSetting(Routine, "UseUnitFactor") == "true" && line.Get<double?>("unitFactor") > 0)
            {
                increment = line.Get<double>("unitFactor");
            }

            var found = false;
            var quantity = GetScanQuantitySetting(line);
            // Only a plain decimal with an invariant "." parses; "-1" or "1,000" fail here and
            // fall through to the "expected" check.
            if (double.TryParse(quantity, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var qty))
            {
                increment = qty;
                found = true;
            }
            else if (quantity.EqualsIgnoreCase("expected"))
            {
                increment = Math.Max(0, line.Get<double>("pickingQuantity") - line.Get<double>("quantity"));
                found = true;
            }

            // Example: 1.23456 becomes 1.2346.
            increment = Math.Round(increment, 4);

            return (found, increment);
        }

        /// <summary>
        /// Returns true when the scan has been handled here, either by navigating to the location
        /// or batch page or by a ScanFree increment, and false when the caller should add the
        /// quantity itself. Location lookup is checked before serial and batch handling.
        /// </summary>
        public async Task<bool> CheckBatchActivation(ObservableDictionary<string, object> line, ScannerData scannerData, double increment)
        {
            var serialnoValue = GetUseSerialnoString(line);
            var useSerialno = new[] { "1", "AllowEmpty", "Lookup", "Free" }.ContainsIgnoreCase(serialnoValue);
            
            var scanFree = serialnoValue.EqualsIgnoreCase("Free");
            
            var batchnoValue = GetUseBatchnoString(line);
            // A batch setting of "1" only needs batch entry while the line has no batchno yet;
            // "Lookup" always does.
            var useBatchno = (batchnoValue == "1" && string.IsNullOrWhiteSpace(line.Get("batchno"))) ||
                             batchnoValue.EqualsIgnoreCase("Lookup");

            var useLocationLookup = GetUseLocationString(line).EqualsIgnoreCase("Lookup");
            // Only entries with positive quantity count and more than one is needed, so a single
            // location gives no choice; a missing list yields null, which compares as false.
            var hasLocations = line.GetDictList("locations")?.Where(b => b.Get<double>("quantity") > 0).Count() > 1;

            var hasBatches = line.GetDictList("batches")?.Where(b => b.Get<double>("quantity") > 0).Count() > 1;
            // With package assignment, several batches also force the batch page even without
            // serial or batch settings.
            var batchesPkgAssignment = PackageAssignment && hasBatches;

            if (useLocationLookup && hasLocations)
            {
                SelectedLine = line;
                ShowLine(SelectedLine, false, true);

                // The navigation call is run on a thread-pool task and awaited before returning.
                await Task.Run(() => { NavigateToLocationPage(scannerData); });
                return true;
            }
            else if (useSerialno || useBatchno || batchesPkgAssignment)
            {
                // If ScanFree: Increment without requiring quantity
                var scanFreeIncrement = scanFree && increment > 0;
                // For "Free" serial numbers the increment is added directly; if SetQuantity
                // returns false the code falls through to the batch page instead.
                if (scanFreeIncrement)
                {
                    scanFreeIncrement = await SetQuantity(line, line.Get<double>("quantity") + increment);
                }

                if (scanFreeIncrement)
                {
                    return true;
                }
                
                SelectedLine = line;
                ShowLine(SelectedLine, false, true);

                await Task.Run(() => { NavigateToBatchPage(scannerData); });
                return true;
            }

            return false;
        }

        /// <summary>
        /// Validation is needed when the line has values to validate and, if scan data is given,
        /// ValidateFields returns false for it; without scan data only HasValuesToValidate decides.
        /// </summary>
        public bool ShouldRunValidation(ObservableDictionary<string, object> line, ScannerData scannerData = null)
        {
            var runValidation = HasValuesToValidate(line);

            if (scannerData != null && runValidation)
            {
                runValidation = !ValidateFields(line, scannerData);
            }

            return runValidation;
        }

        /// <summary>
        /// Finds the unit whose gtin equals the scanned GTIN; First throws when none matches, so it
        /// fits lines found through the units search in SearchLines. When that unit differs from
        /// the line's unit the increment is scaled by GetIncrementFactor, and a true result means
        /// navigation to the unit page has taken over the scan.
        /// </summary>
        public (bool foundUnitDiffFromPickingLine, double increment) FoundUnit(ObservableDictionary<string, object> line, ScannerData scannerData, double increment, bool runValidation)
        {
            var units = line.GetDictList("units");
            var unit = units.First(u => u.Get("gtin").EqualsIgnoreCase(scannerData.GTIN));

            if (line.Get<int>("unit") != unit.Get<int>("unit"))
            {
                increment = GetIncrementFactor(line.Get<double>("unitFactor"), unit.Get<double>("factor")) * increment;

                // Without AllowScanDifferentUnit a unit with a different factor adds 1, discarding
                // the scaled value computed just above.
                if (line.Get<double>("unitFactor") != unit.Get<double>("factor") && configService.GetSetting(Routine, "AllowScanDifferentUnit") != "true")
                {
                    increment = 1;
                }

                if (ShouldShowUnitDialog(line, increment))
                {
                    var unitIndex = units.IndexOf(unit);
                    // The unit page receives the raw scanned quantity, not the scaled increment.
                    var qty = scannerData.Quantity ?? 1 ;
                
                    var parameters = new NavigationParameters();
                    parameters.Add("addUnit", line);
                    parameters.Add("selectedUnitIndex", unitIndex);
                    parameters.Add("quantity", qty);
                    
                    NavigateToUnitPageFromSearch(parameters, line, runValidation);

                    return (true, increment);
                }
            }
            return (false, increment);
        }

        public bool ShouldShowUnitDialog(ObservableDictionary<string, object> line, double increment)
        {
            // A non-blank per-line cfg_ShowUnitDialog overrides the routine setting.
            var showUnitDialog = !string.IsNullOrWhiteSpace(line.Get("cfg_ShowUnitDialog")) ? line.Get("cfg_ShowUnitDialog") : configService.GetSetting(Routine, "ShowUnitDialog");
            // Example: quantity 4, pickingQuantity 6 and increment 2 finish the line, so no unit
            // dialog is shown.
            var finished = increment + line.Get<double>("quantity") == line.Get<double>("pickingQuantity");
            return showUnitDialog != "false" && !finished;
        }

        public bool ShouldShowAccumulateDialog(ObservableDictionary<string, object> line, double increment)
        {
            // A non-blank per-line cfg_AccumulateDialog overrides the routine setting.
            var accumulateDialog = !string.IsNullOrWhiteSpace(line.Get("cfg_AccumulateDialog")) ? line.Get("cfg_AccumulateDialog") : configService.GetSetting(Routine, "AccumulateDialog");

            // "true" asks only when the scan lands on a line other than the selected one, "always"
            // asks on any line; both need the line to already hold quantity and the increment to
            // be non-zero.
            return ((line != SelectedLine && accumulateDialog == "true") || (accumulateDialog == "always")) && line.Get<double>("quantity") > 0 && increment != 0;
        }

        /// <summary>
        /// The confirmation dialog is shown first unless validation will run, in which case the box
        /// id goes to the validation page instead. The increment is added through SetQuantity, and
        /// when the line then reaches its target the view tries to move to the next line with
        /// remaining quantity.
        /// </summary>
        public async Task IncrementLine(ObservableDictionary<string, object> line, int selectedIndex, ScannerData scannerData, double increment, bool runValidation)
        {
            var wentToNextRow = false;

            if (MultiPickBoxConfirmation && !runValidation)
            {
                ShowMultiPickBoxConfirmationDialog(line);
            }

            if (await SetQuantity(line, line.Get<double>("quantity") + increment) && line.Get<double>("quantity") >= line.Get<double>("pickingQuantity"))
            {
                wentToNextRow = MoveToNextLineWithRemainingQuantity(line);
            }

            if (!wentToNextRow)
            {
                // selectedIndex indexes Lines, not the filtered search result.
                SelectedLine = Lines[selectedIndex];
                ShowLine(SelectedLine, true, true);
            }

            if (runValidation)
            {
                // The box id is passed only with multi-pick box confirmation; otherwise an empty
                // string is sent.
                NavigateToValidationPage(line, scannerData, MultiPickBoxConfirmation ? Order.Get("multiPickBoxId") : "");
            }
        }

        /// <summary>
        /// Fills the dialog with product and progress, uses the box id as OK button text, and
        /// replaces ScannerService.Instance.Scanned so later scans go to ScannedInDialog rather
        /// than the normal scan handler.
        /// </summary>
        public void ShowMultiPickBoxConfirmationDialog(ObservableDictionary<string, object> line)
        {
            string multiPickBoxId;
            try
            {
                multiPickBoxId = Order.Get("multiPickBoxId");
                
                DialogName = Text("Confirm box");
                DialogProductInfo = line.Get("productno") + " - " + line.Get("productname");
                DialogMessage = $"{line.Get<double>("quantity")}/{line.Get<double>("pickingquantity")} {line.Get("unitname")}";
                DialogOkButtonText = multiPickBoxId;
                DialogVisible = true;
                
                // The lambda captures the box id read when the dialog opened.
                ScannerService.Instance.Scanned = (scannerData) => { ScannedInDialog(scannerData, multiPickBoxId); };
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }
        
        /// <summary>
        /// The box id is read from the scan's "multiPickBoxId" extra when present, otherwise from
        /// the GTIN, and compared case-insensitively; only a match closes the dialog through
        /// DialogOk, while each error leaves it open.
        /// </summary>
        public void ScannedInDialog(ScannerData scannerData, string boxId)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(scannerData.Error))
                {
                    var scanned = scannerData.Extra?.Get("multiPickBoxId") ?? scannerData.GTIN;
                    if (scanned.EqualsIgnoreCase(boxId))
                    {
                        var scannedPrefix = scannerData.Extra?.Get("multiPickBoxPrefix");
                        var savedPrefix = Order.Get("multiPickBoxPrefix");
                        var validatePrefix = configService.GetSetting(Routine, "validateMultiPickBoxPrefix").EqualsIgnoreCase("true");
                        
                        // A scan without a prefix skips all prefix checks.
                        if (!string.IsNullOrWhiteSpace(scannedPrefix))
                        {
                            if (string.IsNullOrWhiteSpace(savedPrefix))
                            {
                                // The first prefix seen is stored on every order and persisted, so
                                // later scans are compared against it.
                                SetValueOnOrders("multipickboxprefix", scannedPrefix);
                            }
                            else if (validatePrefix && !scannedPrefix.EqualsIgnoreCase(savedPrefix))
                            {
                                // The error shows full box codes, prefix plus id, for both sides.
                                var scanedBox = scannedPrefix + scanned;
                                var savedBox = savedPrefix + boxId;
                                var error = Text("Scanned value") + ": " + scanedBox + " " + Text("does not match box") + ": " + savedBox;
                                dialogService.DisplayAlert(Text("Error"), error, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                                return;
                            }
                        }

                        DialogOk();
                        
                    }
                    else
                    {
                        var error = Text("Scanned value") + ": " + scanned + " " + Text("does not match box") + ": " + boxId;
                        dialogService.DisplayAlert(Text("Error"), error, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    }
                }
                else
                {
                    dialogService.DisplayAlert(Text("Error"), Text(scannerData.Error), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
                
            }
            catch (Exception e)
            {
               dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
               errorReportService.CaptureException(e);
            }
        }
        
        /// <summary>
        /// Writes the key on each order in Orders and saves that order's file, identified by its
        /// "pickinglist" value, once per order.
        /// </summary>
        private void SetValueOnOrders(string key, object value)
        {
            for (int i = 0; i < Orders.Count; i++)
            {
                var order = Orders[i];
                order[key] = value;

                UpdateOrderFile(order.Get("pickinglist"));
            }
        }

        /// <summary>
        /// toSelect must be in Lines; otherwise IndexOf returns -1 and the indexer throws.
        /// </summary>
        public void NavigateToUnitPageFromSearch(NavigationParameters parameters, ObservableDictionary<string, object> toSelect, bool runValidation)
        {
            var selectedIndex = Lines.IndexOf(toSelect);
            ShowPickingLineInformation(toSelect);
            SelectedLine = Lines[selectedIndex];
            if (runValidation)
            {
                // Only the presence of this key matters to the unit page; its value is empty.
                parameters.Add("runValidation", "");
            }

            if (MultiPickBoxConfirmation)
            {
                parameters.Add("multiPickBoxId", Order.Get("multiPickBoxId"));
            }
            // Navigation is marshaled onto the main thread.
            deviceService.RunOnMainThread(() => navigationService.NavigateAsync("PickingUnitPage", parameters));
        }

        /// <summary>
        /// Tries exact, case-insensitive matches in turn: unit gtins (setting UnitFound), line
        /// gtin, plu, productno, then supplierproductno, each step only when the previous found
        /// nothing. Then comes an optional location match, and for typed input only, substring
        /// matches; the result is finally filtered by line type and batch.
        /// </summary>
        public List<ObservableDictionary<string, object>> SearchLines(ScannerData scannerData, bool scanned)
        {
            UnitFound = false;
            var searchLines = new List<ObservableDictionary<string, object>>();
            if (Lines != null)
            {
                // An empty result here leads to the line fields below; a hit skips all of them and
                // sets UnitFound.
                searchLines = Lines.Where(l => l.GetDictList("units").Exists(u => u.Get("gtin").EqualsIgnoreCase(scannerData?.GTIN))).ToList();

                if (searchLines.Count == 0)
                {
                    searchLines = Lines.Where(l => l.Get("gtin").EqualsIgnoreCase(scannerData?.GTIN)).ToList();

                    if (searchLines.Count == 0)
                    {
                        searchLines = Lines.Where(l => l.Get("plu").EqualsIgnoreCase(scannerData?.GTIN)).ToList();
                    }

                    if (searchLines.Count == 0)
                    {
                        searchLines = Lines.Where(l => l.Get("productno").EqualsIgnoreCase(scannerData?.GTIN)).ToList();
                    }

                    if (searchLines.Count == 0)
                    {
                        searchLines = Lines.Where(l => l.Get("supplierproductno").EqualsIgnoreCase(scannerData?.GTIN)).ToList();
                    }

                    if (searchLines.Count == 0)
                    {
                        if (configService.GetSetting(Routine, "FindLineByLocation") == "true")
                        {
                            // The location comes from the scan's "location" extra when present,
                            // otherwise from the raw code.
                            var location = string.IsNullOrWhiteSpace(scannerData?.Extra?.Get("location"))
                                ? scannerData?.GTIN
                                : scannerData.Extra.Get("location");

                            searchLines = Lines.Where(l => location.EqualsIgnoreCase(l.Get("location"))).ToList();
                        }
                        
                        // Substring search runs only for typed input; scanned codes must match
                        // exactly.
                        if (searchLines.Count == 0 && !scanned)
                        {
                            searchLines = Lines.Where(l => l.Get("productno") != null && l.Get("productno").IndexOf(scannerData?.GTIN, StringComparison.OrdinalIgnoreCase) >= 0).ToList();

                            if (searchLines.Count == 0)
                            {
                                searchLines = Lines.Where(l => l.Get("supplierproductno") != null && l.Get("supplierproductno").IndexOf(scannerData?.GTIN, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                            }

                            if (searchLines.Count == 0)
                            {
                                searchLines = Lines.Where(l => l.Get("productname") != null && l.Get("productname").IndexOf(scannerData?.GTIN, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                            }
                        }
                    }
                }
                else
                {
                    UnitFound = true;
                }
            }
            
            // A scanned serial number stands in for the batch when no batch was scanned.
            var scannedBatchno = scannerData?.Batchno ?? scannerData?.Serialno;

            // Lines of the listed text and component types are always dropped. For lines with a
            // batchno, setting "1" requires the scanned batch to equal it exactly, so a scan
            // without a batch excludes them, while "MatchOnScan" excludes only when a different
            // batch was scanned. Example: line batch "A1" with scanned "A2" is dropped under both
            // settings.
            searchLines = searchLines.Where(l =>
            {
                if (!new[] { "text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto" }.ContainsIgnoreCase(l.Get("bxLineType")))
                {
                    if (!string.IsNullOrWhiteSpace(l.Get("batchno")))
                    {
                        if (GetUseBatchnoString(l) == "1")
                        {
                            if (scannedBatchno != l.Get("batchno"))
                            {
                                return false;
                            }
                        }
                        else if (GetUseBatchnoString(l).EqualsIgnoreCase("MatchOnScan"))
                        {
                            if (!string.IsNullOrWhiteSpace(scannedBatchno) && scannedBatchno != l.Get("batchno"))
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                return false;

            }).ToList();
            
            return searchLines;
        }

        /// <summary>
        /// Parking "auto" or offline picking parks at once, "true" opens the parking menu, and any
        /// other value aborts the order; exceptions are shown and reported.
        /// </summary>
        public void GoBack()
        {
            try
            {
                var parking = configService.GetSetting(Routine, "parking");
                if (parking == "auto" || GlobalContext.Instance.OfflinePicking)
                {
                    ParkOrder();
                }
                else if (parking == "true")
                {
                    ShowParkingMenu = true;
                }
                else
                {
                    AbortOrder();
                }
                
            }
            catch (Exception e)
            {
                dialogService.DisplayAlert(Text("Error"), Text(e.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(e);
            }
        }
    }
}
