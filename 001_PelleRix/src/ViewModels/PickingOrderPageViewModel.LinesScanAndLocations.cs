using PelleRix.Exceptions;
using PelleRix.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prism.AppModel;
using Prism.Events;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace PelleRix.ViewModels
{
    /// <summary>
    /// Page that displays lines to pick from.
    /// </summary>
    public partial class PickingOrderPageViewModel : BxViewModel, INavigationAware, INavigatedAware, INavigatingAware, IConfirmNavigation
    {
        #region /***  CREATING LINES ***/
        /// <summary>
        /// Set lines of the Order.
        /// </summary>
        /// <param name="lines">List of lines.</param>
        /// <param name="setOriginalColorCode">Should the original colorcode value be stored on the line.</param>
        public void SetLines(List<IDictionary<string, object>> lines, bool setOriginalColorCode)
        {
            foreach (var line in lines)
            {
                // Check if line should be hidden from the UI
                var cfg_show = line.Get<bool?>("cfg_show", true);
                var hideLine = cfg_show == false;

                // Extra Logic
                var batchSearch = BatchSearchMode && GetUseBatchnoString(line, true) == "1";
                var hasBatchno = !string.IsNullOrWhiteSpace(line.Get("batchno"));
                var batchesExists = line.GetDictList("batches")?.Count > 0;
                var locationsExists = line.GetDictList("locations")?.Count > 0;

                // Handle package assignment case
                if (PackageAssignmentOnly(line) && !batchesExists)
                {
                    // Add a batch to the line
                    var batch = CreateBatch(line);
                    // A batch is only created when the line has none, so reloaded lines keep their
                    // saved batches.
                    line["batches"] = new List<IDictionary<string, object>> { batch };
                }

                // Handle batch search mode case
                else if (batchSearch && hasBatchno && !batchesExists)
                {
                    // Add a batch to the line
                    var batch = CreateBatchSearchModeBatch(line);
                    line["batches"] = new List<IDictionary<string, object>> { batch };
                }

                // Check if locations should be some from delimited field
                if (GetUseLocationString(line, true).EqualsIgnoreCase("Lookup") && !locationsExists)
                {
                    // The locations field will take precedence since it is initialized here
                    InitLocationsOnLine(line, false);
                }

                // Make sure line has a value in it's quantity field
                if (!line.ContainsKeyIgnoreCase("quantity"))
                {
                    // Quantity starts at 0 when the key is missing, so later quantity reads and
                    // colouring have a value to work with.
                    line["quantity"] = 0;
                }

                // BxScanner stuff
                if (!line.ContainsKeyIgnoreCase("bxScanCount"))
                {
                    line["bxscancount"] = 0;
                }

                // Defaults are written before the line is made observable, so the observable copy
                // already holds them.
                var observable = line.ToObservable();

                // Set a value on the line that should contain the original value
                if (!string.IsNullOrWhiteSpace(observable.Get("colorcode")) && setOriginalColorCode)
                {
                    observable["originalcolorcode"] = observable.Get("colorcode");
                }

                // The colour is set before the line is added, so it is shown with its colour from
                // the start.
                SetLineColor(observable, "pickingQuantity");

                if (hideLine)
                {
                    HiddenLines.Add(observable); // For alphafilter
                }
                else
                {
                    Lines.Add(observable); // Observable is needed for list scroll to work
                }
            }

            // The send button colour is refreshed once, after every line has been added.
            UpdateSendButtonColor();
        }

        /// <summary>
        /// Check if this is a package assignment setup.
        /// </summary>
        /// <param name="line">The line to check.</param>
        /// <returns>If we have package assignment and want only to set some field on line.</returns>
        public bool PackageAssignmentOnly(IDictionary<string, object> line)
        {
            var cfg_show = line.Get<bool?>("cfg_show", true);
            var hideLine = cfg_show == false;
            // Any serial number mode rules out package assignment.
            var useSerialno = new string[] { "1", "AllowEmpty", "Lookup", "Free" }.ContainsIgnoreCase(GetUseSerialnoString(line, true));
            // "1" appears in both batch mode lists. A line with batch mode "1" or "MatchOnScan"
            // that already has a batch number still qualifies.
            var useBatchno = new string[] { "1", "Lookup" }.ContainsIgnoreCase(GetUseBatchnoString(line, true));
            var useBatchnoMatchonscan = new string[] { "1", "MatchOnScan" }.ContainsIgnoreCase(GetUseBatchnoString(line, true));
            var hasBatchno = !string.IsNullOrWhiteSpace(line.Get("batchno"));
            return PackageAssignment && !hideLine && !useSerialno && (!useBatchno || (useBatchnoMatchonscan && hasBatchno));
        }

        /// <summary>
        /// Create one new batch based on the line.
        /// </summary>
        /// <param name="line">Line to create batch from.</param>
        /// <returns>Batch.</returns>
        public IDictionary<string, object> CreateBatch(IDictionary<string, object> line)
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "productno", line.Get("productno") },
                { "batchguid", CreateBatchId() },
                { "quantity", line.Get<double>("quantity") }
            };
        }

        /// <summary>
        /// Returns the selected way to create an identity key for a batch.
        /// </summary>
        /// <returns>An identity key.</returns>
        private string CreateBatchId()
        {
            // A timestamp id has millisecond resolution and 17 digits, for example
            // "20240131235959123". Otherwise a new GUID is used.
            if (configService.GetSetting(Routine, "useTimestampAsBatchId") == "true")
            {
                var ticks = timeService.GetCurrentUtcTime().ToString("yyyyMMddHHmmssfff");
                return ticks;
            }

            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Create batch based on input.
        /// </summary>
        /// <param name="line">The line to create batch from.</param>
        /// <returns>Returns a new batch.</returns>
        public IDictionary<string, object> CreateBatchSearchModeBatch(IDictionary<string, object> line)
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "productno", line.Get("productno") },
                { "batchno", line.Get("batchno") },
                { "quantity", line.Get<double>("quantity") },
                { "unitfactor", line.Get<double>("unitFactor") },
                { "price", line.Get<double>("price") },
                { "cost", line.Get<double>("cost") }
            };
        }

        /// <summary>
        /// Init locations on the line.
        /// </summary>
        /// <param name="line">The line to init locations on.</param>
        /// <param name="newLine">Is this a new line to start from scratch.</param>
        public void InitLocationsOnLine(IDictionary<string, object> line, bool newLine)
        {
            var location = new Dictionary<string, object>
            {
                { "location", newLine ? "" : line.Get("location") },
                { "quantity", newLine ? 0 : line.Get<double>("quantity") },
                { "locationguid", Guid.NewGuid().ToString() }
            };
            line["locations"] = new List<IDictionary<string, object>> { location };
        }
        #endregion

        #region /***  MULTI PICK METHODS ***/
        /// <summary>
        /// Set box id of the different order / picking lists when using multi pick.
        /// </summary>
        /// <param name="orders">All orders.</param>
        /// <param name="lines">The combined list of multi lines.</param>
        public void SetMultiPickBoxIdOnOrders(List<ObservableDictionary<string, object>> orders, List<IDictionary<string, object>> lines)
        {
            // Box numbers start at 1 and only advance when an order gets a new id. For orders A
            // and B and lines A, A, B, both A lines get 1 and the B line gets 2.
            var boxId = 1;
            if (orders?.Count > 0 && lines?.Count > 0)
            {
                foreach (var line in lines)
                {
                    // Lines are matched to orders by the pickinglist value. A line with no
                    // matching order keeps whatever multipickboxid it already had.
                    var order = orders.FirstOrDefault(o => o.Get("pickinglist") == line.Get("pickinglist"));

                    if (order != null)
                    {
                        // An order that already carries a box id, for example one reloaded from
                        // file, keeps it, so its lines stay in the same box.
                        if (order.ContainsKeyIgnoreCase("multiPickBoxId"))
                        {
                            line["multipickboxid"] = order.Get("multiPickBoxId");
                        }
                        else
                        {
                            var id = GetBoxId(order, boxId);
                            // The id is written to the order as well, so later lines of the same
                            // order take the branch above and share it.
                            order["multipickboxid"] = id;
                            line["multipickboxid"] = id;
                            boxId++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a box id string.
        /// </summary>
        /// <param name="order">The order to get pickinglist value from.</param>
        /// <param name="currentBoxId">Current box counter.</param>
        /// <returns>A box id.</returns>
        private string GetBoxId(ObservableDictionary<string, object> order, int currentBoxId)
        {
            var boxId = "";
            if (configService.GetSetting(Routine, "UsePickinglistAsBoxId") == "true")
            {
                // Box ids come from the pickinglist here, so the counter passed in has no effect
                // on the result.
                boxId = order.Get("pickinglist");
            }
            else
            {
                // With padding 3, box 7 becomes "007". PadLeft never shortens, so box 1234 stays
                // "1234", and a negative padding makes PadLeft throw.
                if (int.TryParse(configService.GetSetting(Routine, "MultiPickBoxIdPadding"), out int padding))
                {
                    boxId = currentBoxId.ToString().PadLeft(padding, '0');
                }
                else
                {
                    boxId = currentBoxId.ToString();
                }
            }

            return boxId;
        }
        #endregion

        /// <summary>
        /// Sort lines with equal sort fields on their box id when using multi pick.
        /// </summary>
        /// <param name="lines">The combined list of multi lines.</param>
        /// <returns>Returns a reordered lines.</returns>
        public List<IDictionary<string, object>> SortEqualLinesOnBoxId(List<IDictionary<string, object>> lines)
        {
            if (lines?.Count > 0)
            {
                // Do one run per line, seems nessesary
                for (int i = 0; i < lines.Count - 1; i++)
                {
                    for (int j = 0; j < lines.Count - 1; j++)
                    {
                        // Lines with equal box ids are never swapped, so the sort keeps their
                        // relative order.
                        if (ShouldReorderByBoxId(lines[j], lines[j + 1]))
                        {
                            var next = lines[j + 1];
                            lines[j + 1] = lines[j];
                            lines[j] = next;
                        }
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// Should we reorder line based on the two lines box ids and configured sort fields.
        /// </summary>
        /// <param name="line">This line.</param>
        /// <param name="nextLine">The next line.</param>
        /// <returns>True if we should sort these lines.</returns>
        public bool ShouldReorderByBoxId(IDictionary<string, object> line, IDictionary<string, object> nextLine)
        {
            // If no box ids should not reorder
            if (line.Get<int>("multiPickBoxId") <= nextLine.Get<int>("multiPickBoxId"))
            {
                return false;
            }

            var shouldReorder = false;

            // Check if we only should reorder on equal fields
            var sortFields = new List<string> { "productno", "location" };
            var sortFieldsString = configService.GetSetting(Routine, "MultiPickBoxSortFields");
            if (!string.IsNullOrWhiteSpace(sortFieldsString))
            {
                // The setting is a comma list such as "productno,location". Each name is trimmed
                // and replaces the default fields.
                sortFields = sortFieldsString.Split(',').Select(x => x.Trim()).ToList();
            }

            foreach (var @field in sortFields)
            {
                // Values are compared as strings with ordinal equality, which is case-sensitive. A
                // single differing field blocks the swap.
                if (line.Get(field) == nextLine.Get(field))
                {
                    shouldReorder = true;
                }
                else
                {
                    return false;
                }
            }


            return shouldReorder;
        }

        /// <summary>
        /// Continue picking on a specified pickinglist.
        /// </summary>
        /// <param name="pickinglist">Pickinglist to continue on.</param>
        /// <returns>The lines of the specified pickinglist.</returns>
        public List<IDictionary<string, object>> ContinueOnPickinglist(string pickinglist)
        {
            // GetOrderFromFile never returns null. A missing file gives an empty order, so the
            // reads below yield no lines and no multi pick list.
            var order = GetOrderFromFile(pickinglist);
            var lines = order.GetDictList("lines");
            var multiPickinglists = order.Get("multiPickinglists")?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            var orders = new List<ObservableDictionary<string, object>> { order };

            // A multi pick list with a single entry is treated as a plain order, and its own lines
            // are used.
            if (multiPickinglists != null && multiPickinglists.Length > 1)
            {
                foreach (var multiPickinglist in multiPickinglists)
                {
                    // The order already loaded is skipped here so it is not read or added twice.
                    if (!orders.Exists(o => o.Get("pickinglist") == multiPickinglist))
                    {
                        var multiOrder = GetOrderFromFile(multiPickinglist);
                        orders.Add(multiOrder);
                    }
                }

                // Get all the lines from the multi picking list file
                lines = GetMultiPickLines();
            }

            // Orders is set after all files are read, so the page sees the full group in one
            // assignment.
            Orders = orders;
            return lines;
        }

        /// <summary>
        /// Get all lines saved on file for all multi pick lists.
        /// </summary>
        /// <returns>All lines.</returns>
        public List<IDictionary<string, object>> GetMultiPickLines()
        {
            var lines = new List<IDictionary<string, object>>();
            // For the "pickinglist" routine this gives "PickinglistLines/MultiPickLines.json". For
            // any other routine X it gives "XLines/MultiPickLines.json".
            var path = (Routine.EqualsIgnoreCase("pickinglist") ? "PickinglistLines" : Routine + "Lines") + "/MultiPickLines.json";
            if (fileService.FileExists(path))
            {
                var array = JsonConvert.DeserializeObject<JArray>(fileService.ReadFile(path));

                if (array?.Count > 0)
                {
                    // An empty file or an empty array leaves the empty list, so callers never
                    // receive null.
                    lines = (array).ToList<object>().ToDictionaryList();
                }
            }

            return lines;
        }

        /// <summary>
        /// Reads the order from file based on the provided pickinglist.
        /// </summary>
        /// <param name="pickinglist">The pickinglist to get order from.</param>
        /// <returns>Returns an order dictionary.</returns>
        public ObservableDictionary<string, object> GetOrderFromFile(string pickinglist)
        {
            ObservableDictionary<string, object> order = null;
            // For pickinglist 123 under the "pickinglist" routine this gives
            // "Pickinglists/Pickinglist_123.json".
            var multipickOrderPath = (Routine.EqualsIgnoreCase("pickinglist") ? "Pickinglists" : Routine + "s") + "/Pickinglist_" + pickinglist + ".json";
            if (fileService.FileExists(multipickOrderPath))
            {
                order = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileService.ReadFile(multipickOrderPath));
            }

            // The fallback order uses a case-insensitive comparer, so key lookups behave the same
            // whether or not the file existed.
            return order ?? new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        #region /***  SCANNING LOGIC ***/
        /// <summary>
        /// Method to run when something is scanned.
        /// </summary>
        /// <param name="scannerData">ScannerData containing cell value data.</param>
        public async void OnScanned(ScannerData scannerData)
        {
            try
            {
                // Reset to entered quantity
                if (configService.GetSetting("system", "SaveQuantityOnScan") == "true" && SelectedLine != null &&
                    double.TryParse(Quantity, out _))
                {
                    // TryParse above also uses the current culture, so this Parse cannot fail once
                    // that check has passed.
                    var quantity = double.Parse(Quantity, CultureInfo.CurrentCulture);
                    await SetQuantity(SelectedLine, quantity, false, false);
                }

                // Try fields are matched before validation, so the checks below see the fields
                // after matching.
                scannerData = MatchTryFields(scannerData);
                ValidateScannerData(scannerData);

                // Extra logic for location
                if (!string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location")) &&
                    ShouldUpdateFirstLocation(SelectedLine))
                {
                    // A scan that carries a location goes to the location search only while the
                    // line uses a single lookup location. Any other scan goes to the normal
                    // search.
                    RunLocationSearch(scannerData.Extra.Get("location"));
                }
                else
                {
                    RunSearch(scannerData, true);
                }
            }
            catch (Exception e)
            {
                // The alert is marshalled to the main thread because the failure may come after an
                // await on another thread.
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(
                    Text("Error"),
                    Text(e.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");
                });

                errorReportService.CaptureException(e);
            }
        }

        /// <summary>
        /// Method to verify that scanner data is valid.
        /// </summary>
        /// <param name="scannerData">The scanner data to validate.</param>
        public void ValidateScannerData(ScannerData scannerData)
        {
            // If scanner data produced an error should throw it as an exception
            if (!string.IsNullOrWhiteSpace(scannerData.Error))
            {
                throw new BxException(scannerData.Error);
            }

            // If extended settings and configuration has enabled this feature we should validate barcodeId
            if (configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true")
            {
                // The duplicate barcode check runs before the content checks, so a repeated
                // barcode is rejected even when it holds a valid GTIN.
                ValidateBarcodeId(scannerData.BarcodeId);
            }

            // If we have a GTIN do search
            if (!string.IsNullOrWhiteSpace(scannerData.GTIN))
            {
                return;
            }

            // If we have any extra defined do search
            if (scannerData.Extra?.Count > 0)
            {
                return;
            }

            // If we have a batchno do search
            if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
            {
                return;
            }

            // Serial number data alone is rejected, because a line cannot be found from it on this
            // page.
            if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
            {
                throw new BxException("Cannot scan only serialno here");
            }

            if (!string.IsNullOrWhiteSpace(scannerData.SerialnoFrom) || !string.IsNullOrWhiteSpace(scannerData.SerialnoTo))
            {
                throw new BxException("Cannot scan only serialno from/to here");
            }

            if (scannerData.SerialnoList?.Count > 0)
            {
                throw new BxException("Cannot scan only serialno list here");
            }

            throw new BxException("No data in input");
        }

        /// <summary>
        /// Search with provided input or do nothing for empty input.
        /// </summary>
        /// <param name="searchText">Text to be searched for.</param>
        public async void RunLocationSearch(string searchText)
        {
            // IsBusy is cleared in the finally block of SearchLocations, so it is reset on every
            // path, including failures.
            IsBusy = true;
            await SearchLocations(searchText);
        }

        /// <summary>
        /// Get online or offline search results.
        /// </summary>
        /// <param name="searchText">The search input.</param>
        public async Task SearchLocations(string searchText)
        {
            try
            {
                List<IDictionary<string, object>> locations;

                // Hardcoded server search for new lines or in offline mode -> Add lines in offline mode uses server search
                if (!SelectedLine.Get("bxstatus").EqualsIgnoreCase("new") && configService.GetSetting(Routine, "DownloadLocations") == "true")
                {
                    locations = SearchOfflineLocations(searchText);
                }
                else
                {
                    locations = await SearchOnlineLocations(searchText);
                }

                await CheckLocationSearchResults(locations, searchText);
            }
            catch (Exception e)
            {
                deviceService.RunOnMainThread(() =>
                {
                    dialogService.DisplayAlert(
                        Text("Error"),
                        Text(e.Message),
                        Text("OK"),
                        configService.GetSetting("system", "sounds") != "false");
                });

                errorReportService.CaptureException(e);
            }
            finally
            {
                // IsBusy is bound to the UI, so it is reset on the main thread.
                deviceService.RunOnMainThread(() =>
                {
                    IsBusy = false;
                });
            }
        }

        /// <summary>
        /// Search for locations offline.
        /// </summary>
        /// <param name="searchText">The search input.</param>
        /// <returns>List of possible locations.</returns>
        public List<IDictionary<string, object>> SearchOfflineLocations(string searchText)
        {
            var locations = SelectedLine?.GetDictList("pickableLocations");

            // Need at least a file to search offline
            if (locations == null)
            {
                return null;
            }

            // Only an exact match is accepted, ignoring case. A partial location text finds
            // nothing offline.
            var filtered = locations.Where(l => l.Get("location").EqualsIgnoreCase(searchText));

            return filtered?.ToList();
        }

        /// <summary>
        /// Search for pickable locations online.
        /// </summary>
        /// <param name="searchText">The search input.</param>
        /// <returns>List of pickable locations.</returns>
        public async Task<List<IDictionary<string, object>>> SearchOnlineLocations(string searchText)
        {
            var filters = new List<UrlFilter>
            {
                new UrlFilter("productno", true, SelectedLine.Get("productno"))
            };

            if (!string.IsNullOrWhiteSpace(SelectedLine.Get("warehouse")))
            {
                filters.Add(new UrlFilter("warehouse", true, SelectedLine.Get("warehouse")));
            }

            if (!string.IsNullOrWhiteSpace(searchText))
            {
                filters.Add(new UrlFilter("location", true, searchText));
            }

            return await apiCallManager.GetItems("pickinglistlocations", "1.0", filters, 1, true);
        }

        /// <summary>
        /// Method to run based on results.
        /// </summary>
        /// <param name="locations">Null or a list with results.</param>
        /// <param name="searchText">The search text to be shown.</param>
        public async Task CheckLocationSearchResults(List<IDictionary<string, object>> locations, string searchText)
        {
            // Null and an empty result are handled the same way.
            if (locations == null || !locations.Any())
            {
                var text = Text("Could not find location that matches the search") + ": " + searchText;
                await dialogService.DisplayAlert(
                    Text("Location not found"),
                    text,
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");

                // With a hardware keyboard, focus goes back to the search field so the next entry
                // can be typed without touching the screen.
                if (CurrentSession.Instance.HardwareKeyboard)
                {
                    deviceService.RunOnMainThread(() =>
                    {
                        SearchFocused = true;
                    });
                }
            }
            else
            {
                // Only the first match is used, even when several locations are returned.
                await LocationSelected(locations[0]);
            }
        }

        /// <summary>
        /// Handle a location selected/returned.
        /// </summary>
        /// <param name="locationDict">Location dict.</param>
        /// <param name="scannerData">Scanner data if barcode.</param>
        /// <returns>Void, just executes.</returns>
        private async Task LocationSelected(IDictionary<string, object> locationDict, ScannerData scannerData = null)
        {
            // Update location columns in UI
            var firstLocationDict = GetFirstLocation(SelectedLine);

            SetLocationValues(locationDict, firstLocationDict);

            // If we have a batch object, we should update batch location as well
            if (firstLocationDict.ContainsKeyIgnoreCase("batches"))
            {
                var firstLocationBatches = firstLocationDict.GetDictList("batches");

                for (int i = 0; i < firstLocationBatches.Count; i++)
                {
                    SetLocationValues(locationDict, firstLocationBatches[i]);
                }
            }

            // If the line has no quantity -> check batch activation
            var shouldSetQuantityToScannedValue = SelectedLine.Get<double>("quantity") == 0;
            if (shouldSetQuantityToScannedValue)
            {
                shouldSetQuantityToScannedValue = await CheckBatchActivation(SelectedLine, scannerData, 0d);
            }

            if (shouldSetQuantityToScannedValue)
            {
                return;
            }

            // Update quantity if we have barcode
            if (scannerData != null)
            {
                var increment = GetIncrement(scannerData, SelectedLine);
                // The line and its first location get the same increment result, so the two
                // quantities stay equal.
                SelectedLine["quantity"] = firstLocationDict["quantity"] = increment.Item2;
                SetLineColor(SelectedLine, "pickingQuantity");
            }

            // Update UI
            ShowLine(SelectedLine, false, true); // Show line and save change to file
            // The order file is written after the line is shown, so a reloaded order contains the
            // new location.
            UpdateOrderFile();
        }

        /// <summary>
        /// Set a value on the first batch if it should be updated, otherwise on the line.
        /// </summary>
        /// <param name="line">Line to be updated.</param>
        /// <param name="key">Key to set.</param>
        /// <param name="value">Value to set.</param>
        public void SetValueOnLine(ObservableDictionary<string, object> line, string key, object value)
        {
            // When a line has one active batch, values are stored on that batch instead of the
            // line itself.
            if (ShouldUpdateFirstBatch(line))
            {
                SetValueOnFirstBatch(line, key, value);
            }
            else
            {
                line[key] = value;
            }
        }

        /// <summary>
        /// Set a value on the line and on the first batch at the same time.
        /// </summary>
        /// <param name="line">Line to be updated.</param>
        /// <param name="key">Key to set.</param>
        /// <param name="value">Value to set.</param>
        public void SetValueOnLineAndFirstBatch(ObservableDictionary<string, object> line, string key, object value)
        {
            line[key] = value;
            SetValueOnFirstBatch(line, key, value);
        }

        /// <summary>
        /// Set a value on the first batch.
        /// </summary>
        /// <param name="line">Line to be updated.</param>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public void SetValueOnFirstBatch(ObservableDictionary<string, object> line, string key, object value)
        {
            if (ShouldUpdateFirstBatch(line))
            {
                // Need to get a copy where we set the dict because the instance get reset as we set it to the line again
                var batches = line.GetDictList("batches");
                GetFirstBatch(line)[key] = value;
                // The list is assigned back to the line so that the change is stored on the line.
                line["batches"] = batches;
            }
        }

        /// <summary>
        /// Get first batch.
        /// </summary>
        /// <param name="line">The line to get batch from.</param>
        /// <returns>First batch.</returns>
        public IDictionary<string, object> GetFirstBatch(IDictionary<string, object> line)
        {
            var batches = line.GetDictList("batches");
            // A batch with quantity above 0 is preferred over the first one. An empty list gives
            // null.
            return batches.FirstOrDefault(b => b.Get<double>("quantity") > 0) ?? // Qty > 0
                         batches.FirstOrDefault(); // First
        }

        /// <summary>
        /// Should we update the first batch.
        /// </summary>
        /// <param name="line">Check line.</param>
        /// <returns>True if we should update batch.</returns>
        public bool ShouldUpdateFirstBatch(IDictionary<string, object> line)
        {
            var batches = line.GetDictList("batches");

            // If we have one batch it is breached
            var singleBatch = batches?.Count == 1;

            // If we have any batch and any batch has quantity > 0
            if (!singleBatch && batches?.Count > 0)
            {
                singleBatch = batches?.Count(b => b.Get<double>("quantity") > 0) <= 1;
            }

            // Or or is the get batch in search mode
            var useBatchnoString = GetUseBatchnoString(line, true);
            var batchSearch = BatchSearchMode && useBatchnoString == "1";

            // Batch values are only redirected in package assignment or batch search mode. In any
            // other mode the line itself is updated.
            return (PackageAssignment || batchSearch) && singleBatch;
        }

        /// <summary>
        /// Should we update the first location.
        /// </summary>
        /// <param name="line">Check line.</param>
        /// <returns>True if we should update location.</returns>
        public bool ShouldUpdateFirstLocation(IDictionary<string, object> line)
        {
            var useLocationNumericString = GetUseLocationString(line, true);
            if (!useLocationNumericString.EqualsIgnoreCase("Lookup"))
            {
                return false;
            }

            var locations = line.GetDictList("locations");

            // If we have one location it is hidden
            if (locations?.Count == 1)
            {
                return true;
            }

            // If we have any batch and any batch has quantity > 0
            if (locations?.Count > 0)
            {
                // Several locations still count as one when no more than one holds a quantity
                // above 0.
                return locations?.Count(l => l.Get<double>("quantity") > 0) <= 1;
            }

            return false;
        }

        /// <summary>
        /// Get first location.
        /// </summary>
        /// <param name="line">The line to get location from.</param>
        /// <returns>First location.</returns>
        public IDictionary<string, object> GetFirstLocation(IDictionary<string, object> line)
        {
            var locations = line.GetDictList("locations");
            return locations.FirstOrDefault(l => l.Get<double>("quantity") > 0) ?? // Qty > 0
                         locations.FirstOrDefault(); // First
        }

        /// <summary>
        /// Set a value on the first location.
        /// </summary>
        /// <param name="line">Line to be updated.</param>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public void SetValueOnFirstLocation(ObservableDictionary<string, object> line, string key, object value)
        {
            GetFirstLocation(line)[key] = value;
        }
        #endregion

        #region /***  HELPER METHODS ***/
        /// <summary>
        /// Do single order validation.
        /// </summary>
        /// <param name="singleOrderValidationConfig">Setting restrictions.</param>
        /// <param name="order">Order control fields.</param>
        /// <param name="lines">Lines to be validated.</param>
        private void SingleOrderValidation(string singleOrderValidationConfig, IDictionary<string, object> order, List<IDictionary<string, object>> lines)
        {
            // Empty entries are removed and names trimmed, so "warehouse, ,customer" checks only
            // warehouse and customer.
            var fields = singleOrderValidationConfig.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            if (lines?.Count > 0 && fields.Count > 0)
            {
                // Iterate list backwards and remove lines that don't match
                var removeLinesCount = 0;
                // The list is walked backwards so that RemoveAt does not shift the indexes still
                // to be visited. The caller's list is changed in place.
                for (var x = lines.Count - 1; x >= 0; x--)
                {
                    // A line is kept only when every field equals the order's value, ignoring
                    // case.
                    if (!fields.TrueForAll(field => order.Get(field).EqualsIgnoreCase(lines[x].Get(field))))
                    {
                        lines.RemoveAt(x);
                        removeLinesCount++;
                    }
                }

                // Notify about removed lines
                if (removeLinesCount > 0)
                {
                    var text = $"{removeLinesCount} {Text("lines did not match the order and were removed")}";
                    dialogService.DisplayWarning(
                        Text("Warning"), text, Text("OK"), configService.GetSetting("system", "sounds") != "false");
                }
            }
        }

        /// <summary>
        /// If fastprint is configured, use default settings to print a label.
        /// </summary>
        /// <param name="quantity">The number of labels.</param>
        /// <param name="layout">Layout to pass to the print manager.</param>
        /// <param name="printer">Printer name to pass to the print manager.</param>
        /// <param name="printLineQuantity">Print the line quantity field.</param>
        /// <param name="printErpQuantity">Print the erp quantity field.</param>
        public async void RunFastPrint(int quantity = 1, string layout = "", string printer = "", bool printLineQuantity = false, bool printErpQuantity = false)
        {
            try
            {
                if (SelectedLine != null)
                {
                    // Only the selected line is printed. Nothing is printed when no line is
                    // selected.
                    var lines = new List<IDictionary<string, object>> { SelectedLine }; // Check lines for fastprint instructions
                    await FastPrint(lines, quantity, layout, printer, printLineQuantity, printErpQuantity);
                }
            }
            catch (Exception e)
            {
                await dialogService.DisplayAlert(
                    Text("Error"),
                    Text(e.Message),
                    Text("OK"),
                    configService.GetSetting("system", "sounds") != "false");

                errorReportService.CaptureException(e);
            }
        }
        #endregion
    }
}
