/*
 * Collects lines, or their individual batches, that still have an unprinted quantity. Each becomes
 * a print object whose copies equal the outstanding quantity times the requested copies, and all
 * of them are passed to FastPrint. While selecting, every chosen line or batch has its bxprinted
 * value raised to its quantity. This happens on the caller's dictionaries, before printing runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PelleRix
{
    public class PrintUnprintedService : IPrintUnprintedService
    {
        private readonly IPrintService printService;

        public PrintUnprintedService(IPrintService printService)
        {
            this.printService = printService;
        }

        public async Task PrintUnprinted(List<IDictionary<string, object>> lines, int copies, string layout, string printer)
        {
            // The bxprinted counters are updated here, before FastPrint, and are not reset if
            // printing throws.
            var unprintedObjects = GetUnprintedObjects(lines, copies);


            await printService.FastPrint(unprintedObjects, copies, layout, printer);
        }

        public List<IDictionary<string, object>> GetUnprintedObjects(List<IDictionary<string, object>> lines, int copies)
        {
            var unprintedObjects = new List<IDictionary<string, object>>();
            foreach (var line in lines)
            {
                List<IDictionary<string, object>> batches = null;
                // When a line has a non-empty batches list, only its batches are checked; the
                // line's own quantity is ignored.
                if (line.ContainsKeyIgnoreCase("batches"))
                {
                    batches = line.GetDictList("batches");
                }

                //if product has batches, go through the unprinted in batches
                if (batches?.Count > 0)
                {
                    foreach (var batch in batches)
                    {
                        // A batch qualifies only when its quantity is positive and above
                        // bxprinted. For example, quantity 5 with bxprinted 2 gives 3 outstanding;
                        // with copies 2 that prints 6 labels and sets bxprinted to 5.
                        if (batch.Get<int>("bxprinted") < batch.Get<int>("quantity") && batch.Get<int>("quantity") > 0)
                        {
                            var printDict = GetBatchPrintObject(line, batch);
                            AddToPrintList(unprintedObjects, batch, printDict, copies);
                        }
                    }
                }
                else
                {
                    if (line.Get<int>("bxprinted") < line.Get<int>("quantity") && line.Get<int>("quantity") > 0)
                    {
                        var printDict = line.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
                        AddToPrintList(unprintedObjects, line, printDict, copies);
                    }
                }
            }

            return unprintedObjects;
        }

        public void AddToPrintList(List<IDictionary<string, object>> printList, IDictionary<string, object> originalDict, IDictionary<string, object> printDict, int copies)
        {
            // toPrint is always positive here, because callers only pass entries with bxprinted
            // below quantity. PrepareLabelDict therefore keeps these copies rather than the
            // FastPrint quantity.
            int toPrint = originalDict.Get<int>("quantity") - originalDict.Get<int>("bxprinted");
            printDict["copies"] = toPrint * copies;

            //update processed quantity in the screen dictionary
            originalDict["bxprinted"] = originalDict.Get<int>("bxprinted") + toPrint;

            printList.Add(printDict);
        }

        public IDictionary<string, object> GetBatchPrintObject(IDictionary<string, object> line, IDictionary<string, object> batch)
        {
            // Starts from a copy of the line, then overrides quantity and location with the batch
            // values under both plain and batch-prefixed keys. The batch id becomes batchguid, and
            // the nested batches list is dropped so the label data stays flat.
            var printObject = line.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            printObject["batchno"] = batch.Get("batchno");
            printObject["batchquantity"] = batch.Get<double>("quantity");
            printObject["quantity"] = batch.Get<double>("quantity");
            printObject["batchlocation"] = batch.Get("location");
            printObject["location"] = batch.Get("location");
            // Expiry fields are set only when the batch has an expiry date; otherwise the line's
            // own values, if any, remain.
            if (batch.Get<System.DateTime?>("expirydate") != null)
            {
                printObject["batchexpirydate"] = batch.Get<System.DateTime>("expirydate");
                printObject["expirydate"] = batch.Get<System.DateTime>("expirydate");
            }
            printObject["batchguid"] = batch.Get("id");
            if (printObject.ContainsKey("batches"))
            {
                printObject.Remove("batches");
            }

            return printObject;
        }
    }
}
