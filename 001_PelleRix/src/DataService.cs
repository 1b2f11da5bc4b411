/*
 * Downloads server data into local database files and tables. GetDatabase and
 * GetStockCountDatabase have the server build a SQLite file through CreateFile and fetch and unzip
 * it with GetFile. They then put it in place of the local file after closing the repository
 * connection, and call the repository's Create. Both time the run with timeService and return
 * counts with minutes and seconds. GetExtraData and the Get wrappers fill smaller tables through
 * apiCallManager.GetData, mostly turning failures into a count of 0. DownloadBlacklistedBarcodes
 * replaces one routine's rows in the BlacklistedBarcode table inside a transaction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using PelleRix.Exceptions;
using Newtonsoft.Json;

namespace PelleRix
{
    public class DataService : IDataService
    {
        private readonly IApiCallManager apiCallManager;
        private readonly ITimeService timeService;
        private readonly IFileService fileService;
        private readonly IBxRepository bxRepository;
        private readonly IConfigService configService;
        private readonly IStockCountRepository stockCountRepository;

        public DataService(IApiCallManager apiCallManager, ITimeService timeService, IFileService fileService, IBxRepository bxRepository, IConfigService configService, IStockCountRepository stockCountRepository)
        {
            this.apiCallManager = apiCallManager;
            this.timeService = timeService;
            this.fileService = fileService;
            this.bxRepository = bxRepository;
            this.configService = configService;
            this.stockCountRepository = stockCountRepository;
        }

        /// <summary>
        /// POSTs to service with no body and reads the new resource's address from the location
        /// header. It then GETs that address for as long as the reply is 404 and returns the first
        /// metadata entry.
        /// </summary>
        public async Task<IDictionary<string, object>> CreateFile(string service, string apiVersion, IDictionary<string, object> urlParams = null)
        {
            Response response = await apiCallManager.Post(service, apiVersion, null, urlParams);
            if (!response.Success)
            {
                throw new BxException(response.Error ?? response.StatusCode.ToString());
            }

            // GetValues throws if the response has no location header.
            string newLoaction = response.Headers.GetValues("location").FirstOrDefault();

            Response responseGetMetadata;

            // The file might not be ready to be recieved on the first try, as it takes some time to generate.
            // Wait 5 seconds in between tries
            while (true)
            {
                responseGetMetadata = await apiCallManager.Get(newLoaction, "1.0");
                if (responseGetMetadata.StatusCode != HttpStatusCode.NotFound)
                {
                    break;
                }

                await Task.Delay(5000);
            }

			// Any non-404 failure, or an error text on a success, ends with a BxException.
			if (!responseGetMetadata.Success || !string.IsNullOrWhiteSpace(responseGetMetadata.Error))
            {
                throw new BxException(responseGetMetadata.Error ?? $"Error from server, {responseGetMetadata.StatusCode}");
            }

            List<IDictionary<string, object>> metadataList = responseGetMetadata.Data.ToDictionaryList();
            // First throws if the metadata list is empty.
            return metadataList.First();
        }

        public async Task GetFile(string service, string apiVersion, string serverFilename, string zipFilename)
        {
            // The file is fetched at service/serverFilename, for example data/sqlite followed by
            // the name from the metadata.
            string url = service + "/" + serverFilename;
            HttpResponseMessage response = await apiCallManager.GetResponse(url, apiVersion, null, HttpMethod.Get);
            if (!response.IsSuccessStatusCode)
            {
                throw new BxException(response.StatusCode.ToString());
            }

            using (Stream responseStream = await response.Content.ReadAsStreamAsync())
            {
                // An old zip and any bxtmp files that GetFiles lists are deleted before the stream
                // is written.
                if (fileService.FileExists(zipFilename))
                {
                    fileService.DeleteFile(zipFilename);
                }

                var bxtmpFiles = fileService.GetFiles("", "^bxtmp");
                if (bxtmpFiles != null && bxtmpFiles.Count > 0)
                {
                    foreach (string bxtmpFile in bxtmpFiles)
                    {
                        fileService.DeleteFile(bxtmpFile);
                    }
                }

                await fileService.WriteStream(zipFilename, responseStream);
            }

            // Unzipping runs after the using block, so the response stream is already disposed.
            fileService.UnzipFile(zipFilename);
        }

        public async Task<IDictionary<string, object>> GetDatabase()
        {
            string zipFilename = "";

            try
            {
                // The timer starts here, so minutes and seconds cover file creation, download,
                // unzip and the extra data.
                timeService.SetStartTime();

                // Create zip file
                IDictionary<string, object> metainfo = await CreateFile("data/sqlite", "1.0");
                string serverFilename = metainfo.Get("filename");
                if (string.IsNullOrWhiteSpace(serverFilename))
                {
                    throw new BxException("Server filename is empty");
                }

                string dbFilename = "bxdb.db3";
                zipFilename = "bx.zip";

                // Close bxRepository connection, as some files may be in trasaction mode until connection is closed
                bxRepository.CloseConnection();

                // Delete old file to avoid filesystem error
                if (fileService.FileExists(dbFilename))
                {
                    fileService.DeleteFile(dbFilename);
                }

                // Read stream to zip file and unzip
                await GetFile("data/sqlite", "1.0", serverFilename, zipFilename);

                // Move file to get correct filename
                fileService.MoveFile(serverFilename + ".db3", dbFilename);

                // The move above expects the unzip to produce serverFilename plus ".db3"; Create
                // runs only once the new file is in place as bxdb.db3.
                bxRepository.Create();

                // A count above 0 is passed as deliveryMethodsDownloaded, so GetExtraData skips
                // its own delivery-method download.
                int deliverymethods = metainfo.Get<int>("deliverymethods");
                IDictionary<string, object> data = await GetExtraData(deliverymethods > 0);

                TimeSpan timeUsed = timeService.GetTimeDifference();
                // minutes is the whole total and seconds only the remainder: 2 min 35 s gives 2
                // and 35, and 75 min gives 75 and 0.
                int minutes = (int)timeUsed.TotalMinutes;
                int seconds = timeUsed.Seconds;

                // Set other metadata fields that should be returned with result
                foreach (var kvp in metainfo.Where(kvp => { int.TryParse(kvp.Value?.ToString(), out int result); return result > 0; } ).ToList())
                {
                    // Only metadata values that parse as an int above 0 are copied, overwriting
                    // extra counts with the same key. A server deliverymethods of 12 replaces the
                    // 0 from GetExtraData, and text such as the filename is left out.
                    data[kvp.Key] = kvp.Value;
                }

                data["minutes"] = minutes;
                data["seconds"] = seconds;

                SaveDataDate();

                return data;
            }
            catch (Exception e)
            {
                // Any failure, a BxException included, is rethrown as DownloadFailedException
                // carrying only the message.
                throw new DownloadFailedException(e.Message);
            }
            finally
            {
                // zipFilename stays blank if the failure came before it was set, and DeleteZipFile
                // skips blank names.
                DeleteZipFile(zipFilename);
            }
        }

        public async Task<IDictionary<string, object>> GetExtraData(bool deliveryMethodsDownloaded = false)
        {
            int printers = 0;
            int labels = 0;
            // Setting values come back lowered and blank when missing, so print setup downloads
            // unless the setting is false.
            if (configService.GetSetting("system", "DownloadPrintSetup") != "false")
            {
                printers = await GetPrinters();
                labels = await GetLabels();
            }

            int deliverymethods = 0;
            // Delivery methods load only when DeliveryMethod is true, the database download did
            // not report them, and DownloadDeliveryMethods is not false.
            if (configService.GetSetting("pickinglist", "DeliveryMethod") == "true" && !deliveryMethodsDownloaded && configService.GetSetting("pickinglist", "DownloadDeliveryMethods") != "false")
            {
                deliverymethods = await GetDeliveryMethods();
            }

            int orderlines = 0;
            if (configService.GetSetting("salesorder", "WarnOrderHistory") == "true")
            {
                orderlines = await GetOrderHistory();
            }

            int productdiscounts = 0;
            if (configService.GetSetting("salesorder", "ProductDiscounts") == "true")
            {
                productdiscounts = await GetProductDiscounts();
            }

            // Each skipped download is reported as 0.
            return new Dictionary<string, object>() { { "printers", printers }, { "labels", labels }, { "deliverymethods", deliverymethods }, { "orderlines", orderlines }, { "productdiscounts", productdiscounts } };
        }

        public async Task<int> GetDeliveryMethods()
        {
            int deliverymethods = 0;

            try
            {
                // Version 1.0 is tried first; if it throws, 2.0 is tried, and if that also throws
                // the count is 0.
                deliverymethods = await apiCallManager.GetData("deliverymethods", "1.0", "DeliveryMethod");
            }
            catch
            {
                try
                {
                    deliverymethods = await apiCallManager.GetData("deliverymethods", "2.0", "DeliveryMethod");
                }
                catch
                { }
            }

            return deliverymethods;
        }

        public async Task<int> GetProductDiscounts()
        {
            int productDiscounts = 0;

            try
            {
                // A failure here, as in the other GetData wrappers, gives 0 instead of an
                // exception.
                productDiscounts = await apiCallManager.GetData("productdiscounts", "1.0", "ProductDiscount");
            }
            catch
            { }

            return productDiscounts;
        }

        public async Task<int> GetOrderHistory()
        {
            int lines = 0;

            try
            {
                lines = await apiCallManager.GetData("orderlines", "1.0", "Orderline");
            }
            catch
            { }

            return lines;
        }

        public async Task<int> GetPrinters()
        {
            int printers = 0;

            try
            {
                printers = await apiCallManager.GetData("printers", "1.0", "Printer");
            }
            catch
            { }

            return printers;
        }

        public async Task<int> GetLabels()
        {
            int labels = 0;

            try
            {
                labels = await apiCallManager.GetData("labels", "1.0", "Label");
            }
            catch
            { }

            return labels;
        }

        public async Task<IDictionary<string, object>> GetPrintSetup()
        {
            try
            {
                timeService.SetStartTime();

                // Unlike GetPrinters and GetLabels, failures are not swallowed: any exception
                // becomes a DownloadFailedException.
                int printers = await apiCallManager.GetData("printers", "1.0", "Printer");
                int labels = await apiCallManager.GetData("labels", "1.0", "Label");

                TimeSpan timeUsed = timeService.GetTimeDifference();
                int minutes = (int)timeUsed.TotalMinutes;
                int seconds = timeUsed.Seconds;

                return new Dictionary<string, object>() { { "printers", printers }, { "labels", labels }, { "minutes", minutes }, { "seconds", seconds } };
            }
            catch (Exception e)
            {
                throw new DownloadFailedException(e.Message);
            }
        }

        public async Task<IDictionary<string, object>> GetStockCountDatabase(IDictionary<string, object> urlParams = null)
        {
            string zipFilename = "";

            try
            {
                timeService.SetStartTime();

                // Create zip file
                IDictionary<string, object> metainfo = await CreateFile("stockcounts/sqlite", "1.0", urlParams);
                // urlParams are passed only to CreateFile; the download below uses the data/sqlite
                // path, as GetDatabase does.
                string serverFilename = metainfo.Get("filename");
                if (string.IsNullOrWhiteSpace(serverFilename))
                {
                    throw new BxException("Server filename is empty");
                }

                string dbFilename = "stockcountdb.db3";
                zipFilename = "bx.zip";

                // Close stockCountRepository connection, as some files may be in trasaction mode until connection is closed
                stockCountRepository.CloseConnection();

                // Delete old file to avoid filesystem error
                if (fileService.FileExists(dbFilename))
                {
                    fileService.DeleteFile(dbFilename);
                }

                // Read stream to zip file and unzip
                await GetFile("data/sqlite", "1.0", serverFilename, zipFilename);

                // Move file to get correct filename
                fileService.MoveFile(serverFilename + ".db3", dbFilename);

                TimeSpan timeUsed = timeService.GetTimeDifference();
                int minutes = (int)timeUsed.TotalMinutes;
                int seconds = timeUsed.Seconds;

                // Set other metadata fields that should be returned with result
                IDictionary<string, object> newMetadata = new Dictionary<string, object>()
                {
                    { "stockcountproducts", metainfo.Get("stockcountproducts") },
                    { "stockcountunits", metainfo.Get("stockcountunits") },
                    { "stockcountbatches", metainfo.Get("stockcountbatches") },
                    { "minutes", minutes },
                    { "seconds", seconds }
                };

                // Create tables etc.
                stockCountRepository.Create();

                // Unlike GetDatabase, the three stockcount values are copied as Get returns them,
                // with no numeric filter.
                return newMetadata;
            }
            catch (Exception e)
            {
                throw new DownloadFailedException(e.Message);
            }
            finally
            {
                DeleteZipFile(zipFilename);
            }
        }

        public async Task<int> GetPackageTypes()
        {
            int packageTypes = 0;

            try
            {
                packageTypes = await apiCallManager.GetData("packagetypes", "1.0", "PackageType");
            }
            catch
            {
            }

            return packageTypes;
        }

        public async Task<int> GetDeliveryServices()
        {
            int deliveryServices = 0;

            try
            {
                deliveryServices = await apiCallManager.GetData("deliveryservices", "1.0", "DeliveryService");
            }
            catch
            {
            }

            return deliveryServices;
        }

        public async Task<int> DownloadBlacklistedBarcodes(string routine)
        {
            int blacklistedBarcodes = 0;
            
            try
            {
                const string tableName = "BlacklistedBarcode";
                // If this fetch throws, the outer catch swallows it and 0 is returned.
                List<IDictionary<string, object>> items = await apiCallManager.GetItems("blacklistedBarcodes", "1.0", 0, "routine", routine, true, false);
                try
                {
                    bxRepository.BeginTransaction();
                    // The first item serves as the column template if the table must be created;
                    // otherwise the routine's old rows are deleted, all inside the transaction.
                    InitializeBlacklistedBarcodeTable(routine, items.FirstOrDefault(), true);

                    foreach (IDictionary<string, object> item in items)
                    {
                        bxRepository.Insert(item, tableName);
                    }

                    bxRepository.EndTransaction();
                    blacklistedBarcodes = items.Count;
                }
                catch
                {
                    // A failure while replacing rows rolls the transaction back, so the routine's
                    // earlier rows are kept and 0 is returned.
                    bxRepository.RollbackTransaction();
                }
            }
            catch
            {
            }

            return blacklistedBarcodes;
        }

        public void InitializeBlacklistedBarcodeTable(string routine, bool deleteExisting = true)
        {
            InitializeBlacklistedBarcodeTable(routine, null, deleteExisting);
        }

        private void InitializeBlacklistedBarcodeTable(string routine, IDictionary<string, object> item, bool deleteExisting)
        {
            const string tableName = "BlacklistedBarcode";
            // A new table is built from item, or from an empty dictionary when there is none, and
            // needs no delete; in an existing table only rows whose routine column equals routine
            // are removed.
            if (!bxRepository.TableExists(tableName))
            {
                bxRepository.CreateTable(item ?? new Dictionary<string, object>(0), tableName, "");
                return;
            }

            if (deleteExisting)
            {
                bxRepository.Delete(tableName, "routine", routine);
            }
        }

        public void SaveDataDate()
        {
            try
            {
                // GlobalContext gets the new time before the file write, so it keeps that time
                // even if writing BxDataDate.json fails.
                DateTime dataDate = timeService.GetCurrentTime();
                GlobalContext.Instance.DataDate = dataDate;

                string jsonText = JsonConvert.SerializeObject(dataDate);
                fileService.WriteFile("BxDataDate.json", jsonText);
            }
            catch
            {
            }
        }

        public void DeleteZipFile(string zipFilename)
        {
            try
            {
                // Blank names and absent files are skipped, and errors are ignored so this cleanup
                // in a finally block does not throw.
                if (!string.IsNullOrWhiteSpace(zipFilename) && fileService.FileExists(zipFilename))
                {
                    fileService.DeleteFile(zipFilename);
                }
            }
            catch
            {
            }
        }
    }
}
