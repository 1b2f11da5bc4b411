/*
 * Connects a Datalogic scanner to the app's scanning service and configures its decoder. OnCreate
 * creates the BarcodeManager, records the device serial on Android 10 and later, and then writes a
 * fixed symbology setup followed by any "scannerconfig" overrides from the app configuration. Each
 * decode reaches OnRead, which forwards the text and symbology to ScannerService. Reads arrive
 * only while this activity is registered as read listener: Init and Scanner_Activate add it, and
 * Release and Scanner_Deactivate remove it. SetScannerConfig later reapplies overrides on top of
 * the stored properties.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Com.Datalogic.Decode;
using Com.Datalogic.Decode.Configuration;
using ErrorReportService = PelleRix.ErrorReportService;


namespace PelleRix.Droid
{
    [Activity(Label = "DatalogicSkorpioX4StartActivity", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class DatalogicStartActivity : BxStartActivity, Com.Datalogic.Decode.IReadListener
    {
        /// <summary>
        /// Created in OnCreate and recreated lazily by the methods that use it, so calls that
        /// arrive before OnCreate still get a manager. SetScannerConfig alone returns early when it
        /// is null.
        /// </summary>
        BarcodeManager barcodeManager;
        /// <summary>
        /// Holds the last edited property set; each write path replaces it with a new Edit before
        /// storing.
        /// </summary>
        ScannerProperties scannerProperties;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            barcodeManager = new BarcodeManager();

            // The serial is read here only on API 29 and later; DeviceInfo_Android.GetSerialno
            // reads Build serials only below API 29, so the two paths do not overlap.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Q)
            {
                SetSerialNo();
            }

            // Runs after barcodeManager exists, so the ??= in CreateSettings does not create a
            // second manager.
            CreateSettings();
        }

        public void SetSerialNo()
        {
            try
            {
                // Firmware below this SDK version cannot supply the serial, so a warning is stored
                // instead of a value.
                if (Com.Datalogic.Device.Info.SYSTEM.DeviceSdkVersionInt < 65564)
                {
                    GlobalContext.Instance.SetSerialnoWarning("Firmware must be upgraded to read device serial number");
                }
                else
                {
                    var serialno = Com.Datalogic.Device.Info.SYSTEM.SerialNumber;
                    // Blank serials are ignored, so a value already held by DeviceInfo_Android is
                    // not replaced by an empty one.
                    if (!string.IsNullOrWhiteSpace(serialno))
                    {
                        DeviceInfo_Android.SetDeviceSerial(serialno);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are only reported, and the activity continues without a serial.
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Init()
        {
            try
            {
                // Registers the listener before base.Init runs; unlike Scanner_Activate, this does
                // not consult or set scannerActive.
                barcodeManager ??= new BarcodeManager();
                barcodeManager.AddReadListener(this);

                base.Init();
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Release()
        {
            try
            {
                // If no manager was ever created, only base.Release runs.
                barcodeManager?.RemoveReadListener(this);

                base.Release();
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public void OnRead(IDecodeResult decodeResult)
        {
            try
            {
                // With a null result both values become null and are still passed to
                // InvokeScanned; BarcodeID is passed on as its enum name string.
                var scannedBarcode = decodeResult?.Text;
                var symbology = decodeResult?.BarcodeID?.ToString();

                ScannerService.Instance.InvokeScanned(scannedBarcode, symbology);
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Scanner_Activate()
        {
            try
            {
                barcodeManager ??= new BarcodeManager();

                // scannerActive prevents the same listener from being added twice. It stays false
                // if AddReadListener throws, so a later call retries.
                if (scannerActive == false)
                {
                    barcodeManager.AddReadListener(this);
                    scannerActive = true;
                }
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        public override void Scanner_Deactivate()
        {
            try
            {
                // Removes the listener only when flagged active, so a call while inactive does
                // nothing.
                if (scannerActive == true)
                {
                    barcodeManager.RemoveReadListener(this);
                    scannerActive = false;
                }
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }
        }

        private void CreateSettings()
        {
            barcodeManager ??= new BarcodeManager();

            // Edit loads the manager's properties; the changes below stay local until Store at the
            // end.
            scannerProperties = ScannerProperties.Edit(barcodeManager);

            // Disable keyboard wedge
            scannerProperties.KeyboardWedge.Enable.Set(false);

            // Strip prefixes and suffixes
            scannerProperties.Format.LabelPrefix.Set(string.Empty);
            scannerProperties.Format.LabelSuffix.Set(string.Empty);

            // enable preferred symbologies
            scannerProperties.Code128.Enable.Set(true);
            scannerProperties.QrCode.Enable.Set(true);
            scannerProperties.Datamatrix.Enable.Set(true);
            scannerProperties.UpcA.Enable.Set(true);
            scannerProperties.Ean13.Enable.Set(true);
            scannerProperties.Aztec.Enable.Set(true);
            scannerProperties.Interleaved25.Enable.Set(true);
            // Interleaved 2 of 5 labels are accepted only with lengths in the range set by Length1
            // = 2 and Length2 = 80.
            scannerProperties.Interleaved25.LengthMode.Set(LengthControlMode.Range);
            scannerProperties.Interleaved25.Length1.Set(2);
            scannerProperties.Interleaved25.Length2.Set(80);
            scannerProperties.Pdf417.Enable.Set(true);

            // get scanner config from app configuration
            try
            {
                // Config overrides are applied after the fixed defaults, so they win. Any
                // exception here is reported, and the defaults are still stored below.
                if (GlobalContext.Instance.Config.ContainsKey("scannerconfig"))
                {
                    var jsonConfigObject = GlobalContext.Instance.Config["scannerconfig"];

                    // Casts each entry's value to object for AddScannerSettings; a null config
                    // entry gives a null dictionary and skips the overrides.
                    Dictionary<string, object> config = jsonConfigObject?.ToDictionary(k => k.Key, k => (object)k.Value);

                    if (config != null && config.Any())
                    {
                        scannerProperties = AddScannerSettings(scannerProperties, config);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorReportService.ReportException(ex);
            }

            // Store runs unconditionally, so the fixed defaults take effect even when the config
            // is missing or fails to convert.
            scannerProperties.Store(barcodeManager, true);
        }

        public override void SetScannerConfig(IDictionary<string, object> config)
        {
            // Without a manager there is nothing to store into, so the call is ignored instead of
            // creating one.
            if (barcodeManager == null)
            {
                return;
            }

            // Starts from a fresh Edit of the manager, so only the keys present in config change
            // and earlier stored settings remain.
            scannerProperties = ScannerProperties.Edit(barcodeManager);
            scannerProperties = AddScannerSettings(scannerProperties, config);
            scannerProperties.Store(barcodeManager, true);
        }


        /// <summary>
        /// Each supported key is handled the same way. Its string form is read first, and only when
        /// that is non-blank is the typed bool read and written to the matching scanner property.
        /// Unknown keys are ignored, and blank ones leave the property as loaded. The same instance
        /// that was passed in is returned. Example: {"CenterDecode": true} changes only
        /// PicklistEnable, setting it to true.
        /// </summary>
        private ScannerProperties AddScannerSettings(ScannerProperties scannerProperties, IDictionary<string, object> config)
        {
            if (!string.IsNullOrWhiteSpace(config.Get("UpcATranslateToEan13", true, true)))
            {
                scannerProperties.UpcA.ConvertToEan13.Set(config.Get<bool>(("UpcATranslateToEan13"), true, true));
            }

            if (!string.IsNullOrWhiteSpace(config.Get("UpcATransmitCheckDigit", true, true)))
            {
                scannerProperties.UpcA.SendChecksum.Set(config.Get<bool>("UpcATransmitCheckDigit", true, true));
            }

            if (!string.IsNullOrWhiteSpace(config.Get("EAN8TransmitCheckDigit", true, true)))
            {
                scannerProperties.Ean8.SendChecksum.Set(config.Get<bool>("EAN8TransmitCheckDigit", true, true));
            }

            if (!string.IsNullOrWhiteSpace(config.Get("EAN13TransmitCheckDigit", true, true)))
            {
                scannerProperties.Ean13.SendChecksum.Set(config.Get<bool>("EAN13TransmitCheckDigit", true, true));
            }

            if (!string.IsNullOrWhiteSpace(config.Get("CenterDecode", true, true)))
            {
                scannerProperties.ScannerOptions.PicklistEnable.Set(config.Get<bool>("CenterDecode", true, true));
            }

            if (!string.IsNullOrWhiteSpace(config.Get("I2of5TransmitCheckDigit", true, true)))
            {
                scannerProperties.Interleaved25.SendChecksum.Set(config.Get<bool>("I2of5TransmitCheckDigit", true, true));
            }

            if (!string.IsNullOrWhiteSpace(config.Get("I2of5EnableCheckDigit", true, true)))
            {
                scannerProperties.Interleaved25.EnableChecksum.Set(config.Get<bool>("I2of5EnableCheckDigit", true, true));
            }

            // ScanOnRelease maps to two properties. True enables target mode with the ReleaseScan
            // beam mode; false only disables target mode and leaves TargetMode as it was.
            if (!string.IsNullOrWhiteSpace(config.Get("ScanOnRelease", true, true)))
            {
                if (config.Get<bool>("ScanOnRelease", true, true) == true)
                {
                    scannerProperties.ScannerOptions.TargetModeEnable.Set(true);
                    scannerProperties.ScannerOptions.TargetMode.Set(BeamMode.ReleaseScan);
                }
                else
                {
                    scannerProperties.ScannerOptions.TargetModeEnable.Set(false);
                }
            }

            return scannerProperties;
        }
    }
}
