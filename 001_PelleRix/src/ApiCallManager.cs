using PelleRix.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PelleRix
{
    public class ApiCallManager : IApiCallManager
    {
        private readonly IApiCallService apiCallService;
        private readonly IUrlServiceFactory urlServiceFactory;
        private readonly IBxRepository bxRepository;
        private readonly IBxSessionIdFactory bxSessionIdFactory;
        private readonly IFileService fileService;
        private readonly IStockCountRepository stockCountRepository;
        private readonly ITranslationService translationService;
        private readonly ITimeService timeService;

        public ApiCallManager(
            IUrlServiceFactory urlServiceFactory,
            IApiCallService apiCallService,
            IBxRepository bxRepository,
            IBxSessionIdFactory bxSessionIdFactory,
            IFileService fileService,
            IStockCountRepository stockCountRepository,
            ITranslationService translationService,
            ITimeService timeService)
        {
            this.urlServiceFactory = urlServiceFactory;
            this.apiCallService = apiCallService;
            this.bxRepository = bxRepository;
            this.bxSessionIdFactory = bxSessionIdFactory;
            this.fileService = fileService;
            this.stockCountRepository = stockCountRepository;
            this.translationService = translationService;
            this.timeService = timeService;
        }

        /// <summary>
        /// Gets the data from the specified source and adds it to the selected database.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="tablename"></param>
        /// <param name="database"></param>
        /// <param name="unique"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public async Task<int> GetData(string service, string apiVersion, string tablename, string database = "", string unique = "", int limit = int.MaxValue)
        {
            #region check have SID
            // With no session id a session is created first without checking the password, so the
            // query always carries a session cookie.
            if (string.IsNullOrWhiteSpace(CurrentSession.Instance.LoginSettings.BxSID))
            {
                await this.bxSessionIdFactory.Create(forceLogin: false);
            }
            #endregion

            var companyid = CurrentSession.Instance.LoginSettings.CompanyCode;

            var url = this.urlServiceFactory.CreateQueryService(service, apiVersion, companyid, limit);
            var bxsid = CurrentSession.Instance.LoginSettings.BxSID;
            
            var response = await this.apiCallService.SendAsync(HttpMethod.Get, url, bxsid, null);
            // A 440 or 401 clears the session id, creates a new session and sends the query once
            // more. A second rejection is thrown as an error.
            if (response.StatusCode == (HttpStatusCode)440 || //Session Expired
                response.StatusCode == HttpStatusCode.Unauthorized)//Unauthorized
            {
                CurrentSession.Instance.LoginSettings.BxSID = "";
                await this.bxSessionIdFactory.Create(forceLogin: false);
                response = await this.apiCallService.SendAsync(HttpMethod.Get, url, CurrentSession.Instance.LoginSettings.BxSID, null);
            }
            if (!response.Success)
            {
                throw new BxException(response.Error ?? response.StatusCode.ToString());
            }
            var items = response.Data.ToDictionaryList();

            //Save in db
            if (items.Count == 0)
                return 0;

            // Only this exact file name goes to the stock count repository; every other database
            // name, including a differently cased one, is written to the main repository.
            if (database == "stockcountdb.db3")
                this.FillRepository(this.stockCountRepository, items, tablename, unique);
            else
                this.FillRepository(this.bxRepository, items, tablename, unique);

            return items.Count;
        }

        /// <summary>
        /// Drop all existing data in the selected table and fills it with new data.
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="items"></param>
        /// <param name="tablename"></param>
        /// <param name="unique"></param>
        public void FillRepository(IRepository repository, List<IDictionary<string, object>> items, string tablename, string unique)
        {
            // create the table and insert the values
            var firstitem = items.First();

            // Drop, create and all inserts share one transaction. If an insert throws,
            // EndTransaction is never reached, so the caller has to deal with the open
            // transaction.
            repository.BeginTransaction();

            repository.DropTable(tablename);
            repository.CreateTable(firstitem, tablename, unique);

            foreach (var item in items)
                repository.Insert(item, tablename);

            repository.EndTransaction();
        }

        #region GetService
        /// <summary>
        /// Get all data that comply to the give filters before returning from the service specified.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="limit"></param>
        /// <param name="filterKey"></param>
        /// <param name="filterValue"></param>
        /// <returns></returns>
        public Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, int limit = 100, string filterKey = "", string filterValue = "", bool exactMatch = false, bool throwOnError = true)
        {
            return this.GetItems(service, apiVersion, null, limit, filterKey, filterValue, exactMatch, throwOnError);
        }

        /// <summary>
        /// Get all data that comply to the give filters before returning from the service specified.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="urlParams"></param>
        /// <param name="limit"></param>
        /// <param name="filterKey"></param>
        /// <param name="filterValue"></param>
        /// <param name="exactMatch"></param>
        /// <param name="throwOnError"></param>
        /// <returns></returns>
        public Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, IDictionary<string, object> urlParams, int limit = 100, string filterKey = "", string filterValue = "", bool exactMatch = false, bool throwOnError = true)
        {
            // A filter is built only when a key is given; with a blank key any filter value is
            // ignored and no filter is sent.
            var urlFilters = !string.IsNullOrWhiteSpace(filterKey) ?
                new List<UrlFilter>() { new UrlFilter(filterKey, exactMatch, filterValue) } : null;

            return this.GetItems(service, apiVersion, urlFilters, urlParams, limit, throwOnError);
        }

        /// <summary>
        /// Get all data that comply to the give filters before returning from the service specified.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="filters"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, List<UrlFilter> filters, int limit = 100, bool throwOnError = true)
        {
            return this.GetItems(service, apiVersion, filters, null, limit, throwOnError);
        }

        /// <summary>
        /// Get all data that comply to the give filters before returning from the service specified.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="filters"></param>
        /// <param name="urlParams"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public async Task<List<IDictionary<string, object>>> GetItems(string service, string apiVersion, List<UrlFilter> filters, IDictionary<string, object> urlParams, int limit = 100, bool throwOnError = true)
        {
            var items = new List<IDictionary<string, object>>();
            // When throwOnError is false, any failure, including a failed session renewal or a
            // missing connection, is swallowed and an empty list is returned.
            try
            {
                if (string.IsNullOrWhiteSpace(CurrentSession.Instance.LoginSettings.BxSID))
                {
                    await this.bxSessionIdFactory.Create(forceLogin: false);
                }


                var companyid = CurrentSession.Instance.LoginSettings.CompanyCode;

                var url = this.urlServiceFactory.CreateQueryService(service, apiVersion, companyid, limit, filters, urlParams);
                var bxsid = CurrentSession.Instance.LoginSettings.BxSID;
                

                var response = await this.apiCallService.SendAsync(HttpMethod.Get, url, bxsid, null);
                // A 440 or 401 clears the session id, creates a new session and sends the same
                // query once more. Like GetData, a second rejection is an error.
                if (response.StatusCode == (HttpStatusCode)440 || //Session Expired
                    response.StatusCode == HttpStatusCode.Unauthorized)//Unauthorized
                {
                    CurrentSession.Instance.LoginSettings.BxSID = "";
                    await this.bxSessionIdFactory.Create(forceLogin: false);
                    response = await this.apiCallService.SendAsync(HttpMethod.Get, url, CurrentSession.Instance.LoginSettings.BxSID, null);
                }
                if (!response.Success)
                {
                    throw new BxException(response.Error ?? response.StatusCode.ToString());
                }
                items = response.Data.ToDictionaryList();

            }
            catch (Exception)
            {
                if (throwOnError)
                    throw;
            }

            return items;
        }
        #endregion

        #region MakeRequests
        /// <summary>
        /// Make a Put request with the data and url parameters passed in to the service.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="data"></param>
        /// <param name="urlParams"></param>
        /// <returns></returns>
        public async Task<Response> Put(string service, string apiVersion, object data, IDictionary<string, object> urlParams = null)
        {
            return await this.Send(service, apiVersion, data, urlParams, HttpMethod.Put);
        }

        /// <summary>
        /// Make a Post request with the data and url parameters passed in to the service.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="data"></param>
        /// <param name="urlParams"></param>
        /// <returns></returns>
        public async Task<Response> Post(string service, string apiVersion, object data, IDictionary<string, object> urlParams = null)
        {
            return await this.Send(service, apiVersion, data, urlParams, HttpMethod.Post);
        }

        /// <summary>
        /// Make a Delete request with the data and url parameters passed in to the service.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="data"></param>
        /// <param name="urlParams"></param>
        /// <returns></returns>
        public async Task<Response> Delete(string service, string apiVersion, object data, IDictionary<string, object> urlParams = null)
        {
            return await this.Send(service, apiVersion, data, urlParams, HttpMethod.Delete);
        }

        /// <summary>
        /// Make a Get request with the data and url parameters passed in to the service.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="apiVersion"></param>
        /// <param name="data"></param>
        /// <param name="urlParams"></param>
        /// <returns></returns>
        public async Task<Response> Get(string service, string apiVersion, object data = null, IDictionary<string, object> urlParams = null)
        {
            return await this.Send(service, apiVersion, data, urlParams, HttpMethod.Get);
        }

        public async Task<Response> Send(string service, string apiVersion, object data, IDictionary<string, object> urlParams, HttpMethod verb)
        {
            if (string.IsNullOrWhiteSpace(CurrentSession.Instance.LoginSettings.BxSID))
            {
                await this.bxSessionIdFactory.Create(forceLogin: false);
            }

            // With null data the request goes out with no body and no content type.
            StringContent jsonContent = null;
            if (data != null)
            {
                var json = JsonConvert.SerializeObject(data);
                jsonContent = new StringContent(json, Encoding.UTF8, "application/json");
            }

            var companyid = CurrentSession.Instance.LoginSettings.CompanyCode;

            var urlService = this.urlServiceFactory.CreateWriteService(service, apiVersion, companyid, urlParams);
            var bxsid = CurrentSession.Instance.LoginSettings.BxSID;
                        
            var response = await this.apiCallService.SendAsync(verb, urlService, bxsid, jsonContent);
            // A 440 or 401 clears the session id, creates a new session and sends the request once
            // more with the same data.
            // Any other failure is returned to the caller rather than thrown, so callers must
            // check Success.
            if (response.StatusCode == (HttpStatusCode)440 || //Session Expired
                response.StatusCode == HttpStatusCode.Unauthorized)//Unauthorized
            {
                CurrentSession.Instance.LoginSettings.BxSID = "";
                await this.bxSessionIdFactory.Create(forceLogin: false);
                if (data != null)
                    jsonContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                response = await this.apiCallService.SendAsync(verb, urlService, CurrentSession.Instance.LoginSettings.BxSID, jsonContent);
            }

            return response;
        }

        /// <summary>
        /// Returns the raw HTTP response without the expired-session retry. A 440 or 401 reaches
        /// the caller as it is.
        /// </summary>
        public async Task<HttpResponseMessage> GetResponse(string service, string apiVersion, IDictionary<string, object> urlParams, HttpMethod verb)
        {
            if (string.IsNullOrWhiteSpace(CurrentSession.Instance.LoginSettings.BxSID))
            {
                await this.bxSessionIdFactory.Create(forceLogin: false);
            }

            var companyid = CurrentSession.Instance.LoginSettings.CompanyCode;

            var urlService = this.urlServiceFactory.CreateWriteService(service, apiVersion, companyid, urlParams);
            var bxsid = CurrentSession.Instance.LoginSettings.BxSID;
            
            return await this.apiCallService.GetResponse(verb, urlService, bxsid);
        }

        #endregion

        #region Profile settings
        /// <summary>
        /// Gets the profile configuration for the logged in user.
        /// </summary>
        /// <returns></returns>
        public async Task GetConfig()
        {
            try
            {
                var properties = new Dictionary<string, IDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

                // A limit of 0 is passed on to the URL factory. How it treats 0 is decided there.
                var items = await this.GetItems("config", "1.0", 0, throwOnError: true);
                foreach (var item in items)
                {
                    var configs = new Dictionary<string, string>();

                    // Each config item's first key is the type name, and its value is expected to
                    // be a list of name/value objects. A different shape throws here, and the
                    // exception is rewrapped as a download failure.
                    var type = item.First().Key;
                    var properList = ((List<object>)item.First().Value).ToDictionaryList();
                    foreach (var prop in properList)
                    {
                        var propname = prop.Get("name")?.Trim('"');
                        // If a property name repeats, the first value wins. A null name throws in
                        // ContainsKey, which ends the whole config download.
                        if (!configs.ContainsKey(propname))
                        {
                            var propvalue = prop.Get("value")?.Trim('"');
                            configs.Add(propname, propvalue);
                        }
                    }
                    // Types are compared without regard to case, so two items whose types differ
                    // only in case make Add throw.
                    properties.Add(type, configs);
                }

                // The in-memory config is set before the file is written, so a failed write still
                // leaves the new values in use for this run.
                GlobalContext.Instance.Config = properties;

                //write the configs in a file
                var json = JsonConvert.SerializeObject(properties);
                this.fileService.WriteFile("BxConfig.json", json);

                this.SaveConfigDate();
                this.SaveScannerConfig(properties);
                CurrentSession.Instance.SetPrintLabelShortcut(properties);
            }
            catch (Exception ex)
            {
                throw new DownloadFailedException(ex.Message);
            }
        }

        public void SaveConfigDate()
        {
            // Failures here are swallowed, so a config date that cannot be written never fails the
            // config download.
            try
            {
                DateTime datetimeNow = this.timeService.GetCurrentTime();
                GlobalContext.Instance.ConfigDate = datetimeNow;
                //write file
                string json = JsonConvert.SerializeObject(datetimeNow);
                this.fileService.WriteFile("BxConfigDate.json", json);
            }
            catch
            {

            }
        }

        public void SaveScannerConfig(Dictionary<string, IDictionary<string, string>> properties)
        {
            try
            {
                if (properties.ContainsKey("scannerconfig"))
                {
                    var scannerConfig = properties["scannerconfig"];
                    // Values are cast to object so the scanner receives a plain dictionary. An
                    // empty or null section does not call SetConfig.
                    var config = scannerConfig?.ToDictionary(k => k.Key, k => (object)k.Value);
                    if (config != null && config.Any())
                        ScannerService.Instance.SetConfig?.Invoke(config);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Gets the custom gs1 barcodes defined in the application.
        /// </summary>
        /// <returns></returns>
        public async Task GetCustomBarcodes()
        {
            // Unlike the other downloads, errors here are not wrapped in DownloadFailedException
            // and reach the caller unchanged.
            var items = await this.GetItems("custombarcodes", "1.0", 0, throwOnError: true);
            GlobalContext.Instance.CustomBarcodes = items;

            //Download Json file
            var json = JsonConvert.SerializeObject(items);
            this.fileService.WriteFile("BxCustomBarcodes.json", json);
        }

        /// <summary>
        /// Gets the translations based on the user's language.
        /// </summary>
        /// <returns></returns>
        public async Task GetTranslations()
        {
            try
            {
                var translations = new Dictionary<string, IDictionary<string, IDictionary<string, string>>>();

                var items = await this.GetItems("translations", "1.0", 0, throwOnError: true);

                foreach (var item in items)
                {
                    var routineGroup = item.Get("routine");
                    var prognameGroup = item.Get("screen");
                    if (!translations.ContainsKey(routineGroup))
                        translations.Add(routineGroup, new Dictionary<string, IDictionary<string, string>>());

                    if (!translations[routineGroup].ContainsKey(prognameGroup))
                        translations[routineGroup].Add(prognameGroup, new Dictionary<string, string>());

                    var id = item.Get("textid");
                    var text = item.Get("text");
                    // Add throws on a repeated text id within the same routine and screen, and
                    // that fails the whole translation download.
                    translations[routineGroup][prognameGroup].Add(id, text);
                }

                GlobalContext.Instance.Translations = translations;

                //Download Json file
                var json = JsonConvert.SerializeObject(translations);
                this.fileService.WriteFile("BxTranslations.json", json);
            }
            catch (Exception ex)
            {
                throw new DownloadFailedException(ex.Message);
            }
        }

        public async Task GetClientUIComponents()
        {
            try
            {
                var items = await this.GetItems("clientui", "1.0", 0, throwOnError: true);

                GlobalContext.Instance.ClientUIComponents = items;

                //Download Json file
                var json = JsonConvert.SerializeObject(items);
                this.fileService.WriteFile("BxClientUI.json", json);
            }
            catch (Exception ex)
            {
                throw new DownloadFailedException(ex.Message);
            }
        }

        /// <summary>
        /// Gets the config, translations and custom gs1 barcodes defined in the application.
        /// </summary>
        /// <returns></returns>
        public async Task GetProfileSettings(bool login = true)
        {
            // Only a login run creates a session with the password check. Otherwise each download
            // reuses the current session or creates one without that check.
            if (login)
                await this.bxSessionIdFactory.Create(forceLogin: true);

            // All four downloads run at the same time and each may renew the shared session id on
            // its own. WhenAll waits for all of them and then throws the first failure.
            await Task.WhenAll(new List<Task>
            {
                this.GetConfig(),
                this.GetTranslations(),
                this.GetCustomBarcodes(),
                this.GetClientUIComponents()
            });
        }
        #endregion

        /// <summary>
        /// The labels are translated, while the user, profile and company values are put in as they
        /// are. Example: "Settings received for user: 7-Ann, Profile: 2-Sales, Company 1-Main".
        /// </summary>
        public string GetConfigMessage(LoginModel loginSettings)
        {
            var message = this.translationService.Translate("general", "settings", "Settings received for user");
            message += $": {loginSettings.UserId}-{loginSettings.FullName}, ";
            message += this.translationService.Translate("general", "settings", "Profile");
            message += $": {loginSettings.ProfileId}-{loginSettings.Profilename}, ";
            message += this.translationService.Translate("general", "settings", "Company");
            message += $" {loginSettings.CompanyId}-{loginSettings.CompanyName}";
            return message;
        }
    }
}
