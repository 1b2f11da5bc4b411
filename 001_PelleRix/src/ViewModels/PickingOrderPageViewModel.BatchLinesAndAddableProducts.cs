/*
 * Handles scans on a picking order in batch mode and adds products that are not yet on the order.
 * A scanned batch number (or GTIN) is matched against the order lines and their "batches" lists,
 * and line and batch quantities are incremented together. When nothing matches, products flagged
 * "addWhenPicking" are searched and appended as new lines, optionally carrying the scanned batch.
 * The methods share Lines, SelectedLine, SearchBatches and CurrentBatch, and most changes end with
 * UpdateOrderFile. Each Check* entry point shows and reports its own exceptions, and always clears
 * IsSearching on the main thread when it finishes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using PelleRix.Views;
using Prism.Navigation;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, IConfirmNavigation
    {
        /// <summary>
        /// Picks the line a batch scan should hit, or returns null. Candidates are lines whose own
        /// batchno, or any entry in their "batches" list, equals the search text, and that are
        /// still open (quantity below pickingquantity) or have status "new". Priority is the
        /// selected line, then the first candidate with quantity above 0, then the first with
        /// quantity exactly 0. For example, with A (0 of 5) and B (2 of 5) both on batch "X" and
        /// neither selected, B wins. Lines with a negative quantity are never chosen by the
        /// FirstOrDefault steps.
        /// </summary>
        public ObservableDictionary<string, object> FindMatchingBatchLine(ScannerData scannerData, bool scanned)
        {
            // A scan without a parsed batch number falls back to the GTIN, so a plain barcode can
            // still match a batchno.
            string searchText = scannerData.Batchno ?? scannerData.GTIN;
            ObservableDictionary<string, object> matchingLine = null;

            // This is a lazy query, so it is re-evaluated by Contains and by each FirstOrDefault
            // below.
            var sortedLines = Lines.Where(l => (l.Get("batchno") == searchText ||
                                               l.GetDictList("batches").Exists(b => b.Get("batchno") == searchText)) &&
                                               (l.Get<double>("quantity") < l.Get<double>("pickingquantity") || l.Get("bxstatus") == "new"));

            //Select row with same batchno as scanned batchno
            if (sortedLines.Contains(SelectedLine))
                matchingLine = SelectedLine;

            if (matchingLine == null)
            {
                //Select first row with same batchno as scanned batchno and that has a quantity > 0
                matchingLine = sortedLines.FirstOrDefault(l => l.Get<double>("quantity") > 0);

                if (matchingLine == null)
                {
                    //Select first row with same batchno as scanned batchno and that has a quantity = 0
                    matchingLine = sortedLines.FirstOrDefault(l => l.Get<double>("quantity") == 0);
                    // The fallback runs only when the routine setting is exactly "true". It
                    // matches non-batch products (use batchno "0") found by the ordinary line
                    // search, with the same open-or-new filter.
                    if (matchingLine == null && configService.GetSetting(Routine, "SearchProductsInBatchMode") == "true")
                    {
                        var products = SearchLines(scannerData, scanned).Where(l =>
                                GetUseBatchnoString(l) == "0" &&
                                (l.Get<double>("quantity") < l.Get<double>("pickingquantity") || l.Get("bxstatus") == "new")).ToList();

                        // The same priority as above applies: selected line first, then quantity
                        // above 0, then quantity 0.
                        if (products.Contains(SelectedLine))
                            matchingLine = SelectedLine;

                        if (matchingLine == null)
                        {
                            //Select first row with same productno as scanned batchno and that has a quantity > 0
                            matchingLine = products.FirstOrDefault(l => l.Get<double>("quantity") > 0);

                            if (matchingLine == null)
                            {
                                //Select first row with same productno as scanned batchno and no quantity or 0
                                matchingLine = products.FirstOrDefault(l => l.Get<double>("quantity") == 0);
                            }
                        }
                    }
                }
            }

            return matchingLine;
        }

        public async Task IncrementBatchLine(ObservableDictionary<string, object> line, ScannerData scannerData)
        {
            bool wentToNextRow = false;
            // The index is captured before any change, so the refresh at the end re-selects the
            // same row position.
            int selectedIndex = Lines.IndexOf(line);
            string batchno = scannerData.Batchno ?? scannerData.GTIN;

            var lineQuantity = line.Get<double>("quantity");
            var pickingQuantity = line.Get<double>("pickingQuantity");

            // A missing list becomes an empty one, so matchingBatch is null. The empty list is not
            // stored on the line.
            var batches = line.GetDictList("batches") ?? new List<IDictionary<string, object>>();
            var matchingBatch = batches?.FirstOrDefault(b => b.Get("batchno") == batchno);
            
            var increment = GetBatchIncrement(scannerData, line, null, lineQuantity, pickingQuantity, matchingBatch);

            bool quantitySet = false;
            // With no matching batch entry the batch total counts from 0, and only the line
            // quantity changes below.
            var batchQuantity = matchingBatch?.Get<double>("quantity") ?? 0;

            if (!await HandleExceedBatchQuantity(line, matchingBatch, batchQuantity + increment))
                quantitySet = await SetLineQuantity(line, lineQuantity, lineQuantity + increment, false);

            if (quantitySet)
            {
                if (matchingBatch != null)
                    matchingBatch["quantity"] = batchQuantity + increment;

                UpdateOrderFile(line.Get("pickinglist"));

                // pickingQuantity was read before the change, so the completed check compares the
                // new line quantity with the original target.
                if (line.Get<double>("quantity") >= pickingQuantity)
                {
                    wentToNextRow = MoveToNextLineWithRemainingQuantity(line);
                }
            }

            // When the selection has not moved to another line, the row is re-selected by its
            // saved index and redrawn.
            if (!wentToNextRow)
            {
                //Refresh
                SelectedLine = Lines[selectedIndex];
                ShowLine(SelectedLine, true, true);
            }
        }

        /// <summary>
        /// Looks up the distinct product numbers of the scanned batches. It keeps only products
        /// that may be added while picking and that are batch-tracked (use batchno not "0").
        /// Returns true when these were handed to CheckAddableSearchResults.
        /// </summary>
        public async Task<bool> SearchForAddableBatchProducts(List<IDictionary<string, object>> batches, ScannerData scannerData)
        {
            var productnos = batches.Select(x => x.Get("productno")).Distinct().ToList();
            var products = await GetProducts(productnos, ProductSearchMethod);
            var addableProducts = products?.Where(i => i.Get("addWhenPicking") == "1" && GetUseBatchnoString(i) != "0");
            if (addableProducts?.Count() > 0)
            {
                // This must be stored before the call. CheckAddableSearchResults, and a later pick
                // from the product list, find the batch here by productno.
                SearchBatches = batches;
                await CheckAddableSearchResults(addableProducts.ToList(), scannerData, true);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Dispatches the lines found for a scanned batch. With no lines, it may add the batch's
        /// product (when AddProducts and the setting allow); otherwise it throws, and the catch
        /// turns that into an error alert. One line, or a match that is already selected, goes
        /// straight to SelectBatchLine. Several lines open PickingLineListPage with the candidates
        /// as "items".
        /// </summary>
        public async Task CheckBatchSearchResults(List<ObservableDictionary<string, object>> lines, IDictionary<string, object> batch, ScannerData scannerData)
        {
            try
            {
                if (lines == null || !lines.Any())
                {
                    if (configService.GetSetting(Routine, "SearchProductsInBatchMode") == "true")
                    {
                        var batches = new List<IDictionary<string, object>>() { batch };
                        if (AddProducts && await SearchForAddableBatchProducts(batches, scannerData))
                            return;
                    }
                    // The null-conditional keeps the message buildable even if batch is null.
                    throw new BxException(Text("No lines matches batch with batchno") + ": " + batch?.Get("batchno"));
                }
                
                //Only one matching line found
                if (lines.Count == 1)
                {
                    var matchingLine = lines[0];
                    await SelectBatchLine(matchingLine, batch, scannerData);
                }
                //Use the already selected line
                else if (lines.Contains(SelectedLine))
                {
                    await SelectBatchLine(SelectedLine, batch, scannerData);
                }
                else
                {
                    //Multiple matching lines found, open list page
                    var parameters = new NavigationParameters()
                    {
                        { "items", lines }
                    };

                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync(nameof(PickingLineListPage), parameters));
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                //We're done searching. Additional searching may have been triggered from one of the handlers above.
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// Applies a scanned batch to a line in one of two modes. Without SplitLines, the line
        /// keeps a "batches" list and its quantity is the sum of the batch quantities. With
        /// SplitLines, each line holds one batch. An empty line, or one with no batchno or the same
        /// batchno, gets +1. A different batch asks whether to split, and a refusal keeps the
        /// quantity.
        /// </summary>
        public async Task SelectBatchLine(ObservableDictionary<string, object> line, IDictionary<string, object> batch, ScannerData scannerData = null)
        {
#pragma warning disable 618
            if (!SplitLines)
            {
                var batches = line.GetDictList("batches") ?? new List<IDictionary<string, object>>();

                var lineQuantity = line.Get<double>("quantity");
                var pickingQuantity = line.Get<double>("pickingQuantity");
                var increment = GetBatchIncrement(scannerData, line, null, lineQuantity, pickingQuantity, batch);

                bool exceedsQuantity;
                (exceedsQuantity, increment) = await HandleExceedQuantity(line, lineQuantity + increment);
                
                //increment may have been updated
                increment = increment - lineQuantity;

                if (!exceedsQuantity)
                {
                    var existingBatch = batches.FirstOrDefault(b => b.Get("batchno") == batch.Get("batchno"));
                    // A batch already on the line is increased in place. If the batch limit is
                    // exceeded, the old quantity is written back.
                    if (existingBatch != null)
                    {
                        double quantity = existingBatch.Get<double>("quantity");
                        double newQuantity = quantity + increment;

                        //If exceeding batch quantity: Set to original quantity
                        if (await HandleExceedBatchQuantity(line, existingBatch, newQuantity))
                            newQuantity = quantity;

                        existingBatch["quantity"] = newQuantity;
                    }

                    else if (!await HandleExceedBatchQuantity(line, batch, increment))
                    {
                        // A new batch entry takes the whole increment as its quantity.
                        batch["quantity"] = increment;
                        
                        // The line's price is copied onto the batch unless prices come from
                        // batches or the batch price was changed by hand.
                        if (!GetPriceFromBatchSetting(line) && !batch.Get<bool>("bxPriceChanged"))
                            batch["price"] = line.Get<double>("price");

                        //Add batch to batches
                        batches.Add(batch);

                        //If this is the first batch, set properties from batch on line
                        if (batches.Count == 1)
                            SetBatchProperties(line, batch);
                    }
                }

                // This is written back because the list may be the new empty one created above.
                line["batches"] = batches;

                // The line quantity is recomputed as the sum of all batch quantities. When the
                // quantity was exceeded, the batches are unchanged and so is this sum.
                ShowBatchLine(line, batches.Sum(b => b.Get<double>("quantity")));
            }
            else if (line.Get<double>("quantity") == 0 ||
                    string.IsNullOrWhiteSpace(line.Get<string>("batchno")) ||
                    line.Get<string>("batchno") == batch.Get("batchno"))
            {
                ShowBatchLine(line, line.Get<double>("quantity") + 1, batch);
            }
            else if (await dialogService.DisplayAlert(Text("Split line?"), Text("Do you want to split the line?"), Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false"))
            {
                SplitLine(line, batch);
            }
            else
            {
                ShowBatchLine(line, line.Get<double>("quantity"), batch);
            }
#pragma warning restore 618
        }

        /// <summary>
        /// Inserts a copy directly below the original and starts it at quantity 1 with the scanned
        /// batch's properties.
        /// </summary>
        public void SplitLine(ObservableDictionary<string, object> line, IDictionary<string, object> batch)
        {
            var index = Lines.IndexOf(line);
            var newLine = CreateSplitLine(line);
            Lines.Insert(index + 1, newLine);

            ShowBatchLine(newLine, 1, batch);
        }

        /// <summary>
        /// Copies every field of the line into a case-insensitive line marked as a new, unordered
        /// extra (pickingquantity 0, orderline 0). bxduplicateid points at the root order line:
        /// splitting orderline 10 gives 10, and splitting that copy again still gives 10.
        /// </summary>
        public ObservableDictionary<string, object> CreateSplitLine(ObservableDictionary<string, object> line)
        {
            var newLine = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            newLine.SetValues(line);
            newLine["pickingquantity"] = 0;
            newLine["bxstatus"] = "new";
            newLine["orderline"] = 0;
            newLine["bxduplicateid"] = string.IsNullOrWhiteSpace(line.Get("bxduplicateid")) ? line.Get("orderline") : line.Get("bxduplicateid");
            return newLine;
        }

        /// <summary>
        /// Sets the line's quantity and batch fields, stamps the employee and start time, selects
        /// and colours it, redraws it, and saves the order file.
        /// </summary>
        public void ShowBatchLine(ObservableDictionary<string, object> line, double quantity, IDictionary<string, object> batch = null)
        {
            if (batch != null)
                SetBatchProperties(line, batch);
            
            // The started time is set before the new quantity is written to the line.
            SetStartedTime(line, quantity, timeService);
            line["quantity"] = quantity;
            line.SetEmployeeOnLine();
            SelectedLine = line;
            SetLineColor(SelectedLine, "pickingQuantity");
            ShowLine(line, true, true);
            UpdateOrderFile();
        }

        /// <summary>
        /// Uses the line's setting to decide whether the batch price may replace the line price.
        /// </summary>
        public void SetBatchProperties(IDictionary<string, object> line, IDictionary<string, object> batch)
        {
            var updatePrice = GetPriceFromBatchSetting(line);
            
            SetBatchProperties(line, batch, updatePrice);
        }

        /// <summary>
        /// Copies every batch field except productno onto the item under lower-cased keys. Price is
        /// copied only when updatePrice is set or the batch price was changed by hand. When a
        /// copied price overwrites a hand-changed item price, the item's flag is removed.
        /// </summary>
        public void SetBatchProperties(IDictionary<string, object> item, IDictionary<string, object> batch, bool updatePrice)
        {
            foreach (var kvp in batch)
            {
                var fieldName = kvp.Key.ToLower();

                if (fieldName != "productno")
                {
                    if (fieldName != "price" || updatePrice || batch.Get<bool>("bxPriceChanged"))
                    {
                        item[fieldName] = batch[fieldName];

                        if (fieldName == "price" && item.Get<bool>("bxPriceChanged") && !batch.Get<bool>("bxPriceChanged"))
                            item.Remove("bxpricechanged");
                    }
                }
            }
        }

        /// <summary>
        /// Searches the product register by the scanned GTIN, filtered to products that may be
        /// added while picking. Returns true when results were handed on.
        /// </summary>
        public async Task<bool> SearchForAddableProducts(ScannerData scannerData, bool scanned)
        {
            var searchResult = await productSearchService.SearchProducts(new SearchParameters()
            {
                SearchMethod = ProductSearchMethod,
                SearchText = scannerData.GTIN,
                Scanned = scanned,
                SearchFromBeginning = configService.GetSetting(Routine, "ProductSearchFromBeginning") == "true",
                Units = Units,
                Filter = new Dictionary<string, object>() { {"addWhenPicking", "1"} }
            });

            var items = searchResult.Items;
            // In batch search mode only non-batch products are kept here. Batch-tracked ones go
            // through SearchForAddableBatchProducts.
            if (BatchSearchMode)
                items = items?.Where(i => GetUseBatchnoString(i) == "0").ToList();

            if (items?.Count > 0)
            {
                await CheckAddableSearchResults(items, scannerData);
                return true;
            }

            return false;
        }

        /// <summary>
        /// One result is added directly, after an optional confirmation. Several results open
        /// ProductListPage. For batch products, the list page is told to return its choice as
        /// "selectedBatchProduct".
        /// </summary>
        public async Task CheckAddableSearchResults(List<IDictionary<string, object>> searchItems, ScannerData scannerData, bool batchProduct = false)
        {
            try
            {
                //Only one matching product found => add line with product automatically
                if (searchItems.Count == 1)
                {
                    var product = searchItems[0];
                    // Only the quantity part of GetIncrement is used.
                    var quantity = GetIncrement(scannerData, product).Item2;

                    bool addLine = true;

                    if (ShouldShowAddProductDialog(product))
                    {
                        addLine = await dialogService.DisplayAlert(Text("Add orderline?"), Text("Add orderline with productno") + " " + product.Get("productno") + "?", Text("YES"), Text("NO"), configService.GetSetting("system", "sounds") != "false");
                    }

                    if (!addLine)
                        return;
                    
                    if (batchProduct)
                    {
                        // First throws if SearchBatches holds no batch for this productno. The
                        // catch below reports that as an error.
                        var batch = CurrentBatch = SearchBatches.First(b => b.Get("productno") == product.Get("productno"));
                        AddableBatchProductFound(product, batch, quantity);
                    }
                    else
                    {
                        await AddableProductFound(product, scannerData, quantity);
                    }
                }
                //Multiple matching products found => open product list page
                else
                {
                    var parameters = new NavigationParameters()
                    {
                        {"products", searchItems},
                    };

                    if (batchProduct)
                        parameters.Add("returnParameterName", "selectedBatchProduct");

                    deviceService.RunOnMainThread(() => navigationService.NavigateAsync("ProductListPage", parameters));
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                //We're done searching. Additional searching may have been triggered from one of the handlers above.
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }

        /// <summary>
        /// In the default mode the dialog shows unless the line setting is "false". With
        /// requireAlways it shows only for "always". So "true" shows a dialog in the default mode
        /// but not in the requireAlways mode.
        /// </summary>
        public bool ShouldShowAddProductDialog(IDictionary<string, object> product, bool requireAlways = false)
        {
            var setting = GetLineSetting(product, "ShowAddProductDialog");

            if (!requireAlways)
                return !setting.EqualsIgnoreCase("false");
            else
                return setting.EqualsIgnoreCase("always");
        }
        
        /// <summary>
        /// The product gets exactly this batch with the scanned quantity, takes its properties, and
        /// becomes a new line. The order file is saved as well.
        /// </summary>
        public void AddableBatchProductFound(IDictionary<string, object> product, IDictionary<string, object> batch, double quantity = 1)
        {
            batch["quantity"] = quantity;
            product["batches"] = new List<IDictionary<string, object>>() {batch};
            SetBatchProperties(product, batch);

            AddLine(product, true);
        }

        /// <summary>
        /// Adds a non-batch-scan product as a new line. With serial, batch or location lookup, the
        /// line starts at quantity 0 because the quantity comes from the later lookup.
        /// </summary>
        public async Task AddableProductFound(IDictionary<string, object> product, ScannerData scannerData = null, double quantity = 1, bool markAsReplacement = false)
        {
            //Save a (mutable) reference to current selected line for replacement functionality below
            var currentLine = SelectedLine;
            
            var useSerialno = GetUseSerialnoString(product);
            var useBatchno = GetUseBatchnoString(product);
            var useLocation = GetUseLocationString(product);

            var useSerialnoLookup = new[] { "1", "AllowEmpty", "Lookup" }.ContainsIgnoreCase(useSerialno);
            var useBatchnoLookup = new[] { "1", "Lookup" }.ContainsIgnoreCase(useBatchno);
            var useLocationLookup = useLocation.EqualsIgnoreCase("Lookup");

            product["quantity"] = useSerialnoLookup || useBatchnoLookup || useLocationLookup ? 0.0 : quantity;
            
            if (useLocationLookup)
                InitLocationsOnLine(product, true);

            // Scanned batch, serial and date values are copied onto the line only when no lookup
            // will supply them and serial numbers are not "Free".
            if (!useSerialnoLookup && !useBatchnoLookup && !useLocationLookup && !useSerialno.EqualsIgnoreCase("Free"))
                product = AddScannerData(product, scannerData);

            // For replacements the order file is written by MarkAsReplacement instead, after both
            // links are set.
            AddLine(product, !markAsReplacement);

            if (markAsReplacement)
                MarkAsReplacement(SelectedLine, currentLine);

            // Location lookup opens the location list on a background task. Otherwise batch
            // activation runs with a zero increment.
            if (useLocationLookup)
                await Task.Run(() => NavigateToLocationListPage(scannerData));
            else
                await CheckBatchActivation(SelectedLine, scannerData, 0);
        }

        /// <summary>
        /// Cross-links the new line and the line it replaces with flat copies of each other. Both
        /// copies are taken before either link is set. If the replaced line's setting says so, it
        /// is confirmed so no back order is left for it.
        /// </summary>
        private void MarkAsReplacement(ObservableDictionary<string, object> newLine, ObservableDictionary<string, object> currentLine)
        {
            ObservableDictionary<string, object> newLineCopy = CreateReplacementLineCopy(newLine);
            ObservableDictionary<string, object> currentLineCopy = CreateReplacementLineCopy(currentLine);

            newLine["bxreplacesline"] = currentLineCopy;
            currentLine["bxreplacedbyline"] = newLineCopy;

            if (GetLineSetting(currentLine, "skipBackOrderWhenReplaced").EqualsIgnoreCase("true"))
                SetLineStatus(currentLine, "Confirmed");

            UpdateOrderFile();
        }

        /// <summary>
        /// Builds a shallow, case-insensitive copy. List values such as "batches" are skipped, and
        /// other values keep their references.
        /// </summary>
        private ObservableDictionary<string, object> CreateReplacementLineCopy(ObservableDictionary<string, object> line)
        {
            ObservableDictionary<string, object> lineCopy = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase);

            foreach (var kvp in line)
            {
                if (kvp.Value is IList)
                    continue;

                lineCopy.Add(kvp.Key, kvp.Value);
            }

            return lineCopy;
        }

        /// <summary>
        /// Turns a product into a new order line with picking quantity 0. It goes at the end if
        /// AddLineToEnd is "true". Otherwise it goes at the selected row, or just after that row if
        /// it is complete. Example: selected index 3 at 5 of 5 inserts at 4, while 2 of 5 inserts
        /// at 3.
        /// </summary>
        public void AddLine(IDictionary<string, object> product, bool updateOrderFile = true)
        {
            var line = product.ToObservable();
            line["bxstatus"] = "new";
            line["pickinglist"] = Order.Get("pickinglist");
            line["orderno"] = Order.Get("orderno");
            line["pickingquantity"] = 0;

            line.SetEmployeeOnLine();
            SetLineColor(line, "pickingQuantity");

            if (configService.GetSetting(Routine, "AddLineToEnd") == "true")
            {
                Lines.Add(line);
                SelectedLine = Lines[Lines.Count - 1];
            }
            else
            {
                int index = Lines.IndexOf(SelectedLine);

                if (SelectedLine?.Get<double>("quantity") >= SelectedLine?.Get<double>("pickingQuantity"))
                    index++;

                // With nothing selected, IndexOf gives -1 and the null-conditional comparison is
                // false, so the line goes first.
                if (index < 0)
                    index = 0;

                Lines.Insert(index, line);
                SelectedLine = Lines[index];
            }

            if (PackageAssignment)
            {
                var useSerialno = GetUseSerialnoString(line);
                var useBatchno = GetUseBatchnoString(line);

                // Unlike AddableProductFound, "Free" counts as lookup here, so a free-serial line
                // gets no automatic batch.
                var useSerialnoLookup = new[] { "1", "AllowEmpty", "Lookup", "Free" }.ContainsIgnoreCase(useSerialno);
                var useBatchnoLookup = new[] { "1", "Lookup" }.ContainsIgnoreCase(useBatchno);

                if (!useSerialnoLookup && !useBatchnoLookup)
                {
                    IDictionary<string, object> batch = CreateBatch(SelectedLine);
                    SelectedLine["batches"] = new List<IDictionary<string, object>>() { batch };
                }

                SetPackageOnLine(SelectedLine, PackageButtonText, false);
            }
            
            // Show new line
            ShowLine(SelectedLine, true, true);

            if (updateOrderFile)
                UpdateOrderFile();
        }

        /// <summary>
        /// Copies non-empty scanned values onto the product and returns the same dictionary. Extra
        /// values overwrite fields with the same key. Null scanner data leaves the product
        /// unchanged.
        /// </summary>
        public IDictionary<string, object> AddScannerData(IDictionary<string, object> product, ScannerData scannerData)
        {
            if (scannerData != null)
            {
                if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
                    product["batchno"] = scannerData.Batchno;

                if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
                    product["serialno"] = scannerData.Serialno;

#pragma warning disable CS0618 // Type or member is obsolete
                if (scannerData.ProductionDate != null)
                    product["productiondate"] = scannerData.ProductionDate;

                if (scannerData.BestBeforeDate != null)
                    product["bestbeforedate"] = scannerData.BestBeforeDate;

                if (scannerData.ExpiryDate != null)
                    product["expirydate"] = scannerData.ExpiryDate;
#pragma warning restore CS0618 // Type or member is obsolete

                if (scannerData.Extra?.Count > 0)
                {
                    foreach (var kvp in scannerData.Extra)
                    {
                        product[kvp.Key] = kvp.Value;
                    }
                }
            }

            return product;
        }

#pragma warning disable CS0618 // Type or member is obsolete
        /// <summary>
        /// Handles a normal product scan on an existing line. It counts the scan, lets batch
        /// activation take over, and shows the line. A found unit may move on to the next row, and
        /// may change the increment unless the scan quantity was configured. Finally, the line
        /// either goes to the unit page to accumulate or is incremented directly.
        /// </summary>
        public async Task CheckSearchResults(List<ObservableDictionary<string, object>> lines, ScannerData scannerData, bool scanned)
        {
            try
            {
                var toSelect = GetLineToSelect(lines);
                int selectedIndex = Lines.IndexOf(toSelect);

                // Only real scans raise the per-line scan counter; typed searches do not.
                if (scanned)
                    toSelect["bxscancount"] = toSelect.Get<int>("bxScanCount") + 1;

                (bool scanQuantityConfigured, double increment) = GetIncrement(scannerData, toSelect);

                if (await CheckBatchActivation(toSelect, scannerData, increment))
                    return;

                ShowLine(toSelect, false, true);
                bool runValidation = ShouldRunValidation(toSelect, scannerData);
                
                if (UnitFound && !scanQuantityConfigured)
                {
                    bool wentToNextRow;
                    (wentToNextRow, increment) = FoundUnit(toSelect, scannerData, increment, runValidation);

                    if (wentToNextRow)
                        return;
                }
                
                if (ShouldShowAccumulateDialog(toSelect, increment))
                {
                    var navigationParameters = new NavigationParameters
                    {
                        { "accumulate", toSelect },
                        { "quantity", increment }
                    };

                    NavigateToUnitPageFromSearch(navigationParameters, toSelect, runValidation);
                }
                else
                {
                    await IncrementLine(toSelect, selectedIndex, scannerData, increment, runValidation);
                }
            }
            catch (Exception ex)
            {
                await dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
                errorReportService.CaptureException(ex);
            }
            finally
            {
                //We're done searching. Additional searching may have been triggered from one of the handlers above.
                deviceService.RunOnMainThread(() => IsSearching = false);
            }
        }
#pragma warning restore CS0618 // Type or member is obsolete
    }
}
