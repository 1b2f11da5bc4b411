/*
 * Provides device helpers: a serial number taken from the injected device info, with a fallback
 * read from a local file, plus thin wrappers that open a URI and queue an action on the UI thread.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Essentials;
using Xamarin.Forms;

namespace PelleRix
{
    public class DeviceService : IDeviceService
    {
        private readonly IDeviceInfo deviceInfo;
        private readonly IFileService fileService;

        public DeviceService(IDeviceInfo deviceInfo, IFileService fileService)
        {
            this.deviceInfo = deviceInfo;
            this.fileService = fileService;
        }

        public String GetSerialno()
        {
            var serialno = "";
            try
            {
                var _serialno = deviceInfo.Serialno;
                // A reported "unknown" counts as no serial, which leaves serialno empty so the
                // file fallback below runs.
                if (!_serialno.EqualsIgnoreCase("unknown", false))
                {
                    serialno = _serialno;
                }

                var path = "BxDeviceSerial.txt";
                if (String.IsNullOrWhiteSpace(serialno) && fileService.FileExists(path))
                {
                    serialno = fileService.ReadFile(path);
                }
            }
            catch
            {
            }
            // Empty when neither source gives a value or when either lookup throws.
            return serialno;
        }

        public async Task OpenUri(Uri uri)
        {
            await Launcher.OpenAsync(uri);
        }

        public void RunOnMainThread(Action action)
        {
            Device.BeginInvokeOnMainThread(action);
        }
    }
}
