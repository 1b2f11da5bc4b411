/*
 * Sends product labels to the print endpoint, or saves them to a local JSON print queue when queue
 * mode is on or the print call fails. FastPrint fills in a missing layout and printer from cached
 * files (BxLabel.json, BxPrinter.json) or from the repository, then hands off to Print. Print
 * copies each product, applies shared print values, and builds one label entry per product through
 * PrepareLabelDict. It then shows a toast and either queues the products or posts the request.
 * Failures inside Print's try block end in HandleError. The queue, the print switch and the saved
 * print values each live in their own JSON file, in folders created on demand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelleRix
{
    public class PrintService : IPrintService
    {
        private readonly IApiCallManager apiCallManager;
        private readonly IFileService fileService;
        private readonly IToastService toastService;
        private readonly ITranslationService translationService;
        private readonly IConfigService configService;
        private readonly IBxRepository bxRepository;

        public PrintService(IApiCallManager apiCallManager, IFileService fileService,
            IToastService toastService, ITranslationService translationService, IConfigService configService, IBxRepository bxRepository)
        {
            this.apiCallManager = apiCallManager;
            this.fileService = fileService;
            this.toastService = toastService;
            this.translationService = translationService;
            this.configService = configService;
            this.bxRepository = bxRepository;
        }

        /// <summary>
        /// Layout and printer are looked up only when the caller left them blank. When a layout is
        /// passed in, layoutDict stays null, so GetPrinter gets no default printer id and falls
        /// back to the cached file or to repository printer "0".
        /// </summary>
        public async Task FastPrint(List<IDictionary<string, object>> products, int quantity = 1, string layout = "", string printer = "", bool printQueue = false, IDictionary<string, object> printObjectValues = null)
        {
            IDictionary<string, object> layoutDict = null;
            if (string.IsNullOrWhiteSpace(layout))
            {
                layoutDict = GetLayout();
                // GetLayout throws when it finds no name, so layoutDict is non-null here.
                layout = layoutDict.Get("name");
            }

            if (string.IsNullOrWhiteSpace(printer))
            {
                printer = GetPrinter(layoutDict?.Get("defaultprinter"));
            }

            await Print(products, quantity, layout, printer, printQueue, printObjectValues);
        }

        public async Task Print(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printQueue = false, IDictionary<string, object> printObjectValues = null)
        {
            IDictionary<string, object> dict = new Dictionary<string, object>();
            // Each product dictionary is copied, so the removals and additions made by
            // SetPrintObjectValues and PrepareLabelDict land on the copies rather than on the
            // caller's dictionaries. Values themselves, including nested objects, are shared with
            // the originals.
            List<IDictionary<string, object>> productList = products?.Select(p => (IDictionary<string, object>)p.ToDictionary(kvp => kvp.Key, kvp => kvp.Value)).ToList();
            // This check sits before the try block, so an empty or null product list throws
            // directly. Nothing is queued and HandleError is not involved.
            if (productList == null || !productList.Any())
            {
                throw new BxException("No products to print");
            }

            try
            {
                // Sums the label quantities for the toast. For example, one product with copies 3
                // and one without copies at quantity 2 give a total of 5.
                var total = 0;
                dict = new Dictionary<string, object>
                {
                    { "layout", layout },
                    { "printer", printer }
                };
                // This must run before the labels are built, because "all_" values such as
                // all_copies or all_layout are written into each product first. PrepareLabelDict
                // then reads copies, layout and printer from the product and picks them up.
                SetPrintObjectValues(dict, printObjectValues, productList);

                List<IDictionary<string, object>> labels = new List<IDictionary<string, object>>();
                foreach (var p in productList)
                {
                    var label = PrepareLabelDict(p, quantity, layout, printer);
                    labels.Add(label);
                    total += label.Get<int>("quantity");
                }

                dict.Add("labels", labels);

                var showPrintSwitch = configService.GetSetting("labels", "ShowPrintSwitch");
                // Queue mode applies only when the saved switch is on, this call is not itself
                // printing from the queue, and the ShowPrintSwitch setting is blank or exactly
                // "true". For example, with the switch on and the setting "false", the labels are
                // printed directly.
                var addToQueue = GetPrintSwitchValue() && !printQueue && (string.IsNullOrWhiteSpace(showPrintSwitch) || showPrintSwitch == "true");
                // The toast is shown before the post, so it appears even when the print then
                // fails.
                var toast = GetPrintToast(total, addToQueue);
                toastService.ShowToast(toast);

                if (addToQueue)
                {
                    // The queue stores the product copies, carrying the fields PrepareLabelDict
                    // added (copies, layout, printer, employee) rather than the label wrappers.
                    AddToPrintQueue(productList);
                    return;
                }

                var result = await apiCallManager.Post("print", "1.0", dict);
                if (!result.Success)
                {
                    // An unsuccessful result is turned into an exception so that the catch below
                    // routes it through HandleError.
                    throw new BxException(result.Error ?? result.StatusCode.ToString());
                }
            }
            catch
            {
                // HandleError always throws, so Print ends with a BxException whose text comes
                // from HandleError and not from the caught exception.
                HandleError(printQueue, productList);
            }
        }
        /// <summary>
        /// Modifies the product in place. It removes "units", writes copies, layout and printer
        /// back only when they are missing, and stamps the current employee. The returned wrapper's
        /// data is that same product instance. For example, a product with copies 0 and quantity 2
        /// gets copies 2, and its label quantity is 2.
        /// </summary>
        public IDictionary<string, object> PrepareLabelDict(IDictionary<string, object> product, int quantity, string layout, string printer)
        {
            if (product.ContainsKey("units"))
            {
                product.Remove("units");
            }

            var copies = product.Get<int>("copies") > 0 ? product.Get<int>("copies") : quantity;
            if (product.Get<int>("copies") <= 0)
            {
                product["copies"] = copies;
            }

            var productLayout = !string.IsNullOrWhiteSpace(product.Get("layout")) ? product.Get("layout") : layout;
            if (string.IsNullOrWhiteSpace(product.Get("layout")))
            {
                product["layout"] = productLayout;
            }

            var productPrinter = !string.IsNullOrWhiteSpace(product.Get("printer")) ? product.Get("printer") : printer;
            if (string.IsNullOrWhiteSpace(product.Get("printer")))
            {
                product["printer"] = productPrinter;
            }

            // LoginSettings may be null, in which case both employee fields are stored as null.
            product["printemployee"] = CurrentSession.Instance.LoginSettings?.Employee;
            product["printemployeename"] = CurrentSession.Instance.LoginSettings?.Employeename;

            return new Dictionary<string, object>
            {
                { "quantity", copies },
                { "layout", productLayout },
                { "printer", productPrinter },
                { "data", product }
            };
        }

        /// <summary>
        /// Outside queue printing, the failed products are appended to the queue. On success the
        /// message changes to "Labels added to queue"; if queuing also fails, the message says
        /// saving on the device failed. When printQueue is true, nothing is appended again. The
        /// method always throws.
        /// </summary>
        public void HandleError(bool printQueue, List<IDictionary<string, object>> productList)
        {
            var errorText = Text("Print failed") + ".";
            if (!printQueue)
            {
                errorText += " " + Text("Saving the print on the device failed");
                try
                {
                    AddToPrintQueue(productList);
                    errorText = Text("Print failed") + ". " + Text("Labels added to queue");
                }
                catch
                {
                    // ignored
                }
            }

            throw new BxException(errorText);
        }

        /// <summary>
        /// quantity is the summed label count computed in Print.
        /// </summary>
        public string GetPrintToast(int quantity, bool addToQueue)
        {
            if (addToQueue)
            {
                return $"{Text("Adding")} {quantity} {Text("label(s)")} {Text("to queue")}";
            }

            return $"{Text("Printing")} {quantity} {Text("label(s)")}";
        }

        /// <summary>
        /// Reads the cached layout first and ignores read or parse errors. If the result has no
        /// name, it fetches Label "0" from the repository and rewrites the cache. It throws a
        /// translated error only when no named layout results from either source.
        /// </summary>
        public IDictionary<string, object> GetLayout()
        {
            IDictionary<string, object> layoutObject = null;
            try
            {
                if (fileService.FileExists("BxLabel.json"))
                {
                    layoutObject = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile("BxLabel.json"));
                }
            }
            catch
            {
                // ignored
            }

            try
            {
                if (string.IsNullOrWhiteSpace(layoutObject?.Get("name")))
                {
                    layoutObject = bxRepository.GetItem("Label", new Dictionary<string, object>
                    {
                        { "id", "0" }
                    });
                    fileService.WriteFile("BxLabel.json", JsonConvert.SerializeObject(layoutObject));
                }
            }
            catch
            {
                // ignored
            }

            if (string.IsNullOrWhiteSpace(layoutObject?.Get("name")))
                throw new BxException(Text("No layout set in PrintLabel screen"));
            return layoutObject;
        }

        /// <summary>
        /// Resolves the printer in order: the cached BxPrinter.json, then the layout's default
        /// printer id, then repository printer "0". Any found object is written back to the cache.
        /// Errors from the file or the repository are swallowed, so only the final blank-name check
        /// throws.
        /// </summary>
        public string GetPrinter(string defaultPrinter)
        {
            var printer = "";
            try
            {
                if (fileService.FileExists("BxPrinter.json"))
                {
                    var printerObject = JsonConvert.DeserializeObject<IDictionary<string, object>>(fileService.ReadFile("BxPrinter.json"));
                    printer = printerObject.Get("name");
                }
            }
            catch
            {
                // ignored
            }

            try
            {
                if (string.IsNullOrWhiteSpace(printer))
                {
                    IDictionary<string, object> printerObject = null;
                    if (!string.IsNullOrWhiteSpace(defaultPrinter))
                    {
                        printerObject = bxRepository.GetItem("Printer", new Dictionary<string, object>
                        {
                            { "id", defaultPrinter }
                        });
                    }

                    // An empty dictionary counts as not found, just like null, so lookup falls
                    // through to printer "0".
                    if (printerObject == null || !printerObject.Any())
                    {
                        printerObject = bxRepository.GetItem("Printer", new Dictionary<string, object>
                        {
                            { "id", "0" }
                        });
                    }

                    fileService.WriteFile("BxPrinter.json", JsonConvert.SerializeObject(printerObject));
                    printer = printerObject.Get("name");
                }
            }
            catch
            {
                // ignored
            }

            if (string.IsNullOrWhiteSpace(printer))
                throw new BxException(Text("No printer set in PrintLabel screen"));
            return printer;
        }

        /// <summary>
        /// Every UI string in this class is translated in the fixed "general"/"label" scope.
        /// </summary>
        public string Text(string textid)
        {
            return translationService.Translate("general", "label", textid);
        }

        #region Print queue

        //Print queue
        public List<IDictionary<string, object>> GetPrintQueue()
        {
            // A missing queue file yields an empty list. The file holds a JSON array of product
            // objects.
            var lines = new List<IDictionary<string, object>>();
            var filePath = "PrintQueues/BxPrintQueue.json";
            if (fileService.FileExists(filePath))
            {
                var objs = JsonConvert.DeserializeObject<JArray>(fileService.ReadFile(filePath));
                lines = objs.ToList().ToDictionaryList();
            }

            return lines;
        }

        /// <summary>
        /// Each queue entry is converted with ToObservable. A missing or empty queue returns an
        /// empty collection.
        /// </summary>
        public ObservableCollection<ObservableDictionary<string, object>> GetPrintQueueCollection()
        {
            List<IDictionary<string, object>> items = GetPrintQueue();
            ObservableCollection<ObservableDictionary<string, object>> lines = new ObservableCollection<ObservableDictionary<string, object>>();
            if (items != null && items.Any())
            {
                foreach (var line in items)
                {
                    lines.Add(line.ToObservable());
                }
            }

            return lines;
        }

        /// <summary>
        /// Both SetPrintQueue overloads replace the whole queue file with the given lines; nothing
        /// is merged.
        /// </summary>
        public void SetPrintQueue(ObservableCollection<ObservableDictionary<string, object>> lines)
        {
            var json = JsonConvert.SerializeObject(lines);
            WritePrintQueueFile(json);
        }

        public void SetPrintQueue(List<IDictionary<string, object>> lines)
        {
            var json = JsonConvert.SerializeObject(lines);
            WritePrintQueueFile(json);
        }

        /// <summary>
        /// The folder is created first, because the write targets a path inside it.
        /// </summary>
        public void WritePrintQueueFile(string json)
        {
            var folderName = "PrintQueues";
            var fileName = "BxPrintQueue.json";

            if (!fileService.DirectoryExists(folderName))
                fileService.CreateDirectory(folderName);

            fileService.WriteFile(folderName + "/" + fileName, json);
        }

        /// <summary>
        /// Reads, appends and rewrites the whole file. The same product added twice appears twice.
        /// </summary>
        public void AddToPrintQueue(IDictionary<string, object> product)
        {
            var lines = GetPrintQueue();
            lines.Add(product);
            SetPrintQueue(lines);
        }

        public void AddToPrintQueue(List<IDictionary<string, object>> products)
        {
            var lines = GetPrintQueue();
            lines.AddRange(products);
            SetPrintQueue(lines);
        }

        /// <summary>
        /// The switch is stored as a bare JSON boolean. GetPrintSwitchValue reads it back and
        /// returns false when the file is absent.
        /// </summary>
        public void SetPrintSwitchValue(bool value)
        {
            string json = JsonConvert.SerializeObject(value);

            string folderName = "PrintSwitches";
            string fileName = "BxPrintSwitch.json";
            if (!fileService.DirectoryExists(folderName))
                fileService.CreateDirectory(folderName);
            fileService.WriteFile(folderName + "/" + fileName, json);
        }

        public bool GetPrintSwitchValue()
        {
            bool value = false;
            string filePath = "PrintSwitches/BxPrintSwitch.json";
            if (fileService.FileExists(filePath))
            {
                value = JsonConvert.DeserializeObject<bool>(fileService.ReadFile(filePath));
            }

            return value;
        }
        /// <summary>
        /// Keys starting with "all_" (in any case) are stripped of the prefix and set on every
        /// product. All other keys go onto the top-level request, where "layout" or "printer" would
        /// replace the values set in Print. For example, {"all_copies":2,"note":"x"} gives each
        /// product copies 2 and the request note "x".
        /// </summary>
        public void SetPrintObjectValues(IDictionary<string, object> printDict, IDictionary<string, object> printObjectValues, List<IDictionary<string, object>> products)
        {
            if (printObjectValues != null && printObjectValues.Count > 0)
            {
                foreach (var newValueItem in printObjectValues)
                {
                    if (newValueItem.Key.StartsWith("all_", StringComparison.OrdinalIgnoreCase))
                    {
                        string keyNoPrefix = newValueItem.Key.Substring("all_".Length);

                        foreach (var item in products)
                        {
                            item[keyNoPrefix] = newValueItem.Value;
                        }
                    }
                    else
                    {
                        printDict[newValueItem.Key] = newValueItem.Value;
                    }
                    
                }
            }
        }

        #endregion

        #region Observable dictionary

        /// <summary>
        /// Saved in the PrintQueues folder next to the queue file. GetPrintObjectValues returns
        /// null when that file is absent.
        /// </summary>
        public void SavePrintObjectValues(ObservableDictionary<string, object> printObjectValues)
        {
            string json = JsonConvert.SerializeObject(printObjectValues);

            string folderName = "PrintQueues";
            string fileName = "BxPrintObjectValues.json";
            if (!fileService.DirectoryExists(folderName))
                fileService.CreateDirectory(folderName);
            fileService.WriteFile(folderName + "/" + fileName, json);
        }

        public ObservableDictionary<string, object> GetPrintObjectValues()
        {
            ObservableDictionary<string, object> value = null;
            string filePath = "PrintQueues/BxPrintObjectValues.json";
            if (fileService.FileExists(filePath))
            {
                value = JsonConvert.DeserializeObject<ObservableDictionary<string, object>>(fileService.ReadFile(filePath));
            }

            return value;
        }
        #endregion
    }
}
