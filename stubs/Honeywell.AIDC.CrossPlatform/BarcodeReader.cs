// Stand-in for Honeywell's AIDC SDK: the reader is the stand-in device's scanner. A pull of the scan
// trigger raises BarcodeDataReady while the reader is open and enabled; it reads every barcode as
// it is, so its settings change nothing. DeviceManager gives the device's serial number.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ScanTrigger;

namespace Honeywell.AIDC.CrossPlatform
{
    public class BarcodeReader
    {
        readonly Func<string, string, bool> scanner;
        bool enabled;

        /// <param name="readerName">The reader to use; null for the built-in one.</param>
        public BarcodeReader(string readerName)
        {
            // readerName is ignored in this stub; Honeywell's reader opens the reader it names.
            scanner = Scan;
            Scanners.Connect(scanner);
        }

        public event EventHandler<BarcodeDataArgs> BarcodeDataReady;

        public bool IsReaderOpened { get; private set; }

        public SettingKeys SettingKeys { get; } = new SettingKeys();

        public SettingValues SettingValues { get; } = new SettingValues();

        public Task<Result> OpenAsync()
        {
            if (IsReaderOpened) return Task.FromResult(new Result(Result.Codes.READER_ALREADY_OPENED, "Reader already opened"));
            IsReaderOpened = true;
            return Task.FromResult(new Result(Result.Codes.SUCCESS, ""));
        }

        public Task<Result> CloseAsync()
        {
            if (!IsReaderOpened) return Task.FromResult(new Result(Result.Codes.READER_NOT_OPENED, "Reader not opened"));
            IsReaderOpened = false;
            enabled = false;
            return Task.FromResult(new Result(Result.Codes.SUCCESS, ""));
        }

        public Task<Result> EnableAsync(bool enable)
        {
            if (!IsReaderOpened) return Task.FromResult(new Result(Result.Codes.READER_NOT_OPENED, "Reader not opened"));
            enabled = enable;
            return Task.FromResult(new Result(Result.Codes.SUCCESS, ""));
        }

        public Task<Result> SetAsync(Dictionary<string, object> settings)
        {
            if (!IsReaderOpened) return Task.FromResult(new Result(Result.Codes.READER_NOT_OPENED, "Reader not opened"));
            // The settings are dropped in this stub; Honeywell's SetAsync applies them to the
            // reader.
            return Task.FromResult(new Result(Result.Codes.SUCCESS, ""));
        }

        bool Scan(string barcode, string symbology)
        {
            if (IsReaderOpened && enabled)
            {
                BarcodeDataReady?.Invoke(this, new BarcodeDataArgs(barcode, symbology, DateTime.Now));
            }
            return true;
        }

        public class Result
        {
            public Result(Codes code, string message)
            {
                Code = code;
                Message = message;
            }

            public Codes Code { get; }

            public string Message { get; }

            public enum Codes { SUCCESS, READER_ALREADY_OPENED, READER_NOT_OPENED }
        }
    }

    public class BarcodeDataArgs : EventArgs
    {
        public BarcodeDataArgs(string data, string symbologyName, DateTime timeStamp)
        {
            Data = data;
            SymbologyName = symbologyName;
            TimeStamp = timeStamp;
        }

        public string Data { get; }

        public string SymbologyName { get; }

        public DateTime TimeStamp { get; }
    }

    /// <summary>The names of the reader's settings, for SetAsync.</summary>
    public class SettingKeys
    {
        public string AztecEnabled => nameof(AztecEnabled);
        public string CenterDecodeEnabled => nameof(CenterDecodeEnabled);
        public string CodabarEnabled => nameof(CodabarEnabled);
        public string CodabarStartStopTransmitEnabled => nameof(CodabarStartStopTransmitEnabled);
        public string Code128Enabled => nameof(Code128Enabled);
        public string Code39Enabled => nameof(Code39Enabled);
        public string Code39MaximumLength => nameof(Code39MaximumLength);
        public string DatamatrixEnabled => nameof(DatamatrixEnabled);
        public string Ean13CheckDigitTransmitEnabled => nameof(Ean13CheckDigitTransmitEnabled);
        public string Ean13Enabled => nameof(Ean13Enabled);
        public string Ean8CheckDigitTransmitEnabled => nameof(Ean8CheckDigitTransmitEnabled);
        public string Gs1128Enabled => nameof(Gs1128Enabled);
        public string Interleaved25CheckDigitMode => nameof(Interleaved25CheckDigitMode);
        public string Interleaved25Enabled => nameof(Interleaved25Enabled);
        public string Interleaved25MaximumLength => nameof(Interleaved25MaximumLength);
        public string Interleaved25MinimumLength => nameof(Interleaved25MinimumLength);
        public string NotificationBadReadEnabled => nameof(NotificationBadReadEnabled);
        public string Pdf417Enabled => nameof(Pdf417Enabled);
        public string QrCodeEnabled => nameof(QrCodeEnabled);
        public string RssEnabled => nameof(RssEnabled);
        public string RssExpandedEnabled => nameof(RssExpandedEnabled);
        public string RssLimitedEnabled => nameof(RssLimitedEnabled);
        public string TriggerScanMode => nameof(TriggerScanMode);
        public string UpcACheckDigitTransmitEnabled => nameof(UpcACheckDigitTransmitEnabled);
        public string UpcAEnable => nameof(UpcAEnable);
        public string UpcATranslateEan13 => nameof(UpcATranslateEan13);
    }

    public class SettingValues
    {
        public string Interleaved25CheckDigitMode_NoCheck => "NoCheck";
        public string Interleaved25CheckDigitMode_Check => "Check";
        public string Interleaved25CheckDigitMode_CheckAndStrip => "CheckAndStrip";
        public string TriggerScanMode_OneShot => "OneShot";
        public string TriggerScanMode_ReadOnRelease => "ReadOnRelease";
    }
}

namespace Honeywell.AIDC.Droid.OS
{
    /// <summary>The device's own facts; disposed once read.</summary>
    public sealed class DeviceManager : IDisposable
    {
        DeviceManager() { }

        public static Task<DeviceManager> GetInstance(Android.Content.Context context) => Task.FromResult(new DeviceManager());

        public string SerialNumber => Android.OS.Build.GetSerial();

        public void Dispose() { }
    }
}
