using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelleRix;
using PelleRix.Exceptions;
using Plugin.Connectivity;
using Xunit;

namespace PelleRix.Tests
{
    public class UrlAndConfigTests
    {
        [Fact]
        public void QueryUrlCarriesLimitFilterJsonAndEscapedParams()
        {
            var filters = new List<UrlFilter> { new UrlFilter("productno", true, "A&1"), new UrlFilter("query", "bolt") };
            var url = new UrlServiceFactory().CreateQueryService("products", "1.0", "C1", 100, filters, new Dictionary<string, dynamic> { { "customerno", "4 2" } });

            Assert.StartsWith("C1/1.0/products/?limit=100&filter=", url);
            Assert.EndsWith("&customerno=4%202", url);
            var filter = Uri.UnescapeDataString(url.Split(new[] { "filter=" }, StringSplitOptions.None)[1].Split('&')[0]);
            var array = JArray.Parse(filter);
            Assert.Equal("productno", (string)array[0]["property"]);
            Assert.Equal("A&1", (string)array[0]["value"]);
            Assert.Equal("=", (string)array[0]["operator"]);
            Assert.Equal(JTokenType.Null, array[1]["operator"].Type);

            Assert.Equal("C1/2.0/query/batches/?filter=" + Uri.EscapeDataString("[{\"property\":\"batchno\",\"value\":\"B1\",\"operator\":\"=\"}]"),
                new UrlServiceFactory().CreateQueryService("batches", "2.0", "C1", 0, new List<UrlFilter> { new UrlFilter("batchno", true, "B1") }));
        }

        [Fact]
        public void ConfigSettingsIgnoreCaseAndAreLowercasedUnlessAsked()
        {
            GlobalContext.Instance.Config = JsonConvert.DeserializeObject<IDictionary<string, IDictionary<string, string>>>(
                "{\"Pickinglist\":{\"DeliveryMethod\":\"True\",\"Printer\":\"Dock A\"}}");
            var config = new ConfigService();

            Assert.Equal("true", config.GetSetting("PICKINGLIST", "deliverymethod"));
            Assert.Equal("Dock A", config.GetSetting("pickinglist", "PRINTER", true));
            Assert.Equal("", config.GetSetting("pickinglist", "missing"));
            Assert.Equal("", config.GetSetting("stockcount", "enabled"));
        }
    }

    public class GS1DecoderTests
    {
        [Fact]
        public void ReadsTheApplicationIdentifiersOfAGs1Barcode()
        {
            var decoder = new GS1Decoder();
            var data = decoder.Decode("]C10105701234567892" + "10LOT7\u001d" + "1725123" + "0" + "21SN-9\u001d" + "3712", "0");

            Assert.Equal("5701234567892", data.GTIN);
            Assert.Equal("LOT7", data.Batchno);
            Assert.Equal(new DateTime(2025, 12, 30), data.ExpiryDate);
            Assert.Equal("SN-9", data.Serialno);
            Assert.Equal(12, data.Quantity);
            Assert.Equal("01", decoder.GetNextAI());
            Assert.Equal("10", decoder.GetNextAI());
        }

        [Fact]
        public void PlainBarcodesAreNotGs1()
        {
            var decoder = new GS1Decoder();
            Assert.Null(decoder.Decode("5701234567892"));
            Assert.Null(decoder.Decode("1012345678901"));
            Assert.Null(decoder.Decode("01057012345678", "", 0));
            Assert.Null(decoder.Decode("0105701234567892", "", 20));
        }
    }

