/*
 * Drives the Honeywell barcode reader from an activity built on BxStartActivity. Init opens the
 * reader, applies symbology settings and enables it, and Release closes it; the overridden
 * Scanner_Activate and Scanner_Deactivate enable or disable it in between. Settings come from a
 * fixed default set overlaid with the app's "scannerconfig" entries, or later from
 * SetScannerConfig, and AddScannerSettings maps both onto reader keys. Decoded barcodes arrive
 * through the BarcodeDataReady event and go to ScannerService, with a repeated timestamp dropped.
 * The scannerActive flag changes only after the reader reports success, and failed reader results
 * are shown as a toast and reported through ErrorReportService.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Xamarin.Forms;
using PelleRix.Droid;
using System.Collections.Generic;
using System;
using Honeywell.AIDC.CrossPlatform;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Honeywell.AIDC.Droid.OS;

namespace PelleRix.Droid
{
    /// <summary>
    /// Locked to portrait, and orientation and keyboard-hidden changes are declared as handled, so
    /// Android does not recreate the activity on them.
    /// </summary>
    [Activity(Label = "HoneywellStartActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation))]
    public class HoneywellStartActivity : BxStartActivity
    {
        /// <summary>
        /// Created on the first OpenScanner call and reused afterwards; the data handler is
        /// attached only at creation, so reopening never adds a second subscription.
        /// </summary>
        BarcodeReader barcodeReader;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                // The serial is read through DeviceManager only on Android 10 (API level Q) and
                // later; on older versions nothing is set here.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
                {
                    // SetSerialno is async void, so OnCreate returns before the serial is read,
                    // and its errors are reported inside it rather than reaching the empty catch.
                    this.SetSerialno();
                }
            }
            catch
            {
            }
        }

        public async void SetSerialno()
        {
            try
            {
                // The manager is disposed as soon as the serial has been read.
                using (var manager = await DeviceManager.GetInstance(null))
                {
                    var serial = manager.SerialNumber;

                    // A blank serial leaves the value held by DeviceInfo_Android unchanged.
                    if (!string.IsNullOrWhiteSpace(serial))
                    {
                        DeviceInfo_Android.SetDeviceSerial(serial);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override async void Init()
        {
            try
            {
                // OpenScanner is awaited so the reader is opened and configured before base.Init
                // runs; enabling is started but not awaited, because Scanner_Activate is async
                // void. OpenScanner catches its own errors, so base.Init still runs when opening
                // fails.
                await OpenScanner();
                base.Init();
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private async Task OpenScanner()
        {
            try
            {
                if (barcodeReader == null)
                {
                    barcodeReader = new BarcodeReader(null);
                    barcodeReader.BarcodeDataReady += BarcodeReader_BarcodeDataReady;
                }

                // When the reader is already open nothing is reapplied: settings and enabling
                // happen only on the call that opens it.
                if (!barcodeReader.IsReaderOpened)
                {
                    var result = await barcodeReader.OpenAsync();

                    // READER_ALREADY_OPENED is handled like SUCCESS, so settings are still sent
                    // and the reader is enabled.
                    if (result.Code == BarcodeReader.Result.Codes.SUCCESS || result.Code == BarcodeReader.Result.Codes.READER_ALREADY_OPENED)
                    {
                        // Settings are applied only after opening, because SetScannerSettings
                        // ignores a reader that is not open.
                        var config = CreateSettings();
                        await SetScannerSettings(config);
                        // Enables scanning only if a Scanned handler already exists; see the guard
                        // in Scanner_Activate.
                        Scanner_Activate();
                    }
                    else
                    {
                        // On failure the reader stays unconfigured and disabled, and the message
                        // goes both to the user and to error reporting.
                        var message = "Failed opening scanner: " + result.Message;
                        toastService.ShowToast(message);
                        ErrorReportService.ReportMessage(message);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }

        }

        public override void Release()
        {
            try
            {
                // CloseScanner is async void and not awaited, so base.Release runs while the close
                // may still be in progress.
                CloseScanner();
                base.Release();
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private async void CloseScanner()
        {
            try
            {
                if (barcodeReader != null)
                {
                    if (barcodeReader.IsReaderOpened)
                    {
                        var result = await barcodeReader.CloseAsync();

                        // Only a successful close clears scannerActive; on failure the flag keeps
                        // its value.
                        if (result.Code == BarcodeReader.Result.Codes.SUCCESS)
                        {
                            scannerActive = false;
                        }
                        else
                        {
                            var message = "Failed closing scanner: " + result.Message;
                            toastService.ShowToast(message);
                            ErrorReportService.ReportMessage(message);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private async Task SetScannerSettings(Dictionary<string, object> settings)
        {
            try
            {
                // Without an open reader the settings are dropped, not queued for later.
                if (barcodeReader != null)
                {
                    if (barcodeReader.IsReaderOpened)
                    {
                        await barcodeReader.SetAsync(settings);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private void BarcodeReader_BarcodeDataReady(object sender, BarcodeDataArgs e)
        {
            try
            {
                // Drops an event whose TimeStamp equals the previous one. Only the immediately
                // preceding scan is compared, so the same barcode read again after another one is
                // still delivered.
                if (e.TimeStamp == lastScan)
                {
                    return;
                }

                // The timestamp is stored before dispatch, so if a handler throws, a re-fired
                // event with the same timestamp is still dropped.
                lastScan = e.TimeStamp;
                ScannerService.Instance.InvokeScanned(e.Data, e.SymbologyName);
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override async void Scanner_Activate()
        {
            try
            {
                if (barcodeReader != null)
                {
                    // Enabling is skipped while already active or while ScannerService has no
                    // Scanned handler; in that case the reader stays disabled until a later call.
                    if (!scannerActive && ScannerService.Instance.Scanned != null)
                    {
                        var result = await barcodeReader.EnableAsync(true);

                        // scannerActive is set only on SUCCESS, so after a failed enable the guard
                        // still lets a later call try again.
                        if (result.Code == BarcodeReader.Result.Codes.SUCCESS)
                        {
                            scannerActive = true;
                        }
                        else
                        {
                            var message = "Failed enabling scanner: " + result.Message;
                            toastService.ShowToast(message);
                            ErrorReportService.ReportMessage(message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override async void Scanner_Deactivate()
        {
            try
            {
                if (barcodeReader != null)
                {
                    // Deactivation relies on the scannerActive flag rather than the reader's
                    // state; when the flag is false the reader is left as it is.
                    if (scannerActive)
                    {
                        var result = await barcodeReader.EnableAsync(false);

                        if (result.Code == BarcodeReader.Result.Codes.SUCCESS)
                        {
                            scannerActive = false;
                        }
                        else
                        {
                            var message = "Failed disabling scanner: " + result.Message;
                            toastService.ShowToast(message);
                            ErrorReportService.ReportMessage(message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override async void SetScannerConfig(IDictionary<string, object> config)
        {
            try
            {
                // Starts from an empty dictionary, so only entries derived from config are sent;
                // the defaults from CreateSettings are not sent again.
                var properties = new Dictionary<string, object>();

                properties = this.AddScannerSettings(properties, config);

                if (barcodeReader != null)
                {
                    // An empty result skips the reader call.
                    if (properties.Any())
                    {
                        await SetScannerSettings(properties);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        /// <summary>
        /// Builds the full setting set used when the reader is first opened, then overlays the
        /// app-wide "scannerconfig" entries. Overrides win because AddScannerSettings writes
        /// through the indexer. For example, a QrCodeEnabled entry replaces the default true under
        /// SettingKeys.QrCodeEnabled with the value read by Get&lt;bool&gt;.
        /// </summary>
        private Dictionary<string, object> CreateSettings()
        {
            Dictionary<string, object> properties = new Dictionary<string, object>()
            {
                { barcodeReader.SettingKeys.Code128Enabled, true },
                { barcodeReader.SettingKeys.Gs1128Enabled, true },
                { barcodeReader.SettingKeys.QrCodeEnabled, true },
                { barcodeReader.SettingKeys.Code39Enabled, true },
                { barcodeReader.SettingKeys.DatamatrixEnabled, true },
                { barcodeReader.SettingKeys.UpcAEnable, true },
                { barcodeReader.SettingKeys.UpcACheckDigitTransmitEnabled, true },
                { barcodeReader.SettingKeys.Ean13Enabled, true },
                { barcodeReader.SettingKeys.AztecEnabled, false },
                { barcodeReader.SettingKeys.CodabarEnabled, true },
                { barcodeReader.SettingKeys.CodabarStartStopTransmitEnabled, false },
                { barcodeReader.SettingKeys.Interleaved25Enabled, true },
                { barcodeReader.SettingKeys.Interleaved25MinimumLength, 2 },
                { barcodeReader.SettingKeys.Interleaved25MaximumLength, 80 },
                { barcodeReader.SettingKeys.Interleaved25CheckDigitMode, barcodeReader.SettingValues.Interleaved25CheckDigitMode_NoCheck },
                { barcodeReader.SettingKeys.Pdf417Enabled, false },
                { barcodeReader.SettingKeys.Ean13CheckDigitTransmitEnabled, true },
                { barcodeReader.SettingKeys.Code39MaximumLength, 30 },
                { barcodeReader.SettingKeys.RssExpandedEnabled, true },
                { barcodeReader.SettingKeys.CenterDecodeEnabled, true },
                { barcodeReader.SettingKeys.NotificationBadReadEnabled, false }
            };

            try
            {
                if (GlobalContext.Instance.Config.ContainsKey("scannerconfig"))
                {
                    // Values are cast to object to match the IDictionary<string, object> that
                    // AddScannerSettings takes; a null entry gives a null config and no overlay.
                    var config = GlobalContext.Instance.Config["scannerconfig"]?.ToDictionary(k => k.Key, k => (object)k.Value);

                    if (config != null)
                    {
                        if (config.Any())
                        {
                            // The same dictionary is filled in place and returned. If an override
                            // throws, entries already written stay and the rest keep their
                            // defaults.
                            properties = this.AddScannerSettings(properties, config);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }

            return properties;
        }

        /// <summary>
        /// Maps app config keys onto reader setting keys, writing into properties (a new dictionary
        /// when null) and returning it. Most keys are written only when config.Get finds a
        /// non-blank value, so absent keys leave existing entries untouched.
        /// </summary>
        Dictionary<string, object> AddScannerSettings(Dictionary<string, object> properties, IDictionary<string, object> config)
        {
            if (properties == null)
            {
                properties = new Dictionary<string, object>();
            }

            if (!string.IsNullOrWhiteSpace(config.Get("UpcATranslateToEan13")))
            {
                properties[barcodeReader.SettingKeys.UpcATranslateEan13] = config.Get<bool>("UpcATranslateToEan13", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("UpcATransmitCheckDigit")))
            {
                properties[barcodeReader.SettingKeys.UpcACheckDigitTransmitEnabled] = config.Get<bool>("UpcATransmitCheckDigit", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("CenterDecode")))
            {
                properties[barcodeReader.SettingKeys.CenterDecodeEnabled] = config.Get<bool>("CenterDecode", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("EAN8TransmitCheckDigit")))
            {
                properties[barcodeReader.SettingKeys.Ean8CheckDigitTransmitEnabled] = config.Get<bool>("EAN8TransmitCheckDigit", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("EAN13TransmitCheckDigit")))
            {
                properties[barcodeReader.SettingKeys.Ean13CheckDigitTransmitEnabled] = config.Get<bool>("EAN13TransmitCheckDigit", true, true);
            }

            // Unlike the other keys, this one has no blank check, so whether CheckAndStrip is
            // written for a missing key depends on what Get<bool> returns for it.
            if (config.Get<bool>("I2of5TranslateToEan13", true, true))
            {
                properties[barcodeReader.SettingKeys.Interleaved25CheckDigitMode] = barcodeReader.SettingValues.Interleaved25CheckDigitMode_CheckAndStrip;
            }

            if (!string.IsNullOrWhiteSpace(config.Get("QrCodeEnabled")))
            {
                properties[barcodeReader.SettingKeys.QrCodeEnabled] = config.Get<bool>("QrCodeEnabled", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("DatamatrixEnabled")))
            {
                properties[barcodeReader.SettingKeys.DatamatrixEnabled] = config.Get<bool>("DatamatrixEnabled", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("CodabarEnabled")))
            {
                properties[barcodeReader.SettingKeys.CodabarEnabled] = config.Get<bool>("CodabarEnabled", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("CodabarTransmitStartStop")))
            {
                properties[barcodeReader.SettingKeys.CodabarStartStopTransmitEnabled] = config.Get<bool>("CodabarTransmitStartStop", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("RssEnabled")))
            {
                properties[barcodeReader.SettingKeys.RssEnabled] = config.Get<bool>("RssEnabled", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("RssExpandedEnabled")))
            {
                properties[barcodeReader.SettingKeys.RssExpandedEnabled] = config.Get<bool>("RssExpandedEnabled", true, true);
            }

            if (!string.IsNullOrWhiteSpace(config.Get("RssLimitedEnabled")))
            {
                properties[barcodeReader.SettingKeys.RssLimitedEnabled] = config.Get<bool>("RssLimitedEnabled", true, true);
            }

            // Runs after the I2of5TranslateToEan13 step and can override it: a true value writes
            // Check, and a false one writes NoCheck only when TranslateToEan13 is false. For
            // example, TranslateToEan13 true with TransmitCheckDigit false keeps CheckAndStrip,
            // while both true ends with Check.
            if (!string.IsNullOrWhiteSpace(config.Get("I2of5TransmitCheckDigit")))
            {
                if (config.Get<bool>("I2of5TransmitCheckDigit", true, true))
                {
                    properties[barcodeReader.SettingKeys.Interleaved25CheckDigitMode] = barcodeReader.SettingValues.Interleaved25CheckDigitMode_Check;
                }
                else if (!config.Get<bool>("I2of5TranslateToEan13", true, true))
                {
                    properties[barcodeReader.SettingKeys.Interleaved25CheckDigitMode] = barcodeReader.SettingValues.Interleaved25CheckDigitMode_NoCheck;
                }
            }

            // A true value selects read-on-release triggering and a false one selects one-shot; a
            // blank value leaves the trigger mode unset.
            if (!string.IsNullOrWhiteSpace(config.Get("ScanOnRelease")))
            {
                if (config.Get<bool>("ScanOnRelease", true, true))
                {
                    properties[barcodeReader.SettingKeys.TriggerScanMode] = barcodeReader.SettingValues.TriggerScanMode_ReadOnRelease;
                }
                else
                {
                    properties[barcodeReader.SettingKeys.TriggerScanMode] = barcodeReader.SettingValues.TriggerScanMode_OneShot;
                }
            }

            return properties;
        }
    }
}
