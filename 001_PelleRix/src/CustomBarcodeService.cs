/*
 * Decodes a scanned barcode with configured regex rules and maps the rule's capture groups into a
 * ScannerData. Decode walks the rule dictionaries in ascending "sequence" order, skips those ruled
 * out by screen, barcode type, enabled flag or pattern, and passes the first rule whose pattern
 * matches to GetScannerData. That method fills ScannerData fields by output-field name through
 * SetValue. When any output field starts with "try_", it hands off to GetScannerDataForTryFields,
 * which stores those captures and keeps the match on the result. Screen filtering reads the
 * routine and screen held on CurrentSession.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace PelleRix
{
    public class CustomBarcodeService : ICustomBarcodeService
    {
        /// <summary>
        /// type keeps only rules whose barcodetype is blank or equals it ignoring case, so with the
        /// default "" only rules with a blank barcodetype take part.
        /// </summary>
        public ScannerData Decode(string barcode, List<IDictionary<string, object>> customBarcodes, string type = "")
        {
            try
            {
                if (customBarcodes?.Count > 0)
                {
                    // The first enabled rule in sequence order whose pattern matches wins; later
                    // rules are not tried.
                    foreach (IDictionary<string, object> customBarcode in customBarcodes.OrderBy(x => x.Get<int>("sequence")).ToList())
                    {
                        if (!ValidateScreen(customBarcode.Get("screen")))
                        {
                            continue;
                        }

                        string barcodeType = customBarcode.Get("barcodetype");
                        if (!string.IsNullOrWhiteSpace(barcodeType) && barcodeType.EqualsIgnoreCase(type) == false)
                        {
                            continue;
                        }

                        string regexMatch = customBarcode.Get("regexmatch");
                        bool enabled = customBarcode.Get<bool>("enabled");
                        // Disabled and blank patterns are skipped before the match. A pattern that
                        // fails to parse throws, and the catch then ends the search with null.
                        if (!enabled || string.IsNullOrWhiteSpace(regexMatch))
                        {
                            continue;
                        }

                        // A null barcode makes Regex.Match throw, and the catch below turns that
                        // into a null result.
                        Match match = Regex.Match(barcode, regexMatch);
                        
                        if (match != null && match.Groups.Count > 0 && match.Success)
                        {
                            // If outputfield is blank, GetList returns null, GetScannerData then
                            // throws, and Decode returns null.
                            List<string> outputFields = GetList(customBarcode.Get("outputfield"));
                            return GetScannerData(outputFields, match, barcode);
                        }
                    }
                }
            }
            catch
            {
            }

            return null; // Null means current decoder should try
        }

        public ScannerData GetScannerData(List<string> outputFields, Match match, string barcode)
        {
            return GetScannerData(outputFields, match, barcode, false);
        }

        /// <summary>
        /// Capture group i+1 feeds output field i, because group 0 is the whole match. For fields
        /// ["gtin", "batchno"] and a pattern with two groups, GTIN gets group 1 and Batchno group
        /// 2. With ignoreTryFields set, the try_ hand-off is skipped and try_ fields are just left
        /// out.
        /// </summary>
        public static ScannerData GetScannerData(List<string> outputFields, Match match, string barcode, bool ignoreTryFields)
        {
            // 'Try_' are special output fields, e.g. try_model. They come from different regex matches on the barcode.
            // They are used by stockcount and this loop should run a new regex match for each.

            if (!ignoreTryFields)
            {
                if (outputFields.Exists(x => x.StartsWithIgnoreCase("try_")))
                {
                    return GetScannerDataForTryFields(outputFields, match, barcode);
                }
            }

            ScannerData scannerData = new ScannerData();

            string serialnoList = null; // Will not hold serialnoList. serialnoList will instead be turned into a list data type later.
            string serialnoListSeparator = null;

            for (int i = 0; i < outputFields.Count; i++)
            {
                // Groups.Count includes group 0, so two capture groups give a Count of 3 and the
                // loop stops at i = 2; surplus output fields are ignored.
                if (match.Groups.Count <= (i + 1))
                {
                    break;
                }

                string outputMatch = match.Groups[i + 1].Value;

                //
                // Set scannerData output field values based on output field name
                //
                string outputField = outputFields[i]?.ToLower();
                // Names were lowered above, so SetValue and the checks below see lower-case names;
                // a null name is skipped.
                if (outputField == null || outputMatch == null)
                {
                    continue;
                }

                if (outputField.StartsWithIgnoreCase("try_"))
                {
                    continue; // Try fields are not added to scannerdata, instead they are used for running a new regex match.
                }

                // The list and its separator are held until the loop ends, because the separator
                // group may come after the list group.
                if (outputField.EqualsIgnoreCase("serialnoList"))
                {
                    serialnoList = outputMatch;
                }
                else if (outputField.EqualsIgnoreCase("serialnoListSeparator"))
                {
                    serialnoListSeparator = outputMatch;
                }
                else
                {
                    SetValue(scannerData, outputField, outputMatch);
                }
            }

            // Without a separator capture, GetList splits the list on commas.
            if (!string.IsNullOrWhiteSpace(serialnoList))
            {
                SetSerialnoList(scannerData, serialnoList, serialnoListSeparator);
            }

            return scannerData;
        }

        private static ScannerData GetScannerDataForTryFields(List<string> outputFields, Match match, string barcode)
        {
            // Each try_ field keeps its position in outputFields, so it reads the capture group at
            // that same position; other fields are ignored here.
            var tryOutputFields = outputFields.Select((value, index) => (value, index)).Where((x, i) => x.value.StartsWithIgnoreCase("try_")).ToList();

            ScannerData scannerData = new ScannerData();

            foreach ((string outputField, int index) in tryOutputFields)
            {
                if (match.Groups.Count <= (index + 1))
                {
                    break;
                }

                string outputMatch = match.Groups[index + 1].Value;
                // For "try_Model" the stored name is "model": the prefix is cut and the rest
                // lowered.
                string outputName = outputField.Substring("try_".Length).ToLower();

                // Blank captures and a bare "try_" field add nothing.
                if (string.IsNullOrWhiteSpace(outputMatch) || string.IsNullOrWhiteSpace(outputName))
                {
                    continue;
                }

                scannerData.TryFields[outputName] = outputMatch;
            }

            // These will be reset to what they were before the match. Not supposed to be replaced.
            scannerData.GTIN = barcode;
            scannerData.OutputFields = outputFields;
            scannerData.RegexMatch = match;

            return scannerData;
        }

        private static void SetValue(ScannerData scannerData, string outputField, string value)
        {
            // Names arrive lower-cased, so this exact-case check works; search, query, gtin and an
            // empty name all fill GTIN.
            if (new[] { "search", "query", "gtin", "" }.Contains(outputField))
            {
                scannerData.GTIN = value;
            }
            else if (outputField.EqualsIgnoreCase("batchno"))
            {
                scannerData.Batchno = value;
            }
            else if (outputField.EqualsIgnoreCase("serialno"))
            {
                scannerData.Serialno = value;
            }
            else if (outputField.EqualsIgnoreCase("serialnoFrom"))
            {
                scannerData.SerialnoFrom = value;
            }
            else if (outputField.EqualsIgnoreCase("serialnoTo"))
            {
                scannerData.SerialnoTo = value;
            }
            else if (outputField.EqualsIgnoreCase("serialnoPrefix"))
            {
                scannerData.SerialnoPrefix = value;
            }
            else if (outputField.EqualsIgnoreCase("quantity"))
            {
                scannerData.Quantity = GetQuantity(value);
            }
            else if (outputField.EqualsIgnoreCase("expiryDate"))
            {
                scannerData.ExpiryDate = GetDate(value);
            }
            else if (outputField.EqualsIgnoreCase("bestBeforeDate"))
            {
                scannerData.BestBeforeDate = GetDate(value);
            }
            else if (outputField.EqualsIgnoreCase("productionDate"))
            {
                scannerData.ProductionDate = GetDate(value);
            }
            else if (outputField.EqualsIgnoreCase("barcodeId"))
            {
                scannerData.BarcodeId = value;
            }
            else
            {
                // Any other name goes into Extra under its lower-case form, replacing an earlier
                // value stored under the same name.
                scannerData.Extra[outputField] = value;
            }
        }

        private static double? GetQuantity(string value)
        {
            // Parsed with the current culture's number format; blank or unparseable text gives
            // null instead of throwing.
            return string.IsNullOrWhiteSpace(value) || double.TryParse(value, out double quantity) == false ? null : (double?)quantity;
        }

        private static DateTime? GetDate(string value)
        {
            // Only six-character yyMMdd values are read, with "20" put in front to form yyyyMMdd;
            // other lengths give null. Six characters that aren't a valid date throw, which ends a
            // Decode call with null.
            return string.IsNullOrWhiteSpace(value) || value.Length != 6 ? null : (DateTime?)
                DateTime.ParseExact(value.Insert(0, "20"), "yyyyMMdd", null);
        }

        private static void SetSerialnoList(ScannerData scannerData, string serialnoListString, string serialnoListSeparator)
        {
            scannerData.SerialnoList = GetList(serialnoListString, serialnoListSeparator);
        }

        /// <summary>
        /// Blank input gives null. Otherwise the text is split on separator, or on a comma if none
        /// is given, with empty pieces dropped and each piece trimmed, so "A, B,,C" gives A, B and
        /// C.
        /// </summary>
        private static List<string> GetList(string value, string separator = null)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(separator))
            {
                separator = ",";
            }

            return value.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
        }

        /// <summary>
        /// Tells whether a rule's screen value applies now: a blank value applies everywhere,
        /// "routine_screen" must match both CurrentRoutine and CurrentScreen ignoring case, and a
        /// value without an underscore is checked only against CurrentScreen.
        /// </summary>
        private bool ValidateScreen(string screen)
        {
            try
            {
                // Configs may apply only within a screen, and not in the rest of that routine.
                // E.g. ignore customers should not apply to wholesale customers, only retail customers. The screen for retailcustomers id "retail_retailcustomers".
                // The screen should be named "retail_retailcustomers", but should also be named "retailcustomers", to remain compatibility with earlier version, which used a different screen format.

                if (string.IsNullOrWhiteSpace(screen))
                {
                    return true;
                }

                string currentRoutine = "";
                // Only the first two parts are used: "a_b_c" reads as routine a and screen b, and
                // "retail_" leaves a blank screen, so only the routine is checked.
                string[] split = screen.Split('_');
                if (split.Length > 1)
                {
                    currentRoutine = split[0];
                    screen = split[1];
                }

                if (!string.IsNullOrWhiteSpace(currentRoutine) && !currentRoutine.EqualsIgnoreCase(CurrentSession.Instance.CurrentRoutine))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(screen) && !screen.EqualsIgnoreCase(CurrentSession.Instance.CurrentScreen))
                {
                    return false;
                }
            }
            catch
            {
            }

            // If a check throws, the rule still counts as applying.
            return true;
        }
    }
}
