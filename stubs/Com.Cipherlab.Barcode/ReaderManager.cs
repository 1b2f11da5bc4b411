// Stand-in for Cipherlab's barcode reader SDK: the reader service of the stand-in device. Once
// InitInstance binds it, it broadcasts com.cipherlab.barcodebaseapi.SERVICE_CONNECTED; a pull of the
// scan trigger then broadcasts the data as PASS_DATA_2_APP while the reader is active and its output
// is not typed as keys.
using System;
using Android.Content;
using Android.OS;
using Com.Cipherlab.Barcode.Decoder;
using Com.Cipherlab.Barcode.Decoderparams;
using ScanTrigger;

namespace Com.Cipherlab.Barcode
{
    public class ReaderManager
    {
        const string ServiceConnected = "com.cipherlab.barcodebaseapi.SERVICE_CONNECTED";
        const string PassData = "com.cipherlab.barcodebaseapi.PASS_DATA_2_APP";

        readonly Context context;
        readonly Func<string, string, bool> scanner;
        readonly UserPreference userPreference = new UserPreference();
        readonly ReaderOutputConfiguration outputConfiguration = new ReaderOutputConfiguration();
        bool active = true;

        ReaderManager(Context context)
        {
            this.context = context;
            scanner = Scan;
        }

        public static ReaderManager InitInstance(Context context)
        {
            var manager = new ReaderManager(context);
            Scanners.Connect(manager.scanner);
            new Handler(Looper.MainLooper).Post(() => context.SendBroadcast(new Intent(ServiceConnected)));
            return manager;
        }

        public void Release() => Scanners.Disconnect(scanner);

        public void SetActive(bool active) => this.active = active;

        public void Get_UserPreferences(UserPreference preference) =>
            preference.TransmitCodeIdChar = userPreference.TransmitCodeIdChar;

        public void Set_UserPreferences(UserPreference preference) =>
            userPreference.TransmitCodeIdChar = preference.TransmitCodeIdChar;

        public void Get_ReaderOutputConfiguration(ReaderOutputConfiguration configuration)
        {
            configuration.EnableKeyboardEmulation = outputConfiguration.EnableKeyboardEmulation;
            configuration.AutoEnterChar = outputConfiguration.AutoEnterChar;
            configuration.AutoEnterWay = outputConfiguration.AutoEnterWay;
        }

        public void Set_ReaderOutputConfiguration(ReaderOutputConfiguration configuration)
        {
            outputConfiguration.EnableKeyboardEmulation = configuration.EnableKeyboardEmulation;
            outputConfiguration.AutoEnterChar = configuration.AutoEnterChar;
            outputConfiguration.AutoEnterWay = configuration.AutoEnterWay;
        }

        bool Scan(string barcode, string symbology)
        {
            if (active && outputConfiguration.EnableKeyboardEmulation == KeyboardEmulationType.None)
            {
                var intent = new Intent(PassData);
                intent.PutExtra("Decoder_Data", barcode);
                intent.PutExtra("Decoder_CodeType", symbology);
                context.SendBroadcast(intent);
            }
            return true;
        }
    }
}

namespace Com.Cipherlab.Barcode.Decoder
{
    public enum TransmitCodeIDType { None }

    /// <summary>Keys typed into the focused field (the reader's default) or none.</summary>
    public enum KeyboardEmulationType { InputMethod, None }

    public enum OutputEnterChar { None }

    public enum OutputEnterWay { Disable }
}

namespace Com.Cipherlab.Barcode.Decoderparams
{
    public class UserPreference
    {
        public TransmitCodeIDType TransmitCodeIdChar { get; set; }
    }

    public class ReaderOutputConfiguration
    {
        public KeyboardEmulationType EnableKeyboardEmulation { get; set; }
        public OutputEnterChar AutoEnterChar { get; set; }
        public OutputEnterWay AutoEnterWay { get; set; }
    }
}
