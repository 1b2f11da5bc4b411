// Stand-in for ZXing.Net.Mobile's Android camera scanner: Scan() opens the stand-in device's camera,
// which sees the barcode of the next pull of the scan trigger.
using System;
using System.Threading.Tasks;
using ScanTrigger;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner
    {
        public Task<Result> Scan()
        {
            var result = new TaskCompletionSource<Result>();
            Func<string, string, bool> camera = null;
            camera = (barcode, symbology) =>
            {
                Scanners.Disconnect(camera);
                // The camera reads Code 128 unless the scan names another symbology.
                var format = Enum.TryParse(symbology, true, out BarcodeFormat named) ? named : BarcodeFormat.CODE_128;
                result.TrySetResult(new Result(barcode, null, null, format));
                return true;
            };
            Scanners.Connect(camera);
            return result.Task;
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        /// <summary>Readies the camera views; the stand-in's camera needs nothing.</summary>
        public static void Init() { }
    }
}
