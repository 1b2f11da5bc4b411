using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelleRix.Exceptions;

namespace PelleRix
{
    /// <summary>
    /// Logs in at {company}/1.0/login straight through ApiCallService (ApiCallManager would ask
    /// BxSessionIdFactory, which asks this service). A login fills the session and writes
    /// BxCredentials.json and BxLoginModel.json; pairing only registers the device and returns the
    /// answer rows, the first holding the device's password.
    /// </summary>
    public class LoginService : ILoginService
    {
        private readonly IApiCallService apiCallService;
        private readonly IUrlServiceFactory urlServiceFactory;
        private readonly IFileService fileService;

        public LoginService(IApiCallService apiCallService, IUrlServiceFactory urlServiceFactory, IFileService fileService)
        {
            this.apiCallService = apiCallService;
            this.urlServiceFactory = urlServiceFactory;
            this.fileService = fileService;
        }

        public async Task<List<IDictionary<string, object>>> Login(UserLoginCredentials credentials, bool pairing = false)
        {
            var urlParams = pairing ? new Dictionary<string, dynamic> { { "pairing", "true" } } : null;
            var url = urlServiceFactory.CreateWriteService("login", "1.0", credentials.CompanyCode, urlParams);
            var content = new StringContent(JsonConvert.SerializeObject(credentials), Encoding.UTF8, "application/json");

            var response = await apiCallService.SendAsync(HttpMethod.Post, url, null, content);
            if (!response.Success)
            {
                throw new BxException(string.IsNullOrWhiteSpace(response.Error) ? response.StatusCode.ToString() : response.Error);
            }

            var rows = response.Data.ToDictionaryList();
            if (pairing)
            {
                return rows;
            }

            var loginModel = JObject.FromObject(rows.FirstOrDefault() ?? throw new BxException("Login failed")).ToObject<LoginModel>();
            if (!credentials.FirstLogin)
            {
                // A login that renews the session keeps the employee chosen on this device.
                var current = CurrentSession.Instance.LoginSettings;
                loginModel.Employee = current.Employee ?? loginModel.Employee;
                loginModel.Employeename = current.Employeename ?? loginModel.Employeename;
                loginModel.EmployeeProperties = current.EmployeeProperties ?? loginModel.EmployeeProperties;
            }
            SetCurrentSession(loginModel);

            // Later logins are renewals, made from this file by BxSessionIdFactory.
            credentials.FirstLogin = false;
            fileService.WriteFile("BxCredentials.json", JsonConvert.SerializeObject(credentials));
            fileService.WriteFile("BxLoginModel.json", JsonConvert.SerializeObject(loginModel));
            return rows;
        }

        public void SetCurrentSession(LoginModel loginModel)
        {
            CurrentSession.Instance.LoginSettings = loginModel;
        }
    }
}
