using System.IO;
using Android.Launcher;
using Xunit;
using Xunit.Abstractions;

namespace PelleRix.Tests
{
    [Collection("App")]
    public class PickingJobTests
    {
        private readonly BxServerFixture server;
        private readonly ITestOutputHelper output;

        public PickingJobTests(BxServerFixture server, ITestOutputHelper output)
        {
            this.server = server;
            this.output = output;
        }

        private string Send(Launcher launcher, string line)
        {
            var screen = launcher.Send(line);
            output.WriteLine("> " + line + "\n" + screen);
            return screen;
        }

        [Fact]
        public void PickingListIsPickedByScanAndSentWithItsPackages()
        {
            using var launcher = new Launcher("CK65", Directory.CreateTempSubdirectory("pellerix-").FullName, server.BaseUrl, "PICK-01");
            Send(launcher, "set CompanyCode C1");
            Send(launcher, "set Username demo");
            Send(launcher, "set Password demo");
            Send(launcher, "key 12");
            Send(launcher, "set SearchText PL1001");
            Send(launcher, "answer OK");
            Send(launcher, "scan 7310000000010 EAN13");
            Send(launcher, "scan 7310000000010 EAN13");
            Send(launcher, "scan 010731000000003410B-2026-01 GS1-128");
            Send(launcher, "tap ConfirmCommand");
            Send(launcher, "scan 7399999999994 EAN13");
            Send(launcher, "answer OK");
            Send(launcher, "tap SendCommand");
            Send(launcher, "set Packages 2");
            Send(launcher, "set Weight 3.5");
            Send(launcher, "tap SendCommand");
            Send(launcher, "answer YES");
            Send(launcher, "answer OK");
            Send(launcher, "set SearchText PL1005");
            output.WriteLine(new System.Net.Http.HttpClient().GetStringAsync(server.BaseUrl + "_admin/tables/pickinglist").Result);
        }
    }
}
