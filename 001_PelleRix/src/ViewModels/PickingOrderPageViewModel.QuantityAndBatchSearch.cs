/*
 * Handles quantity entry and batch searching on a picking order screen, plus the cleanup and
 * package bookkeeping around sending an order. When the quantity field loses focus, the typed text
 * goes through SetQuantity, which applies the confirm-zero rule, the batch-stock and line-quantity
 * limits, and then writes the value. Writing a value also recomputes linked component lines, sets
 * colour and package, mirrors the value onto the first batch or location and saves the order file.
 * The selection may then advance to the next unfinished line and open validation. Searches branch
 * on BatchSearchMode: batch search tries existing lines, then online batches, optionally falls
 * back to a product search, and narrows multiple batches to products already on the order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Prism.Navigation;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        public async Task SendPickinglist(object orderToSend, List<string> pickinglists)
        {
            // The standard routine posts to "pickinglist"; any other routine posts to
            // "custommodule/{Routine}", e.g. Routine "Transfer" gives "custommodule/Transfer".
            var postUrl = Routine.EqualsIgnoreCase("pickinglist") ? "pickinglist" : $"custommodule/{Routine}";
            var result = await apiCallManager.Post(postUrl, "1.0", orderToSend);
            // A failed post throws before any local file is deleted, so the saved pickinglists
            // remain on the device. The message falls back to the status code when no error text
            // is given.
            if (!result.Success)
                throw new BxException(result.Error ?? result.StatusCode.ToString());
            // The folder is "Pickinglists" for the standard routine and otherwise Routine plus
            // "s", e.g. "Transfers". Each sent list's "Pickinglist_{id}.json" is removed from it.
            var folderName = Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : Routine + "s";
            foreach (var pickinglist in pickinglists)
            {
                // A failure deleting one file is swallowed so the remaining files and the
                // multi-pick file are still processed.
                try
                {
                    var path = $"{folderName}/Pickinglist_{pickinglist}.json";
                    if (fileService.FileExists(path))
                        fileService.DeleteFile(path);
                }
                catch { }
            }
            DeleteMultiPickLinesFile();
        }

        public void DeleteMultiPickLinesFile()
        {
            try
            {
                // Uses the same routine-based naming with a "Lines" suffix. Errors are swallowed,
                // so this method does not throw.
                var folderName = Routine.EqualsIgnoreCase("pickinglist") ? "PickinglistLines" : Routine + "Lines";
                var path = $"{folderName}/MultiPickLines.json";
                if (fileService.FileExists(path))
                    fileService.DeleteFile(path);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds each package's "lines" from scratch and then walks the order lines. A line with
        /// batches contributes one package entry per batch with positive quantity, made from the
        /// batch combined with its parent line. A line without batches is assigned as it is. The
        /// rebuilt list is written back under "packagelist".
        /// </summary>
        public void AssignPackages(ObservableDictionary<string, object> order, List<ObservableDictionary<string, object>> lines)
        {
            var packageList = order.GetDictList("packagelist");
			foreach (var package in packageList)
            {
                package["lines"] = new List<IDictionary<string, object>>();
            }

			foreach (var line in lines)
            {
                var batches = line.GetDictList("batches");
                var lineBatches = new List<IDictionary<string, object>>();
                if (batches?.Count > 0)
                {
					foreach (var batch in batches)
					{
                        // A copy, so removing "packagelist" below leaves the source batch
                        // dictionary untouched.
                        var mergedLine = batch.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                        // Only positive-quantity batches go into packages, but zero-quantity
                        // batches are still kept in lineBatches and written back on the line.
                        if (mergedLine.Get<double>("quantity", true, true) > 0)
                        {
                            var fullLine = Extensions.MergeDictionaries(new IDictionary<string, object>[] { mergedLine, line });
                            AssignLineToPackage(fullLine, packageList);
                        }
					
						// Strips the package assignment from the batch copy so it is not repeated
						// inside the line's stored batches.
						if (mergedLine.ContainsKey("packagelist"))
							mergedLine.Remove("packagelist");
						lineBatches.Add(mergedLine);
					}
                    // When PackageAssignmentOnly holds, the batches are dropped from the line
                    // entirely. Otherwise they are replaced by the cleaned copies.
                    if (PackageAssignmentOnly(line) && line.ContainsKey("batches"))
                        line.Remove("batches");
					else 
						line["batches"] = lineBatches;
				}
				else
				{
					AssignLineToPackage(line, packageList);
				}
			}
        	order["packagelist"] = packageList;
        }
        
        /// <summary>
        /// Appends the line to every package whose id appears in the line's own packagelist. The
        /// passed dictionary loses its "packagelist" key. In the no-batch case that dictionary is
        /// the order line itself.
        /// </summary>
        public void AssignLineToPackage(IDictionary<string, object> line, List<IDictionary<string, object>> packageList)
        {
            var packages = line.GetDictList("packagelist");
			if (packages?.Count > 0)
            {
				if (line.ContainsKey("packagelist"))
					line.Remove("packagelist");
				
				var lineWithoutPackageList = line.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                if (lineWithoutPackageList.ContainsKey("batches"))
                    lineWithoutPackageList.Remove("batches");
				foreach (var packageLine in packages)
				{
					// Ids are matched as integers. An id with no matching package, or a match that
					// is an empty dictionary, is skipped.
					var id = packageLine.Get<int>("id", true, true);
                    var package = packageList.FirstOrDefault(p => p.Get<int>("id", true, true) == id);
					if (package == null || !package.Any())
						continue;
					// Every matched package receives the same lineWithoutPackageList instance. For
					// example, packagelist [{id:1},{id:3}] against packages 1, 2 and 3 appends
					// that one copy to packages 1 and 3.
					var lines = package.GetDictList("lines") ?? new List<IDictionary<string, object>>();
					lines.Add(lineWithoutPackageList);
					package["lines"] = lines;
				}
			}
        }

		private async Task QuantityUnfocused(bool? completed = null)
        {
			try
            {
				// Returns at once if focus has already come back to the field, so a quick refocus
				// does not commit the value.
				if (QuantityFocused)
					return;
				
				// The previous quantity, line and box id are captured before SetQuantity and
				// before any move, so validation later targets the edited line even if
				// SelectedLine has changed.
				var currentQuantity = SelectedLine.Get<double>("quantity", true, true);
				var currentLine = SelectedLine;
				var multiPickBoxId = MultiPickBoxConfirmation ? Order.Get("multiPickBoxId", true, true) : "";
				
				// Parsed with the device culture. Text that does not parse throws and is shown in
				// the error alert below.
				var newQuantity = double.Parse(Quantity, CultureInfo.CurrentCulture);
                var handleConfirm = await SetQuantity(SelectedLine, newQuantity, completed ?? false );
                // Advances only once the line is fully picked: 5 of pickingQuantity 5 moves on,
                // while 3 of 5 stays.
                if (handleConfirm)
                    if (SelectedLine.Get<double>("quantity", true, true) >= SelectedLine.Get<double>("pickingQuantity", true, true))
					    MoveToNextLineWithRemainingQuantity(SelectedLine);
                
                var handleValidation = ShouldRunValidation(currentLine);
				// Validation opens only on a line's first entry, when its previous quantity was 0
				// and the change was accepted.
				if (handleConfirm && handleValidation && currentQuantity == 0)
					NavigateToValidationPage(currentLine, null, multiPickBoxId);
			}
			catch (Exception ex)
			{
				deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
				errorReportService.CaptureException(ex);
			}
			finally
			{
                // Runs on the main thread whether or not an error occurred.
                deviceService.RunOnMainThread(() => SetFocusAfterQuantityUnfocused(completed));
			}
        }
        public void SetFocusAfterQuantityUnfocused(bool? completed)
        {
            try
            {
                // Focus is restored only after a completed entry with a hardware keyboard. It goes
                // to the quantity field when that is shown and enabled, otherwise to search.
                if (completed == true && CurrentSession.Instance.HardwareKeyboard)
				{
					if (ShowQuantity && QuantityEnabled)
						QuantityFocused = true;
					else
						SearchFocused = true;
				}
			}
			catch (Exception ex)
			{
				errorReportService.CaptureException(ex);
			}
        }
        /// <summary>
        /// Returns false when StayOnRow is "true" or no later line remains. Only lines after the
        /// current one are considered, with no wrap-around. Text and auto component lines are
        /// skipped because their quantities are set by CalculateComponents, not picked directly.
        /// </summary>
        public bool MoveToNextLineWithRemainingQuantity(ObservableDictionary<string, object> line)
        {
			if (configService.GetSetting(Routine, "StayOnRow") == "true")
                return false;

			var currentLineIndex = Lines.IndexOf(line);
			var remainingLine = Lines.FirstOrDefault(l =>
				Lines.IndexOf(l) > currentLineIndex &&
				l.Get<double>("quantity", true, true) < l.Get<double>("pickingQuantity", true, true) &&
				!(new[] {"text", "mainComponentAuto", "mainComponentAutoDecimal", "subComponentAuto"}).ContainsIgnoreCase(l.Get("bxLineType", true, true)));
			if (remainingLine == null)
                return false;
			
			SelectedLine = remainingLine;
			ShowLine(SelectedLine, CurrentSession.Instance.HardwareKeyboard);
			// Uses the index captured before the selection changed, so it is the just-finished
			// line that moves to the end.
			if (configService.GetSetting(Routine, "MoveFinishedLinesToEnd") == "true")
				Lines.Move(currentLineIndex, Lines.Count - 1);

            return true;
        }

		/// <summary>
		/// Only a main component, or a sub component with a positive bxParentFactor, triggers
		/// recalculation. The scope is every visible and hidden line that shares the edited line's
		/// pickinglist.
		/// </summary>
		public void CalculateComponents(ObservableDictionary<string, object> line)
		{
            var type = line.Get("bxLineType", true, true);
			var isMainComponent = type.StartsWithIgnoreCase("mainComponent");
            var isSubComponent = type.StartsWithIgnoreCase("subComponent");
			var subComponentWithParentFactor = line.Get<double>("bxParentFactor", true, true) > 0;
			if (!(isMainComponent || (isSubComponent && subComponentWithParentFactor)))
				return;
			
			var pickinglist = line.Get("pickinglist", true, true);
			var lines = Lines.Where(l => l.Get("pickinglist", true, true) == pickinglist).ToList();
			var hiddenLines = HiddenLines.Where(l => l.Get("pickinglist", true, true) == pickinglist).ToList();
			if (hiddenLines.Count > 0)
				lines.AddRange(hiddenLines);
			
			if (isMainComponent)
			{
				// For a main component, each auto sub component of this orderline becomes main
				// quantity × factor, e.g. 3 × 2 = 6.
				var manuallyPickedQuantity = line.Get<double>("quantity", true, true);
				var manualsubComponents = lines.Where(l => l.Get("bxParentLine", true, true).EqualsIgnoreCase(line.Get("orderline", true, true)) && l.Get("bxLineType", true, true).EqualsIgnoreCase("subComponentAuto")).ToList();
				UpdateSubComponents(manualsubComponents, manuallyPickedQuantity);
			}
			else
			{
				// For a sub component, the main component is set to the smallest quantity/factor
				// over its manual sub components. Take A (factor 2, qty 5) and B (factor 1, qty
				// 4): floors give min(2, 4) = 2, and decimal mode gives min(2.5, 4) = 2.5. The
				// auto sub components are then rescaled from that value.
				var parentLine = line.Get("bxParentLine", true, true);
				var mainComponents = lines.FirstOrDefault(l => l.Get("orderline", true, true).EqualsIgnoreCase(parentLine, false) && new []{"mainComponentAuto", "mainComponentAutoDecimal"}.ContainsIgnoreCase(l.Get("bxLineType", true, true)));
				if (mainComponents == null)
					return;
				
				var relatedLines = lines.Where(l => l.Get("bxParentLine", true, true).EqualsIgnoreCase(parentLine, false)).ToList();
				var manualSubComponents = relatedLines.Where(l => l.Get("bxLineType", true, true).EqualsIgnoreCase("subComponentAuto")).ToList();
				var manuallyPickedSubComponents = relatedLines.Where(l => l.Get("bxLineType", true, true).EqualsIgnoreCase("subComponent") && l.Get<double>("bxParentFactor", true, true) > 0).ToList();
				var allowDecimals = mainComponents.Get("bxLineType", true, true).EqualsIgnoreCase("mainComponentAutoDecimal");
				var newManuallyPickedQuantity = CalculateMainComponentQuantity(manuallyPickedSubComponents, allowDecimals);
				mainComponents["quantity"] = newManuallyPickedQuantity;
				SetLineColor(mainComponents, "pickingQuantity");
                UpdateSubComponents(manualSubComponents, newManuallyPickedQuantity);
            }
        }
        private void UpdateSubComponents(List<ObservableDictionary<string, object>> subComponents, double mainComponentQuantity)
        {
			foreach (var subComponent in subComponents)
			{
				var factor = GetParentFactor(subComponent);
				// Rounded to 4 decimals.
				subComponent["quantity"] = Math.Round((mainComponentQuantity * factor), 4);
				SetLineColor(subComponent, "pickingQuantity");
			}
		}
        private double CalculateMainComponentQuantity(List<ObservableDictionary<string, object>> manualSubComponents, bool allowDecimals)
        {
            // The null seed lets the first sub component set the minimum. With no sub components
            // the result is 0.
            double? newManuallyPickedQuantity = null;
			foreach (var line in manualSubComponents)
			{
				var factor = GetParentFactor(line);
				var quantity = line.Get<double>("quantity", true, true);
				var dividedQuantity = allowDecimals ? Math.Round(quantity / factor, 4) : Math.Floor(quantity / factor);
				if (newManuallyPickedQuantity == null || dividedQuantity < newManuallyPickedQuantity)
					newManuallyPickedQuantity = dividedQuantity;
			}			
            return newManuallyPickedQuantity ?? 0;
        }

		private double GetParentFactor(IDictionary<string, object> line)
		{
			var factor = line.Get<double>("bxParentFactor", true, true);
			// A factor of 0 or a missing factor counts as 1, which avoids division by zero and
			// gives a 1:1 ratio.
			if (factor == 0)
				factor = 1;
			return factor;
		}

        /// <summary>
        /// Returns true only when a quantity was actually applied. Returns false for an unchanged
        /// value, a rejected batch or line limit, or a failed write. forceSet skips the unchanged
        /// check and both limit checks.
        /// </summary>
        public async Task<bool> SetQuantity(ObservableDictionary<string, object> line, double quantity, bool completed = false, bool forceSet = false)
        {
            // Both values are rounded to 4 decimals before comparing, so 2.00001 against a stored
            // 2 counts as unchanged.
            quantity = Math.Round(quantity, 4);
			var lineQuantity = Math.Round(line.Get<double>("quantity", true, true), 4);
			// With ConfirmZero, a completed entry of 0 on an unconfirmed line marks it Confirmed
			// and continues, even when the line is already at 0.
			if (GetLineSetting(line, "ConfirmZero", true).EqualsIgnoreCase("true") &&
				quantity == 0 && completed && !line.Get("bxstatus", true, true).EqualsIgnoreCase("Confirmed"))
				line["bxstatus"] = "Confirmed";
			else if (quantity == lineQuantity && !forceSet)
				return false;


			// The field shows the new value during the checks and is reset to the old one if the
			// batch check rejects it.
			Quantity = quantity.ToString();
            
			var handled = !forceSet && BatchSearchMode && await HandleExceedBatchQuantity(line, GetFirstBatch(line), quantity);
			if (handled)
            {
                Quantity = lineQuantity.ToString();
				return false;
			}

            var setQuantityResult = await SetLineQuantity(line, lineQuantity, quantity, forceSet);
            if (!setQuantityResult)
                return false;
            // Re-read because HandleExceedQuantity may have capped the value at the maximum.
            quantity = line.Get<double>("quantity", true, true);

			// A first batch takes precedence over a first location when mirroring the quantity.
			if (ShouldUpdateFirstBatch(line))
				SetValueOnFirstBatch(line, "quantity", quantity);
			else if (ShouldUpdateFirstLocation(line))
				SetValueOnFirstLocation(line, "quantity", quantity);

			UpdateOrderFile(line.Get("pickinglist", true, true));

            return true;
        }

		private async Task<bool> SetLineQuantity(ObservableDictionary<string, object> line, double lineQuantity, double quantity, bool forceSet = false)
        {
            var handled = false;
			// The limit check may replace the entered quantity, e.g. capping it under
			// ExceedQuantityMode maxQuantity.
			if (!forceSet)
				(handled, quantity) = await HandleExceedQuantity(line, quantity);
			
			if (handled)
				return false;
			else
				SetStartedTime(line, quantity, timeService);
			
			line["quantity"] = quantity;
			line.SetEmployeeOnLine();
			CalculateComponents(line);
			
			// A package is set only when the line moves off 0, so later edits keep the existing
			// package.
			if (PackageAssignment && lineQuantity == 0)
				SetPackageOnLine(line, PackageButtonText, false);
			
			SetLineColor(line, "pickingQuantity");

            return true;
        }

		/// <summary>
		/// A true handled flag means reject. Lines with bxstatus exactly "new" are never limited.
		/// When ExceedQuantityMode is "maxQuantity", a rejection becomes a cap: with max 10 and an
		/// entry of 12 where exceeding is not allowed, the alert shows and the result is (false,
		/// 10). Otherwise a rejection resets the field to the line's current quantity.
		/// </summary>
		public async Task<(bool, double)> HandleExceedQuantity(IDictionary<string, object> line, double quantity)
		{
			var handled = false;
			if (line.Get("bxstatus", true, true) == "new")
				return (false, quantity);

			(var isExceedQuantityAllowed, var maxQuantity) = GetExceedQuantitySetting(line, "pickingQuantity");
            if (quantity > maxQuantity)
			{
				var shouldDisplayWarning = GetLineSetting(line, "WarnExceedQuantity", true).EqualsIgnoreCase("true");
                if (!isExceedQuantityAllowed)
                {
                    var message = $"{Text("Cannot exceed quantity")} {maxQuantity}";
                    await dialogService.DisplayAlert(Text("Quantity exceeded"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                    handled = true;
                }
                else if (shouldDisplayWarning)
                {
                    var message = Text("Quantity exceeded") + ". " + Text("Add anyway?");
                    var confirmed = await dialogService.DisplayAlert(Text("Warning"), message, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                    if (!confirmed)
                        handled = true;
                }
			}
			if (handled && GetLineSetting(line, "ExceedQuantityMode", true).EqualsIgnoreCase("maxQuantity"))
            {
				handled = false;
				quantity = maxQuantity;
                Quantity = maxQuantity.ToString();
            }
			else if (handled)
                Quantity = Math.Round(line.Get<double>("quantity", true, true), 4).ToString();

			return (handled, quantity);
		}

		/// <summary>
		/// Returns true to reject. The entered quantity is compared with the batch's stockQuantity.
		/// The setting "false" blocks with an alert, "warning" asks for confirmation, and any other
		/// value allows it silently. With no batch, the check is skipped.
		/// </summary>
		public async Task<bool> HandleExceedBatchQuantity(IDictionary<string, object> line, IDictionary<string, object> batch, double batchQuantity)
		{
			if (batch == null)
				return false;
				
			var exceedBatchQuantity = GetLineSetting(line, "exceedBatchQuantity", true);
			var quantity = batch.Get<double>("stockQuantity", true, true);
			
			if (batchQuantity > quantity)
			{
				if (exceedBatchQuantity.EqualsIgnoreCase("false"))
				{
					var message = $"{Text("Cannot exceed batch quantity")} {quantity}";
					await dialogService.DisplayAlert(Text("Quantity exceeded"), message, Text("OK"), configService.GetSetting("system", "sounds") != "false");
					return true;
				}
				else if (exceedBatchQuantity.EqualsIgnoreCase("warning"))
				{
					var message = Text("Batch quantity exceeded") + ". " + Text("Add anyway?");
					var confirmed = await dialogService.DisplayAlert(Text("Warning"), message, Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
					if (!confirmed)
						return true;
				}
			}
			return false;
		}

		private async void RunSearch(ScannerData scannerData, bool scanned)
        {
            // IsSearching is set before either search starts. The batch path clears it on a line
            // match or on error.
            IsSearching = true;
            if (BatchSearchMode)
				await BatchSearch(scannerData, scanned);
			else 
				await SearchOrder(scannerData, scanned);
		}

		public async Task BatchSearch(ScannerData scannerData, bool scanned)
        {
			try
			{
				// The batch number is preferred, with GTIN as the fallback. If both are blank the
				// search is rejected.
				var searchText = scannerData.Batchno ?? scannerData.GTIN;
				if (string.IsNullOrWhiteSpace(searchText))
					throw new BxException("Browsing not available");

				// A match among existing lines is incremented locally, with no online lookup.
				var batchFoundAmongLines = await SearchLinesWithBatchSearch(scannerData, scanned);
				if (batchFoundAmongLines)
					return;
				
				var batches = await GetOnlineBatches(searchText);
				if (batches == null || batches.Count == 0)
				{
					if (configService.GetSetting(Routine, "SearchProductsInBatchMode") == "true")
					{
						// Fallback for products without batch tracking. A product is added only
						// when AddProducts is on and there are no such lines or all of them are
						// already fully picked. Otherwise matching lines go through the normal
						// search handling.
						var searchResults = SearchLines(scannerData, scanned);
						var noBatchLines = searchResults?.Where(l => GetUseBatchnoString(l, true) == "0").ToList();
						var shouldAddProducts = AddProducts && (noBatchLines == null || !noBatchLines.Any() || noBatchLines.All(l => l.Get<double>("quantity", true, true) >= l.Get<double>("pickingquantity", true, true)));
						var productWasAdded = shouldAddProducts && await SearchForAddableProducts(scannerData, scanned);

                        if (productWasAdded)
							return;

						if (noBatchLines?.Count > 0)
						{
							await CheckSearchResults(noBatchLines, scannerData, scanned);
							return;
						}
					}

					// Every unresolved case ends here, and the catch below shows it as an alert.
					throw new BxException(Text("Could not find batch that matches the search") + ": " + searchText);
				}

				if (batches.Count > 1)
				{
					// An empty filtered list means a product was already added, so the search
					// stops.
					var filteredBatches = await FilterBatches(batches, scannerData, searchText);
					if (filteredBatches.Count > 0)
						batches = filteredBatches;
					else
						return;
				}
				
				// The first remaining batch becomes CurrentBatch, and the order lines for its
				// product are checked against it.
				var batch = CurrentBatch = batches[0];
				var lines = SearchLines(batch.Get("productno", true, true));
				await CheckBatchSearchResults(lines, batch, scannerData);
			}
			catch (Exception ex)
			{
				deviceService.RunOnMainThread(() => dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"));
				deviceService.RunOnMainThread(() => IsSearching = false);
				
				try
				{
					// Search is refocused only for typed input, not for scans.
					if (!scanned)
						SearchFocused = true;
				}
				catch { }

				errorReportService.CaptureException(ex);
			}
        }

        public async Task<List<IDictionary<string, object>>> FilterBatches(List<IDictionary<string, object>> batches, ScannerData scannerData, string searchText)
        {
			// Keeps batches whose productno exactly equals a line's productno. If none match, a
			// successful product add returns an empty list to signal completion; otherwise an
			// error asks the user to move to the correct line.
			var foundProductNos = batches.Where(b => Lines.Any(l => l.Get("productno", true, true) == b.Get("productno", true, true))).ToList();
			if (foundProductNos.Count == 0)
			{
				if (AddProducts && await SearchForAddableBatchProducts(batches, scannerData))
					return new List<IDictionary<string, object>>();
				
				throw new BxException(Text("Found multiple batches with batchno") + ": " + searchText + ". " + Text("Move to correct line"));
			}

			return foundProductNos;
        }

		public List<ObservableDictionary<string, object>> SearchLines(string productno)
		{
			// Matching ignores case. The result is null when Lines is null.
			return Lines?.Where(l => string.Equals(productno, l.Get("productno", true, true), StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public async Task<bool> SearchLinesWithBatchSearch(ScannerData scannerData, bool scanned)
		{
            // Returns true only when an existing line matched. IsSearching is cleared in that case
            // only, after the increment.
            var toSelect = FindMatchingBatchLine(scannerData, scanned);
            if (toSelect != null)
            {
                await IncrementBatchLine(toSelect, scannerData);
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
            return toSelect != null;
        }
    }
}
