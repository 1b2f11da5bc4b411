/*
 * Holds the fields decoded from one scanned barcode, along with free-form extra values and lists
 * of fields. It can flatten itself into a case-insensitive dictionary that is used for field
 * lookups by name.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PelleRix
{
    public class ScannerData
    {
        public string GTIN { get; set; }
        public string BarcodeId { get; set; }
        public string Batchno { get; set; }
        public DateTime? ProductionDate { get; set; }
        public DateTime? PackagingDate { get; set; }
        public DateTime? BestBeforeDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public string ExpiryDateString { get; set; }
        public string Serialno { get; set; }
        public string Productno { get; set; }
        public double? Quantity { get; set; }
        public string Error { get; set; }
        public string SerialnoFrom { get; set; }
        public string SerialnoTo { get; set; }
        public string SerialnoPrefix { get; set; }
        public List<string> SerialnoList { get; set; }
        public Match RegexMatch { get; set; }
        public string RawBarcode { get; set; }

        /// <summary>
        /// Keys are the lower-cased property names. RegexMatch, RawBarcode, TryFields and
        /// OutputFields are left out.
        /// </summary>
        public IDictionary<string, object> ToDict()
        {
            var dict = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) {
                { "gtin", GTIN },
                { "barcodeid", BarcodeId },
                { "batchno", Batchno },
                { "productiondate", ProductionDate },
                { "packagingdate", PackagingDate },
                { "bestbeforedate", BestBeforeDate },
                { "expirydate", ExpiryDate },
                { "expirydatestring", ExpiryDateString },
                { "serialno", Serialno },
                { "productno", Productno },
                { "quantity", Quantity },
                { "error", Error },
                { "serialnofrom", SerialnoFrom},
                { "serialnoto", SerialnoTo },
                { "serialnoprefix", SerialnoPrefix },
                { "serialnolist", SerialnoList },
            };

            // Extra entries are copied last, and the dictionary ignores case, so an Extra key such
            // as "Batchno" replaces the decoded batchno.
            foreach (var pair in Extra)
                dict[pair.Key] = pair.Value;

            return dict;
        }

        /// <summary>
        /// Starts empty so that ToDict can enumerate it on a fresh instance.
        /// </summary>
        public IDictionary<string, object> Extra { get; set; } = new Dictionary<string, object>();


        public IDictionary<string, object> TryFields { get; set; } = new Dictionary<string, object>();
        public List<string> OutputFields { get; set; } = new List<string>();
    }
}
