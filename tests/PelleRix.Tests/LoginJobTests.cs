using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Launcher;
using PelleRix.ViewModels;
using Prism.Navigation;
using SQLite;
using Xunit;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class LoginJobTests
    {
        private readonly BxServerFixture server;

        public LoginJobTests(BxServerFixture server) => this.server = server;

        /// <summary>
        /// J1-J4 from MainActivity: a wrong password, the seeded user's login, the Data download, an
        /// employee with a PIN, a status command queued on the stand-in, a restart with the stored
        /// credentials and the logout.
        /// </summary>
        [Fact]
        public async Task LogInDownloadDataChooseAnEmployeeRunAStatusCommandRestartAndLogOut()
        {
            // A fresh folder, so no stored login can route the first start to MenuPage. The same
            // folder then carries the login through all three launches.
            var data = Directory.CreateTempSubdirectory("pellerix-").FullName;
            using (var launcher = new Launcher("EDA51", data, server.BaseUrl, "TEST-0001"))
            {
                launcher.Send("set CompanyCode C1");
                launcher.Send("set Username demo");
                launcher.Send("set Password wrong");
                Assert.StartsWith("page: LoginPage", launcher.Screen);
                Assert.Contains("dialog: Error: Wrong username or password", launcher.Screen);
                // A refused login writes no credentials file.
                Assert.False(File.Exists(Path.Combine(data, "BxCredentials.json")));
            }

            // The same folder keeps this login's stored files for the restart below.
            using (var launcher = server.StartLoggedIn(dataFolder: data))
            {
                // Fourteen enabled tiles that carry a routine, the custom PickCustom among them.
                Assert.Equal(14, Regex.Matches(launcher.Screen, @"enabled=True, .*routine=").Count);
                Assert.Contains("routine=PickCustom", launcher.Screen);

                launcher.Send("tap DataCommand");
                launcher.Send("answer YES");
                Assert.Contains("dialog: Download complete: 5 Products received", launcher.Screen);
                Assert.Contains("3 Employees received", launcher.Screen);
                launcher.Send("answer OK");
                using (var db = new SQLiteConnection(Path.Combine(data, "bxdb.db3")))
                    Assert.Equal(5, db.ExecuteScalar<int>("select count(*) from Product where productno like 'P100%'"));

                launcher.Send("tap SelectEmployeeCommand");
                launcher.Send("set SearchText Ann");
                Assert.Contains("DialogVisible = True", launcher.Screen);
                // A wrong PIN leaves the employee unchosen. The right one stores the employee's
                // number, E1, in BxLoginModel.json.
                launcher.Send("set DialogInput 0000");
                Assert.Contains("dialog: Error: Wrong pin", launcher.Screen);
                launcher.Send("answer OK");
                launcher.Send("set DialogInput 1111");
                Assert.StartsWith("page: MenuPage", launcher.Screen);
                Assert.Contains("Employee = Ann Hansen", launcher.Screen);
                Assert.Contains("\"Employee\":\"E1\"", File.ReadAllText(Path.Combine(data, "BxLoginModel.json")));

                using (var http = new HttpClient())
                    (await http.PostAsync(server.BaseUrl + "_admin/status", new StringContent("{\"name\":\"message\",\"data\":\"Count aisle A\"}", Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
                // The heartbeat's tick (general:StatusInterval, 30 s) calls SendStatus; it answers off the main thread.
                GlobalContext.Instance.SendStatus();
                // At most 50 × 200 ms, or 10 s. "page" re-reads the screen, because the answer
                // arrives off the main thread.
                for (int i = 0; i < 50 && !launcher.Screen.Contains("dialog: Message from server: Count aisle A"); i++)
                {
                    Thread.Sleep(200);
                    launcher.Send("page");
                }
                Assert.Contains("dialog: Message from server: Count aisle A", launcher.Screen);
                launcher.Send("answer OK");
            }

            // No login is sent: the stored files alone open MenuPage.
            using (var launcher = new Launcher("EDA51", data, server.BaseUrl, "TEST-0001"))
            {
                Assert.StartsWith("page: MenuPage", launcher.Screen);
                launcher.Send("tap SettingsCommand");
                Assert.Contains("CompanyCode = C1", launcher.Screen);
                launcher.Send("tap LogOutCommand");
                launcher.Send("answer YES");
                Assert.StartsWith("page: LoginPage", launcher.Screen);
                // Logging out deletes the stored credentials, so the next start shows LoginPage.
                Assert.False(File.Exists(Path.Combine(data, "BxCredentials.json")));
            }
        }

        /// <summary>
        /// An unlocked screen opens UserSettingsPage (fromLock) when employees:SelectEmployeeAfterScreenLock
        /// is on, or when the last activity is older than employees:Timeout minutes; there the current
        /// employee (from the downloaded data) is chosen and its PIN leads back to MenuPage.
        /// </summary>
        [Fact]
        public void AfterAScreenLockOrATimeoutTheEmployeeIsChosenAgain()
        {
            using var launcher = server.StartLoggedIn();
            launcher.Send("tap DataCommand");
            launcher.Send("answer YES");
            launcher.Send("answer OK");
            // The same dictionary the app reads, so the edits below take effect at the next unlock
            // without a restart.
            var employees = GlobalContext.Instance.Config["employees"];
            // With both settings off, unlocking returns straight to MenuPage.
            launcher.Send("lock");
            launcher.Send("unlock");
            Assert.StartsWith("page: MenuPage", launcher.Screen);

            employees["SelectEmployeeAfterScreenLock"] = "true";
            launcher.Send("lock");
            launcher.Send("unlock");
            // UserSettingsPage is pushed above MenuPage, as the path shows.
            Assert.StartsWith("page: UserSettingsPage /MenuPage/UserSettingsPage", launcher.Screen);
            launcher.Send("set SearchText Bob");
            launcher.Send("set DialogInput 2222");
            Assert.Contains("Employee = Bob Berg", launcher.Screen);

            employees["SelectEmployeeAfterScreenLock"] = "false";
            employees["autoRefresh"] = "true";
            employees["Timeout"] = "1";
            // Two minutes of inactivity against a Timeout of 1 minute.
            GlobalContext.Instance.LastActivityDate = System.DateTime.Now.AddMinutes(-2);
            launcher.Send("lock");
            launcher.Send("unlock");
            Assert.StartsWith("page: UserSettingsPage", launcher.Screen);
            Assert.Contains("DialogVisible = True", launcher.Screen);
            launcher.Send("set DialogInput 2222");
            Assert.StartsWith("page: MenuPage", launcher.Screen);
        }

        /// <summary>
        /// F2 registers the device by the serial its vendor's SDK reads (Honeywell's DeviceManager, Point
        /// Mobile's Information), and once it is activated it logs in as itself.
        /// </summary>
        [Theory]
        [InlineData("EDA51", "TEST-PAIR-1")]
        [InlineData("PM80", "TEST-PAIR-2")]
        public async Task F2PairsTheDeviceAndLogsItIn(string model, string serial)
        {
            // Each case has its own folder and serial. The registered device logs in with its
            // serial as the username.
            using var launcher = new Launcher(model, Directory.CreateTempSubdirectory("pellerix-").FullName, server.BaseUrl, serial);
            launcher.Send("set CompanyCode C1");
            launcher.Send("key F2");
            Assert.Contains("dialog: Pairing: The device is registered.", launcher.Screen);
            launcher.Send("answer OK");

            Assert.StartsWith("page: MenuPage", launcher.Screen);
            using var http = new HttpClient();
            Assert.Contains($"\"username\":\"{serial}\"", await http.GetStringAsync(server.BaseUrl + "_admin/tables/login"));
        }

        /// <summary>A login barcode (c:, u:, p:) fills the three fields and logs in.</summary>
        [Fact]
        public void ALoginBarcodeLogsIn()
        {
            using var launcher = new Launcher("EDA51", Directory.CreateTempSubdirectory("pellerix-").FullName, server.BaseUrl, "TEST-0003");
            // c:C1, u:demo and p:demo fill the company code, username and password in turn.
            launcher.Send("scan c:C1u:demop:demo");

            Assert.StartsWith("page: MenuPage", launcher.Screen);
        }

        /// <summary>
        /// MainPage opens MenuPage only with both stored files, and LoginPage when either is missing
        /// or a stored file can't be read.
        /// </summary>
        [Theory]
        [InlineData("BxCredentials.json,BxLoginModel.json,BxConfig.json", "PelleRix:///MenuPage")]
        [InlineData("BxCredentials.json,BxConfig.json", "PelleRix:///LoginPage")]
        [InlineData("BxLoginModel.json,BxConfig.json", "PelleRix:///LoginPage")]
        [InlineData("BxCredentials.json,BxLoginModel.json,BxConfig.json=not json", "PelleRix:///LoginPage")]
        public void MainPageRoutesByTheStoredFiles(string stored, string target)
        {
            var files = new MemoryFiles();
            foreach (var file in stored.Split(','))
            {
                var parts = file.Split('=');
                // An entry reads "name" or "name=content". Without content, BxConfig.json gets a
                // small config and the other two files get the same login JSON. "=not json" makes
                // the stored config unreadable.
                files.WriteFile(parts[0], parts.Length > 1 ? parts[1] : parts[0] == "BxConfig.json" ? "{\"general\":{\"StatusInterval\":\"30\"}}" : "{\"CompanyCode\":\"C1\",\"BxSID\":\"old\"}");
            }
            var navigation = new FakeDevice();

            new MainPageViewModel(navigation, files).OnNavigatedTo(new NavigationParameters());

            // Routing navigates exactly once.
            Assert.Equal(target, navigation.Navigated.Single().Name);
        }

        /// <summary>
        /// Only the members routing uses are backed by the dictionary. Every other member throws,
        /// so any call to it fails the test.
        /// </summary>
        private class MemoryFiles : IFileService
        {
            private readonly Dictionary<string, string> files = new Dictionary<string, string>();
            public void WriteFile(string filename, string content) => files[filename] = content;
            /// <summary>
            /// A missing name throws KeyNotFoundException from the dictionary indexer.
            /// </summary>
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
