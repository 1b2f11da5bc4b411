/*
 * Sends the orders on the picking page to the server in one of three ways: merged into the first
 * order, one pickinglist at a time, or all prepared separately and sent in one call. Each path
 * first runs PrepareOrderToSend. That method turns the page's Lines and HiddenLines into a cleaned
 * lines list on the order, with sublines, batches, locations, serial numbers and packages handled,
 * and then writes totals and the send time. On success SendCompleted navigates back and shows a
 * confirmation. On failure the pickinglists go to LockOrders with false, an alert is shown, the
 * exception is reported and an error message is set on an order; IsBusy is cleared on the main
 * thread in every send method's finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Prism.Navigation;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, IConfirmNavigation, INavigationAware
    {
        /// <summary>
        /// Merges every order into Orders[0]: all Lines and HiddenLines go onto that one order,
        /// which is sent once with every distinct pickinglist. With an empty Orders the indexer
        /// throws and the catch runs.
        /// </summary>
        public async Task SendMergedPickinglist()
        {
            // Declared outside the try so the catch can pass the pickinglists to LockOrders; if
            // the failure comes before the list is filled, LockOrders receives an empty array.
            var pickinglists = new List<string>();
            try
            {
                var order = Orders[0].ToObservable();
                // ToList gives PrepareOrderToSend new lists, since it appends the hidden lines to
                // the list it is passed.
                PrepareOrderToSend(order, Lines.ToList(), HiddenLines.ToList());
                // Example: three orders on pickinglists P1, P1 and P2 give ["P1", "P2"].
                pickinglists = Orders.Select(o => o.Get<string>("pickinglist")).Distinct().ToList();

                await SendPickinglist(order, pickinglists);
                // SendCompleted clears IsBusy itself; the finally clears it again on both the
                // success and failure paths.
                SendCompleted();
            }
            catch (Exception ex)
            {
                await LockOrders(pickinglists.ToArray(), false);
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
                SettErrorMessageOnOrder(Orders?.FirstOrDefault(), ex.Message, timeService);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        // Send orders one by one
        public async Task SendPickinglistsOneByOne()
        {
            // Index of the order being sent when an exception is thrown; the failure handler uses
            // it to pick the order that gets the error message.
            var currentOrder = 0;
            // Filled only after SendPickinglist returns for a list, so on failure it holds exactly
            // the lists already sent.
            var sentPickinglists = new List<string>();
            try
            {
                var ordersToSend = new List<ObservableDictionary<string, object>>();
                foreach (var order in Orders)
                {
                    ordersToSend.Add(order.ToObservable());
                }

                for (var i = 0; i < ordersToSend.Count; i++)
                {
                    currentOrder = i;
                    var order = ordersToSend[i];
                    var pickinglist = order.Get<string>("pickinglist");
                    // Each order gets only the lines and hidden lines of its own pickinglist,
                    // unlike the merged send.
                    var lines = Lines.Where(l => l.Get<string>("pickinglist") == pickinglist).ToList();
                    var hiddenLines = HiddenLines.Where(l => l.Get<string>("pickinglist") == pickinglist).ToList();
                    PrepareOrderToSend(order, lines, hiddenLines);

                    // Awaited inside the loop, so lists go out in order and a failure stops the
                    // remaining ones from being sent.
                    await SendPickinglist(order, new List<string>() { pickinglist });
                    sentPickinglists.Add(pickinglist);
                }
                SendCompleted();
            }
            catch (Exception ex)
            {
                await SendPickinglistOneByOneFailed(ex, sentPickinglists, currentOrder);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }

        /// <summary>
        /// Handles a partial one-by-one send: drops the sent pickinglists from the page, passes the
        /// remaining ones to LockOrders with false, and tells the user which lists went through.
        /// </summary>
        public async Task SendPickinglistOneByOneFailed(Exception ex, List<string> sentPickinglists, int currentOrder)
        {
            // The index comes from the original order list, so the order is taken before sent
            // orders are removed. ElementAtOrDefault returns null when it is out of range.
            var failedOrder = Orders?.ElementAtOrDefault(currentOrder);
            // Errors during this cleanup are swallowed by the empty catch, so the exception report
            // and the order's error message below still happen.
            try
            {
                // Remove sent pickinglists
                RemoveSentOrders(sentPickinglists);

                // RemoveSentOrders has just dropped the sent lists, so only pickinglists of unsent
                // orders are collected here.
                var pickinglists = Orders.Select(o => o.Get<string>("pickinglist")).Distinct().ToArray();
                await LockOrders(pickinglists, false);
                StringBuilder message = new StringBuilder(ex.Message + ".");
                // Example: ex.Message "Timeout" with P1 and P2 sent gives "Timeout. P1, P2 "
                // followed by the translated "were successfully sent"; with nothing sent only
                // "Timeout." is shown.
                if (sentPickinglists.Count > 0)
                {
                    message.Append(" " + string.Join(", ", sentPickinglists) + " " + Text("were successfully sent"));
                }
                deviceService.RunOnMainThread(() => 
                { 
                    dialogService.DisplayAlert(Text("Error"), message.ToString(), Text("OK"), configService.GetSetting("system", "sounds") != "false"); 
                });
            }
            catch { }
            errorReportService.CaptureException(ex);
            SettErrorMessageOnOrder(failedOrder, ex.Message, timeService);
        }


        // Send all pickinglists
        public async Task SendAllPickinglists()
        {
            var pickinglists = new List<string>();
            try
            {
                var ordersToSend = new List<ObservableDictionary<string, object>>();
                foreach (var order in Orders)
                {
                    ordersToSend.Add(order.ToObservable());
                }

                // Each order is prepared with only its own pickinglist's lines, and all prepared
                // orders then go in one SendPickinglist call, so unlike the one-by-one path there
                // is no partial success to report.
                foreach (var order in ordersToSend)
                {
                    var pickinglist = order.Get<string>("pickinglist");
                    var lines = Lines.Where(l => l.Get<string>("pickinglist") == pickinglist).ToList();
                    var hiddenLines = HiddenLines.Where(l => l.Get<string>("pickinglist") == pickinglist).ToList();
                    PrepareOrderToSend(order, lines, hiddenLines);
                }

                pickinglists = Orders.Select(o => o.Get<string>("pickinglist")).Distinct().ToList();
                await SendPickinglist(ordersToSend, pickinglists);

                SendCompleted();
            }
            catch (Exception ex)
            {
                await LockOrders(pickinglists.ToArray(), false);
                deviceService.RunOnMainThread(() => { dialogService.DisplayAlert(Text("Error"), ex.Message, Text("OK"), configService.GetSetting("system", "sounds") != "false"); });
                errorReportService.CaptureException(ex);
                SettErrorMessageOnOrder(Orders?.FirstOrDefault(), ex.Message, timeService);
            }
            finally
            {
                deviceService.RunOnMainThread(() => { IsBusy = false; });
            }
        }


        /// <summary>
        /// The order of steps matters. Hidden lines are merged and converted first, then batches
        /// are split, packages assigned and serial numbers generated on the converted lines. Only
        /// then are the lines and totals written, so the totals include split and generated lines.
        /// </summary>
        public void PrepareOrderToSend(ObservableDictionary<string, object> order, List<ObservableDictionary<string, object>> lines, List<ObservableDictionary<string, object>> hiddenLines)
        {
            if (hiddenLines?.Count > 0)
            {
                lines.AddRange(hiddenLines);
            }
            var linesToSend = GetLinesToSend(lines);

            if (BatchSearchMode)
            {
                // The split runs only when lines are not already split and the routine setting is
                // anything other than "false", so an unset setting splits.
                if (!SplitLines && configService.GetSetting(Routine, "SplitLinesOnBatchesOnSend") != "false")
                {
                    SplitLinesOnBatches(linesToSend);
                }
            }
            if (PackageAssignment)
            {
                AssignPackages(order, linesToSend);
            }
            // Serial numbers are generated only when at least one line uses AutoGenerate;
            // AutoGenerateSerialnos checks each line again.
            if (linesToSend.Exists(line => GetUseSerialnoString(line, true).EqualsIgnoreCase("AutoGenerate")))
            {
                AutoGenerateSerialnos(linesToSend);
            }

            order["lines"] = linesToSend;
            order.SetEmployeeOnOrder(Routine);
            order.SetCfgValuesOnOrder(GlobalContext.Instance.DeviceConfig, Routine);

            // Example: lines with quantity 2 at price 10 and quantity 0 at price 5 give
            // totalquantity 2, totalprice 20 and bxorderlines 1, since only positive quantities
            // count as order lines.
            order["totalquantity"] = linesToSend.Sum(l => l.Get<double>("quantity"));
            order["totalprice"] = linesToSend.Sum(l => l.Get<double>("quantity") * l.Get<double>("price"));
            order["bxorderlines"] = linesToSend.Count(l => l.Get<double>("quantity") > 0);
            order["bxchangedtime"] = linesToSend.Max(l => l.Get<DateTime?>("bxChangedTime"));
            order["bxsendtime"] = timeService.GetCurrentTime();

            UpdateMultiPickinglistsOnOrder(order);

            var duplicateBarcodeControl = configService.GetSetting(Routine, "DuplicateBarcodeControl") == "true";
            var downloadBlacklistedBarcodes = configService.GetSetting(Routine, "DownloadBlacklistedBarcodes") == "true";
            // A lone order is always the main order; with several, only the one flagged
            // isMainOrder gets blacklisted barcodes and the hidden-shipment package.
            var isMainOrder = Orders?.Count == 1 || order.Get<bool>("isMainOrder");
            // Both settings must be exactly "true"; if either is unset, no barcodes are
            // downloaded.
            if (isMainOrder && duplicateBarcodeControl && downloadBlacklistedBarcodes)
            {
                var filter = new Dictionary<string, object>() { { "routine", Routine }, { "status", "new" } };
                var blacklistedBarcodes = bxRepository.GetItems("BlacklistedBarcode", int.MaxValue, false, filter);

                order["blacklistedbarcodes"] = blacklistedBarcodes;
            }

            if (isMainOrder && HiddenShipment)
            {
                CreatePackageForHiddenShipment(order);
            }
        }

        /// <summary>
        /// Builds one package with id 1 from the order-level package type, content and measures,
        /// and does nothing when the order already has a package list.
        /// </summary>
        private void CreatePackageForHiddenShipment(ObservableDictionary<string, object> order)
        {
            if (order.GetDictList("packageList").Count > 0)
            {
                return;
            }

            var package = new Dictionary<string, object>
            {
                { "id", 1 },
                { "packagetype", order.Get<string>("packageType") },
                { "packagetypename", order.Get<string>("packageTypeName") },
                { "content", order.Get<string>("content") },
                { "weight", order.Get<double?>("weight") },
                { "height", order.Get<double?>("height") },
                { "length", order.Get<double?>("length") },
                { "width", order.Get<double?>("width") },
                { "loadmeter", order.Get<double?>("loadmeter") },
                { "volume", order.Get<double?>("volume") },
            };
            order["packagelist"] = new List<IDictionary<string, object>>() { package };
        }


        /// <summary>
        /// Returns new line objects from ToObservable and skips only lines whose cfg_SendToServer
        /// is explicitly false; null or true lines are sent.
        /// </summary>
        public List<ObservableDictionary<string, object>> GetLinesToSend(List<ObservableDictionary<string, object>> lines)
        {
            var linesToSend = new List<ObservableDictionary<string, object>>();
            foreach (var line in lines)
            {
                // Read before RemoveUnnecessaryProperties, which strips every cfg_ key from the
                // line to send.
                var sendToSarver = line.Get<bool?>("cfg_SendToServer");
                if (sendToSarver == false)
                {
                    continue;
                }

                var lineToSend = line.ToObservable();
                RemoveUnnecessaryProperties(lineToSend);
                // Locations are handled before batches because PrepareLocationsToSend writes a
                // batches list that PrepareBatchesToSend then filters and indexes.
                PrepareLocationsToSend(lineToSend);
                PrepareBatchesToSend(lineToSend);
                SetBxSkipBackOrder(lineToSend);

                var subLines = lineToSend.GetDictList("subLines");
                // A line with two or more sublines becomes one line per subline, split on
                // pickingQuantity; with one or none, the sublines are dropped and the line is sent
                // as it is.
                if (subLines?.Count > 1)
                {
                    var splitLines = SplitLineOnSubLines(lineToSend, subLines, "pickingQuantity");
                    linesToSend.AddRange(splitLines);
                }
                else
                {
                    if (lineToSend.ContainsKey("sublines"))
                    {
                        lineToSend.Remove("sublines");
                    }
                    linesToSend.Add(lineToSend);
                }
            }
            return linesToSend;
        }

        public void RemoveUnnecessaryProperties(ObservableDictionary<string, object> lineToSend)
        {
            var unnecessaryProperties = new string[]
            {
                "units",
                "pickableBatches",
                "pickableLocations"
            };

            // ToArray captures the keys before any removal, since removing from a dictionary while
            // enumerating its keys would throw.
            foreach (var key in lineToSend.Keys.Where(key => key.StartsWith("cfg_") || unnecessaryProperties.Contains(key)).ToArray())
            {
                lineToSend.Remove(key);
            }
        }

        /// <summary>
        /// Each location with a nonzero quantity yields batches: its own, or else one new batch
        /// carrying the location quantity. Example: location A (quantity 3, no batches) and B
        /// (quantity 0) give a single batch of 3. The locations key is always removed; if no batch
        /// results, existing batches stay as they were.
        /// </summary>
        public void PrepareLocationsToSend(ObservableDictionary<string, object> lineToSend)
        {
            var locations = lineToSend.GetDictList("locations");
            if (locations?.Count > 0)
            {
                var batches = new List<IDictionary<string, object>>();
                foreach (var location in locations.Where(l => l.Get<double>("quantity") != 0.0d).ToList())
                {
                    var locationBatches = location.GetDictList("batches");
                    if (locationBatches?.Count > 0)
                    {
                        batches.AddRange(locationBatches);
                    }
                    else
                    {
                        var batch = new ObservableDictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                        {
                            { "productno", lineToSend.Get<string>("productno") },
                            { "batchguid", CreateBatchId() },
                            { "quantity", location.Get<double>("quantity") },
                        };
                        SetLocationValues(location, batch);

                        batches.Add(batch);
                    }
                }
                if (batches.Count > 0)
                {
                    lineToSend["batches"] = batches;
                }
            }
            if (lineToSend.ContainsKey("locations"))
            {
                lineToSend.Remove("locations");
            }
        }

        /// <summary>
        /// Drops batches with zero quantity, numbers the rest from zero in bxbatchindex, and joins
        /// their non-blank batchno values into batchnos.
        /// </summary>
        public void PrepareBatchesToSend(ObservableDictionary<string, object> lineToSend)
        {
            var batches = lineToSend.GetDictList("batches");
            if (batches?.Count > 0)
            {
                var filteredBatches = batches.Where(batch => batch.Get<double>("quantity") != 0.0d)
                   .Select((batch, index) => { batch["bxbatchindex"] = index; return batch; })
                   .ToList();

                lineToSend["batches"] = filteredBatches;

                // Example: batches with quantities 2, 0 and 1, where X and Y are the batchno
                // values on the nonzero ones, give indexes 0 and 1 and batchnos "X,Y" when no
                // separator is configured.
                var batchnosSeparator = configService.GetSetting(Routine, "BatchnosSeparator");
                if (string.IsNullOrEmpty(batchnosSeparator))
                {
                    batchnosSeparator = ",";
                }

                var batchnos = filteredBatches.Select(b => b.Get<string>("batchno")).Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
                if (batchnos.Length > 0)
                {
                    lineToSend["batchnos"] = string.Join(batchnosSeparator, batchnos);
                }
            }
        }


        /// <summary>
        /// Turns each line into one line per batch: the line itself keeps batch 0, and each further
        /// batch gets a new line from CreateSplitLine with that batch's properties. Every line
        /// loses its batches list.
        /// </summary>
        public void SplitLinesOnBatches(List<ObservableDictionary<string, object>> lines)
        {
            var newLines = new List<ObservableDictionary<string, object>>();
            foreach (var line in lines)
            {
                var batches = line.GetDictList("batches");
                // Starts at 1 because batches[0] stays on the original line; three batches produce
                // two new lines.
                for (var i = 1; i < batches?.Count; i++)
                {
                    var newLine = CreateSplitLine(line);
                    if (newLine.ContainsKey("batches"))
                    {
                        newLine.Remove("batches");
                    }
                    SetBatchProperties(newLine, batches[i]);
                    newLines.Add(newLine);
                }
                if (batches?.Count > 0)
                {
                    SetBatchProperties(line, batches[0]);
                }
                if (line.ContainsKey("batches"))
                {
                    line.Remove("batches");
                }
            }
            // New lines are added after the foreach, since adding to the list while iterating it
            // would throw; they go to the end of the list, not next to their source line.
            if (newLines.Count > 0)
            {
                lines.AddRange(newLines);
            }
        }

        /// <summary>
        /// Works on all of Lines and HiddenLines rather than the order's own lines, so
        /// shipmenttotalprice covers every picked line on the page and multiPickinglists names
        /// every pickinglist with a picked quantity.
        /// </summary>
        public void UpdateMultiPickinglistsOnOrder(ObservableDictionary<string, object> order)
        {
            var pickedLines = Lines.Where(l => l.Get<double>("quantity") > 0).ToList();
            if (HiddenLines?.Count > 0)
            {
                pickedLines.AddRange(HiddenLines.Where(l => l.Get<double>("quantity") > 0));
            }
            order["shipmenttotalprice"] = pickedLines.Sum(l => l.Get<double>("quantity") * l.Get<double>("price"));

            // The field is rewritten only when it is already set, so an order without it never
            // gets one.
            if (!string.IsNullOrWhiteSpace(order.Get<string>("multiPickinglists")))
            {
                order["multiPickinglists"] = string.Join(", ", pickedLines.Select(l => l.Get<string>("pickinglist")).Distinct());
            }
        }

        public void AutoGenerateSerialnos(List<ObservableDictionary<string, object>> lines)
        {
            foreach (var line in lines)
            {
                if (GetUseSerialnoString(line, true).EqualsIgnoreCase("AutoGenerate"))
                {
                    var batches = new List<IDictionary<string, object>>();
                    // Example: pickinglist P1, orderline 3 and quantity 2 give batches P1-3-1 and
                    // P1-3-2, each with quantity 1 and indexes 0 and 1. A quantity of 0 leaves the
                    // line's batches unchanged.
                    var quantity = line.Get<int>("quantity");
                    for (var i = 0; i < quantity; i++)
                    {
                        var batchNo = $"{line.Get<string>("pickinglist")}-{line.Get<string>("orderline")}-{i + 1}";
                        var batch = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                        {
                            { "productno", line.Get<string>("productno") },
                            { "batchno", batchNo },
                            { "batchguid", CreateBatchId() },
                            { "bxbatchindex", i },
                            { "quantity", 1 },
                            { "autogenerated", true }
                        };
                        batches.Add(batch);
                    }

                    if (batches.Count > 0)
                    {
                        line["batches"] = batches;
                    }
                }
            }
        }


        /// <summary>
        /// Builds the order numbers and customer names for the success alert, then navigates back
        /// with the OrderSent parameter before showing it, both on the main thread.
        /// </summary>
        public void SendCompleted()
        {
            string ordernos = Order.Get<string>("ordernos");
            // A list sent with nothing picked has no ordernos (UpdateOrdernosOnOrders counts
            // picked lines only); its orders were sent all the same.
            if (string.IsNullOrWhiteSpace(ordernos))
                ordernos = string.Join(", ", Orders.Select(o => o.Get("orderno")).Distinct());
            // Example: "A1, A2" becomes ["A1", "A2"]; customer names come only from orders whose
            // orderno is in this list, each name once.
            var ordernosList = ordernos.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();

            var customerNames = string.Join(", ", Orders.Where(o => ordernosList.Contains(o.Get<string>("orderno"))).Select(o => o.Get<string>("customername")).Distinct());
            // Errors from navigation or the alert are reported here rather than passed on to the
            // send methods.
            deviceService.RunOnMainThread(async () =>
            {
                try
                {
                    IsBusy = false;
                    await navigationService.GoBackAsync(new NavigationParameters { { "OrderSent", "" } });
                    await dialogService.DisplayAlert(Text("Complete"), Text("Order") + " " + ordernos + " " + Text("on customer") + " " + customerNames + " " + Text("were successfully sent"), Text("OK"), false);
                }
                catch (Exception ex)
                {
                    errorReportService.CaptureException(ex);
                }
            });
        }

        /// <summary>
        /// Removes the orders, lines and hidden lines of the given pickinglists. Each match set is
        /// taken with ToList before removing, because removing from a collection while enumerating
        /// it would throw. Errors are reported but not rethrown, so the failure handler can carry
        /// on.
        /// </summary>
        public void RemoveSentOrders(List<string> sentPickinglists)
        {
            try
            {
                var ordersToRemove = Orders.Where(o => sentPickinglists.Contains(o.Get<string>("pickinglist"))).ToList();
                for (int i = 0; i < ordersToRemove.Count; i++)
                {
                    Orders.Remove(ordersToRemove[i]);
                }

                var linesToRemove = Lines.Where(l => sentPickinglists.Contains(l.Get<string>("pickinglist"))).ToList();
                for (int i = 0; i < linesToRemove.Count; i++)
                {
                    Lines.Remove(linesToRemove[i]);
                }

                var hiddenLinesToRemove = HiddenLines.Where(l => sentPickinglists.Contains(l.Get<string>("pickinglist"))).ToList();
                for (int i = 0; i < hiddenLinesToRemove.Count; i++)
                {
                    HiddenLines.Remove(hiddenLinesToRemove[i]);
                }
            }
            catch (Exception ex)
            {
                errorReportService.CaptureException(ex);
            }
        }
    }
}