    [Collection("App")]
    public class LoginServiceTests
    {
        [Fact]
        public async Task LoginFillsTheSessionAndWritesTheFilesTheStartReads()
        {
            var handler = new Backend("{\"success\":true,\"data\":[{\"bxSID\":\"sid-1\",\"companyCode\":\"C1\",\"userId\":7,\"fullName\":\"Demo User\",\"warehouse\":\"W1\"}]}");
            var files = new MemoryFiles();
            var service = NewLoginService(handler, files);

            await service.Login(new UserLoginCredentials { CompanyCode = "C1", Username = "demo", Password = "pw", FirstLogin = true });

            Assert.Equal(HttpMethod.Post, handler.Request.Method);
            Assert.Equal("http://backend.test/C1/1.0/login", handler.Request.RequestUri.ToString());
            Assert.False(handler.Request.Headers.Contains("Cookie"));
            Assert.Equal("demo", JObject.Parse(handler.Body)["Username"]);
            Assert.Equal("sid-1", CurrentSession.Instance.LoginSettings.BxSID);
            Assert.Equal(7, CurrentSession.Instance.LoginSettings.UserId);
            Assert.Equal("pw", JsonConvert.DeserializeObject<UserLoginCredentials>(files.ReadFile("BxCredentials.json")).Password);
            Assert.Equal("Demo User", JsonConvert.DeserializeObject<LoginModel>(files.ReadFile("BxLoginModel.json")).FullName);
        }

        [Fact]
        public async Task AFailedLoginShowsTheBackendErrorAndWritesNothing()
        {
            var files = new MemoryFiles();
            var service = NewLoginService(new Backend("{\"success\":false,\"error\":\"Wrong password\"}"), files);

            var error = await Assert.ThrowsAsync<BxException>(() => service.Login(new UserLoginCredentials { CompanyCode = "C1", Username = "demo", Password = "x" }));

            Assert.Equal("Wrong password", error.Message);
            Assert.False(files.FileExists("BxCredentials.json"));
        }

        [Fact]
        public async Task PairingPostsWithThePairingParameterAndReturnsThePassword()
        {
            var handler = new Backend("{\"success\":true,\"data\":[{\"password\":\"devpass\"}]}");
            var files = new MemoryFiles();

            var rows = await NewLoginService(handler, files).Login(new UserLoginCredentials { CompanyCode = "C1", Serialno = "DEV-1" }, true);

            Assert.Equal("http://backend.test/C1/1.0/login/?pairing=true", handler.Request.RequestUri.ToString());
            Assert.Equal("devpass", rows[0].Get("password"));
            Assert.False(files.FileExists("BxLoginModel.json"));
        }

        private static LoginService NewLoginService(Backend backend, MemoryFiles files)
        {
            var apiCallService = new ApiCallService(CrossConnectivity.Current, new ErrorReportService(), new Clients(backend));
            return new LoginService(apiCallService, new UrlServiceFactory(), files);
        }

        private class Backend : HttpMessageHandler
        {
            private readonly string answer;
            public HttpRequestMessage Request;
            public string Body;

            public Backend(string answer) => this.answer = answer;

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Request = request;
                Body = request.Content == null ? null : await request.Content.ReadAsStringAsync();
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(answer, Encoding.UTF8, "application/json") };
            }
        }

        private class Clients : IHttpClientFactory
        {
            private readonly HttpMessageHandler handler;
            public Clients(HttpMessageHandler handler) => this.handler = handler;
            public HttpClient Create() => new HttpClient(handler) { BaseAddress = new Uri("http://backend.test/") };
        }

        internal class MemoryFiles : IFileService
        {
            private readonly Dictionary<string, string> files = new Dictionary<string, string>();
            public void WriteFile(string filename, string content) => files[filename] = content;
            public string ReadFile(string filename) => files[filename];
            public bool FileExists(string filename) => files.ContainsKey(filename);
            public void DeleteFile(string filename) => files.Remove(filename);
            public string GetFullPath(string filename) => throw new NotSupportedException();
            public Task WriteStream(string filename, Stream stream) => throw new NotSupportedException();
            public void UnzipFile(string filename) => throw new NotSupportedException();
            public List<string> GetFiles(string foldername, string regex = "") => throw new NotSupportedException();
            public bool DirectoryExists(string directory) => throw new NotSupportedException();
            public void CreateDirectory(string directory) => throw new NotSupportedException();
            public void MoveFile(string sourceFilename, string destFilename) => throw new NotSupportedException();
        }
    }
}
