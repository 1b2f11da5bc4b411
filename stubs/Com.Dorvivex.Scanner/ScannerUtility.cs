// Stand-in for the Capture handhelds' scanner utility: the scanner service of the stand-in device.
// While it is open and its output mode is Broadcast, a pull of the scan trigger broadcasts the
// configured action with the data and the symbology name. Its decoder reads every barcode as it
// is, so decoder parameters and the release-scan switches change nothing.
using Android.Content;
using ScanTrigger;

namespace Com.Dorvivex.Scanner.Utility
{
    public class ScannerEumn
    {
        public enum OutputMode { Keyboard, Broadcast }
    }

    public class ScannerUtility
    {
        Context context;
        bool open;
        string action = "com.scanner.broadcast";
        string dataKey = "barcodeStringData";
        ScannerEumn.OutputMode outputMode;

        ScannerUtility() { }

        /// <summary>The device's one scanner service.</summary>
        public static ScannerUtility ScannerInerface { get; } = new ScannerUtility();

        /// <param name="dataKey">The extra that holds the data; empty keeps barcodeStringData.</param>
        public void SetScanResultBroadcast(Context context, string action, string dataKey)
        {
            this.action = action;
            if (!string.IsNullOrEmpty(dataKey)) this.dataKey = dataKey;
        }

        public void SetOutputMode(Context context, ScannerEumn.OutputMode mode) => outputMode = mode;

        public void Open(Context context)
        {
            this.context = context;
            open = true;
            Scanners.Connect(Scan);
        }

        public void Close(Context context) => open = false;

        public void SetParam_zebra(Context context, int parameter, int value) { }

        public void SetReleaseScan(Context context, bool enable) { }

        public void EnableScanOnRelease(Context context, bool enable) { }

        bool Scan(string barcode, string symbology)
        {
            if (open && outputMode == ScannerEumn.OutputMode.Broadcast)
            {
                var intent = new Intent(action);
                intent.PutExtra(dataKey, barcode);
                intent.PutExtra("barcodeNAME", symbology);
                context.SendBroadcast(intent);
            }
            return true;
        }
    }
}
