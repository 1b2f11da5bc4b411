/*
 * Turns raw barcode input into ScannerData and hands the result to the Scanned handler. A scan is
 * dropped if it is blank or arrives within the duplicate-scan timeout of the last accepted scan.
 * It may then be consumed as a barcode command. Otherwise it is decoded by the custom barcode
 * definitions, then optionally as GS1, and failing both it is kept as a plain GTIN. Configuration
 * settings steer each step. Setting Scanned from null fires Activate, and clearing it fires
 * Deactivate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelleRix
{
    public class ScannerService
    {
        /// <summary>
        /// One shared instance exists. The constructor is private, so its collaborators are
        /// replaced through Configure.
        /// </summary>
        public static ScannerService Instance { get;  } = new ScannerService();

        IGS1Decoder gs1Decoder;
        ICustomBarcodeService customBarcodeService;
        IConfigService configService;

        private Action<ScannerData> _scanned;
        public Action<ScannerData> Scanned { get => _scanned; set {
                var current = _scanned;
                _scanned = value;
                
                // Only changes between null and non-null fire the callbacks; replacing one handler
                // with another fires neither.
                if (value == null && current != null)
                    Deactivate?.Invoke();
                else if (value != null && current == null)
                    Activate?.Invoke();
            }
        }

        public Action Activate { get; set; }
        public Action Deactivate { get; set; }
        public Action<IDictionary<string, object>> SetConfig { get; set; }


        /// <summary>
        /// Starts one second in the past so that the first scan passes any duplicate timeout
        /// shorter than one second.
        /// </summary>
        DateTime lastScannedTime = DateTime.Now.AddSeconds(-1);

        private ScannerService()
        {
            gs1Decoder = new GS1Decoder();
            customBarcodeService = new CustomBarcodeService();
            configService = new ConfigService();
        }

        public void Configure(IGS1Decoder gs1Decoder, ICustomBarcodeService customBarcodeService, IConfigService configService, DateTime dateTime)
        {
            this.gs1Decoder = gs1Decoder;
            this.customBarcodeService = customBarcodeService;
            this.configService = configService;
            lastScannedTime = dateTime;
        }

        public void InvokeScanned(string barcode, string type = "")
        {
            ScannerData scannerData;
            try
            {
                // A missing, non-numeric or negative setting falls back to 100 ms, and 0 turns the
                // check off.
                if (!int.TryParse(configService.GetSetting("system", "DuplicateScanTimeout"), out int duplScanTimeout) || duplScanTimeout < 0)
                    duplScanTimeout = 100;
                    
                // Example: with a 100 ms timeout, a scan arriving 60 ms after the last accepted
                // one returns here without touching lastScannedTime. The window is therefore
                // measured from the last accepted scan.
                if ((DateTime.Now - lastScannedTime).TotalMilliseconds < duplScanTimeout || string.IsNullOrWhiteSpace(barcode))
                    return;

                // The time is recorded before command handling, so a command barcode also starts a
                // new duplicate window.
                lastScannedTime = DateTime.Now;
                if (BarcodeCommandHandler.Instance.RunCommands(barcode))
                    return;

                scannerData = customBarcodeService.Decode(barcode, GlobalContext.Instance.CustomBarcodes, type);

                // GS1 decoding is skipped only when the setting is exactly "false"; a missing
                // value leaves it on.
                if (scannerData == null && configService.GetSetting("system", "DecodeGS1") != "false")
                {
                    var cutLeadingDigit = configService.GetSetting("system", "Gs1CutLeadingDigit");
                    // A missing or non-numeric minimum length leaves 0.
                    int.TryParse(configService.GetSetting("system", "Gs1MinLength"), out int gs1MinLength);
                    scannerData = gs1Decoder.Decode(barcode, cutLeadingDigit, gs1MinLength);

                    if(scannerData != null)
                    {
                        // Ignored fields are cleared before the fallback below, so ignoring GTIN
                        // allows the product number to take its place.
                        scannerData = IgnoreGs1Fields(scannerData);

                        bool isGtinNull = string.IsNullOrWhiteSpace(scannerData.GTIN);
                        bool isProductnoNull = string.IsNullOrWhiteSpace(scannerData.Productno);

                        // When GS1 gave a product number but no GTIN, and the setting is exactly
                        // "true", the product number is copied into GTIN.
                        if (isGtinNull && !isProductnoNull && configService.GetSetting("system", "AllowGs1ProductnoSearch") == "true")
                            scannerData.GTIN = scannerData.Productno;
                    }

                }
                // A barcode that no decoder recognizes becomes a ScannerData whose GTIN is the raw
                // barcode.
                if (scannerData == null)
                    scannerData = new ScannerData() { GTIN = barcode };
                
                var barcodeIdFieldsConfig = configService.GetSetting("system", "BarcodeIdFields");
                // A BarcodeId already set by a decoder is kept.
                if (!string.IsNullOrWhiteSpace(barcodeIdFieldsConfig) && string.IsNullOrWhiteSpace(scannerData.BarcodeId))
                    SetBarcodeId(scannerData, barcodeIdFieldsConfig);

                scannerData.RawBarcode = barcode;
            }
            catch (Exception ex)
            {
                // Any exception during decoding still reaches the handler, as a ScannerData that
                // carries only the message in Error.
                scannerData = new ScannerData() { Error = ex.Message };
            }
            try
            {
                // Exceptions thrown by the handler are swallowed, so they never reach the caller
                // of InvokeScanned.
                Scanned?.Invoke(scannerData);
            }
            catch {}
        }

        private ScannerData IgnoreGs1Fields(ScannerData scannerData)
        {
            try
            {
                // The ignore list is read for the current routine as comma-separated names,
                // trimmed of spaces. Names that match no field change nothing, and any exception
                // returns the data as it stood.
                var gs1IgnoreFields = configService.GetSetting(CurrentSession.Instance.CurrentRoutine, "Gs1IgnoreFields");
                if(!string.IsNullOrWhiteSpace(gs1IgnoreFields))
                {
                    var fields = gs1IgnoreFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(x => x.Trim()).ToList();
                    
                    foreach(var field in fields)
                    {
                        if(field.EqualsIgnoreCase("GTIN", false))
                            scannerData.GTIN = null;
                        else if(field.EqualsIgnoreCase("Batchno", false))
                            scannerData.Batchno = null;
                        else if (field.EqualsIgnoreCase("Serialno", false))
                            scannerData.Serialno = null;
                        else if(field.EqualsIgnoreCase("ProductionDate", false))
                            scannerData.ProductionDate = null;
                        else if (field.EqualsIgnoreCase("BestBeforeDate", false))
                            scannerData.BestBeforeDate = null;
                        else if (field.EqualsIgnoreCase("ExpiryDate", false))
                            scannerData.ExpiryDate = null;
                        else if (field.EqualsIgnoreCase("Productno", false))
                            scannerData.Productno = null;
                        else if (field.EqualsIgnoreCase("Quantity", false))
                            scannerData.Quantity = null;
                    }
                }
            }
            catch { }

            return scannerData;
        }

        private void SetBarcodeId(ScannerData scannerData, string barcodeIdFieldsConfig)
        {
            try
            {
                // The values of the listed fields are looked up in ToDict and joined with hyphens,
                // and blank values are skipped. Example: "Productno, Batchno" with a product
                // number of 123 and a batch number of A1 gives "123-A1", and with a blank batch
                // number it gives "123". If every value is blank, BarcodeId becomes an empty
                // string, and an exception leaves it unchanged.
                var fieldList = barcodeIdFieldsConfig.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim()).ToArray();
                var dict = scannerData.ToDict();
                var sb = new StringBuilder();
                foreach (var field in fieldList)
                {
                    var barcodeValue = dict.Get(field, true, true);
                    if (!string.IsNullOrWhiteSpace(barcodeValue))
                    {
                        if (sb.Length != 0)
                            sb.Append('-');
                        sb.Append(barcodeValue);
                    }
                }
                scannerData.BarcodeId = sb.ToString();
            }
            catch { }
        }
    }
}
