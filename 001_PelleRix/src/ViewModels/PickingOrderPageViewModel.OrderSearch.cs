using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Prism.Mvvm;
using Prism.Navigation;
using ZXing;
using Newtonsoft.Json;
using Prism.AppModel;
using Prism.Ioc;
using Xamarin.Forms;
using ZXing.Common;

namespace PelleRix.ViewModels
{
    public partial class PickingOrderPageViewModel : BxViewModel, IConfirmNavigation
    {
        /// <summary>
        /// Query the routine's endpoint for the current list of (uncompleted) orders.
        /// </summary>
        /// <param name="pickinglists">List of keys/pk of pickinglists that we want the orders for.</param>
        /// <param name="order">The order that we read from session/state earlier (if any)</param>
        protected async Task<List<IDictionary<string, object>>> GetOrdersFromBackend(List<string> pickinglists, IDictionary<string, object> order = null)
        {
            // The routine name decides the endpoint: "pickinglist" in any letter case reads
            // picking list lines, any other routine reads its custom module lines.
            var routine = Extensions.EqualsIgnoreCase(Routine, "pickinglist") ? "pickinglistlines" : "custommodulelines/" + Routine;

            var filter = new UrlFilter("pickinglist", true, pickinglists) { Operator = "in" };

            var response = await apiCallManager.GetItems(routine, "1.0",
                new List<UrlFilter> { filter }, 0).ConfigureAwait(false);

            // if the setting singleOrderValidation has been set then check that we're
            // not loading more than one order (and optionally also verify that the orders are the same)
            var singleOrderValidation = configService.GetSetting(Routine, "singleOrderValidation");
            // A blank or whitespace setting turns the check off entirely.
            if (!string.IsNullOrWhiteSpace(singleOrderValidation))
            {
                // this method will throw a Exception if there is a validation error
                SingleOrderValidation(singleOrderValidation, order, response);
            }
            
            // Grouping only runs when at least one line carries a non-blank bxGroupBy, so
            // ungrouped responses come back as the backend sent them.
            if (response != null && response.Exists(l => !string.IsNullOrWhiteSpace(l.Get("bxGroupBy"))))
            {
                response = GroupLinesByBxGroupBy(response, "pickingQuantity");
            }

            return response;
        }

        /// <summary>Search picking lines for given barcode (exc. lines that are already fully picked)</summary>
        protected async Task SearchOrder(ScannerData scannerData, bool scanned)
        {
            try
            {
                var lines = SearchLines(scannerData, scanned);
                if (lines.Count == 0)
                {
                    // With AddProducts off, or when no addable product matches either, the scan
                    // fails with the not-found message below.
                    if (!AddProducts || !await SearchForAddableProducts(scannerData, scanned)) 
                    {
                        var message = Text("Could not find product that matches the search") + ": " + scannerData.GTIN;
                        // Only one extra detail is added, checked in order: batch number, then
                        // serial number, then location.
                        if (!string.IsNullOrWhiteSpace(scannerData.Batchno))
                            message += ", " + Text("Batchno") + ": " + scannerData.Batchno;
                        else if (!string.IsNullOrWhiteSpace(scannerData.Serialno))
                            message += ", " + Text("Serialno") + ": " + scannerData.Serialno;
                        else if (!string.IsNullOrWhiteSpace(scannerData.Extra?.Get("location")))
                            message += ", " + Text("Location") + ": " + scannerData.Extra.Get("location");
                        throw new BxException(message);
                    }
                }
                else if (AddProducts && lines.All(l => l.Get<double>("quantity") >= l.Get<double>("pickingquantity") && 
                    l.Get("bxstatus") != "new")
                    && await SearchForAddableProducts(scannerData, scanned))
                {
                    // found one or more order lines that match but are already completed,
                    // so the product has been added as an extra one instead
                }
                else
                {
                    await CheckSearchResults(lines, scannerData, scanned);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the not-found case, is shown to the user, sounds a
                // warning and is reported, and is not rethrown to the caller.
                deviceService.RunOnMainThread(() => OnNotification(ex));
                deviceService.RunOnMainThread(() => AcousticMessageService.Instance?.ShowMessageAsync(AcousticMessageType.Warning));
                errorReportService.CaptureException(ex);
            }
        }

        /// <summary>A search that failed ends here: the user is told why.</summary>
        private void OnNotification(Exception ex)
        {
            IsSearching = false;
            dialogService.DisplayAlert(Text("Error"), Text(ex.Message), Text("OK"), configService.GetSetting("system", "sounds") != "false");
        }
    }
}
