using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PelleRix
{
    /// <summary>
    /// Reads a GS1-128 / GS1 DataMatrix barcode: application identifiers (AIs) followed by their
    /// data, variable-length data ended by the FNC1 separator (GS, character 29). The
    /// human-readable form "(01)...(10)..." is read too. Anything else is not GS1: Decode then
    /// returns null.
    /// </summary>
    public class GS1Decoder : IGS1Decoder
    {
        private const char GroupSeparator = (char)29;

        /// <summary>
        /// AI prefix, AI length, data length, and whether that length is fixed (else a maximum).
        /// </summary>
        private static readonly (string Prefix, int AiLength, int DataLength, bool Fixed)[] Definitions =
        {
            ("00", 2, 18, true), ("01", 2, 14, true), ("02", 2, 14, true),
            ("10", 2, 20, false), ("11", 2, 6, true), ("12", 2, 6, true), ("13", 2, 6, true),
            ("15", 2, 6, true), ("16", 2, 6, true), ("17", 2, 6, true), ("20", 2, 2, true),
            ("21", 2, 20, false), ("22", 2, 20, false), ("235", 3, 28, false),
            ("240", 3, 30, false), ("241", 3, 30, false), ("242", 3, 6, false), ("250", 3, 30, false),
            ("251", 3, 30, false), ("253", 3, 30, false), ("254", 3, 20, false),
            ("30", 2, 8, false), ("31", 4, 6, true), ("32", 4, 6, true), ("33", 4, 6, true),
            ("34", 4, 6, true), ("35", 4, 6, true), ("36", 4, 6, true), ("37", 2, 8, false),
            ("400", 3, 30, false), ("401", 3, 30, false), ("402", 3, 17, true), ("403", 3, 30, false),
            ("41", 3, 13, true), ("420", 3, 20, false), ("421", 3, 12, false), ("422", 3, 3, true),
            ("7003", 4, 10, true), ("91", 2, 90, false), ("92", 2, 90, false), ("93", 2, 90, false),
            ("94", 2, 90, false), ("95", 2, 90, false), ("96", 2, 90, false), ("97", 2, 90, false),
            ("98", 2, 90, false), ("99", 2, 90, false),
        };

        private readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
        private int nextIndex;

        /// <summary>
        /// A GTIN (AI 01 or 02, 14 digits) that starts with cutLeadingDigit (for example "0") loses
        /// that digit, so it reads as the EAN-13 the products carry; a barcode shorter than
        /// minLength is not GS1.
        /// </summary>
        public ScannerData Decode(string input, string cutLeadingDigit = "", int minLength = 0)
        {
            values.Clear();
            nextIndex = 0;
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            var barcode = input.Trim();
            // Without a symbology identifier (such as ]C1 for GS1-128 or ]d2 for GS1 DataMatrix) or a
            // separator, digits are taken as GS1 only when they start with an SSCC or a GTIN, so
            // a plain EAN-13 such as 1012345678901 stays a GTIN.
            var marked = barcode.StartsWith("]") || barcode.IndexOf(GroupSeparator) >= 0;
            if (barcode.StartsWith("]"))
            {
                barcode = barcode.Length > 3 ? barcode.Substring(3) : "";
            }
            barcode = barcode.TrimStart(GroupSeparator);
            if (!marked && !barcode.StartsWith("(") && !new[] { "00", "01", "02" }.Any(barcode.StartsWith))
            {
                return null;
            }
            if (barcode.Length < minLength || !(barcode.StartsWith("(") ? ReadBracketed(barcode) : ReadPlain(barcode)))
            {
                values.Clear();
                return null;
            }

            var scannerData = new ScannerData
            {
                GTIN = GetValue("01") ?? GetValue("02"),
                Batchno = GetValue("10"),
                ProductionDate = GetDate("11"),
                PackagingDate = GetDate("13"),
                BestBeforeDate = GetDate("15"),
                ExpiryDate = GetDate("17"),
                ExpiryDateString = GetValue("17"),
                Serialno = GetValue("21"),
                Productno = GetValue("240"),
            };
            if (!string.IsNullOrEmpty(cutLeadingDigit) && scannerData.GTIN?.StartsWith(cutLeadingDigit) == true)
            {
                scannerData.GTIN = scannerData.GTIN.Substring(cutLeadingDigit.Length);
            }
            var quantity = GetValue("30") ?? GetValue("37");
            if (double.TryParse(quantity, NumberStyles.None, CultureInfo.InvariantCulture, out var count))
            {
                scannerData.Quantity = count;
            }
            return scannerData;
        }

        /// <summary>
        /// The data of the AI in the last barcode decoded; null when it had none.
        /// </summary>
        public string GetValue(string ai)
        {
            return values.Where(v => v.Key == ai).Select(v => v.Value).FirstOrDefault();
        }

        /// <summary>
        /// The AIs of the last barcode decoded, one per call, in barcode order; null after the
        /// last.
        /// </summary>
        public string GetNextAI()
        {
            return nextIndex < values.Count ? values[nextIndex++].Key : null;
        }

        private bool ReadPlain(string barcode)
        {
            var position = 0;
            while (position < barcode.Length)
            {
                var definition = Definitions.FirstOrDefault(d => string.CompareOrdinal(barcode, position, d.Prefix, 0, d.Prefix.Length) == 0);
                if (definition.Prefix == null || position + definition.AiLength > barcode.Length)
                {
                    return false;
                }
                var ai = barcode.Substring(position, definition.AiLength);
                position += definition.AiLength;

                int length;
                if (definition.Fixed)
                {
                    length = definition.DataLength;
                    if (position + length > barcode.Length)
                    {
                        return false;
                    }
                }
                else
                {
                    var end = barcode.IndexOf(GroupSeparator, position);
                    length = (end < 0 ? barcode.Length : end) - position;
                    if (length > definition.DataLength)
                    {
                        return false;
                    }
                }
                if (!Add(ai, barcode.Substring(position, length)))
                {
                    return false;
                }
                position += length;
                while (position < barcode.Length && barcode[position] == GroupSeparator)
                {
                    position++;
                }
            }
            return values.Count > 0;
        }

        private bool ReadBracketed(string barcode)
        {
            var parts = barcode.Split(new[] { '(' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var part in parts)
            {
                var close = part.IndexOf(')');
                if (close < 2)
                {
                    return false;
                }
                var ai = part.Substring(0, close);
                var definition = Definitions.FirstOrDefault(d => ai.StartsWith(d.Prefix) && ai.Length == d.AiLength);
                var data = part.Substring(close + 1).TrimEnd(GroupSeparator);
                if (definition.Prefix == null || (definition.Fixed ? data.Length != definition.DataLength : data.Length > definition.DataLength)
                    || !Add(ai, data))
                {
                    return false;
                }
            }
            return values.Count > 0;
        }

        /// <summary>
        /// Numeric AIs (GTIN, dates, counts) must hold digits only.
        /// </summary>
        private bool Add(string ai, string data)
        {
            var numeric = new[] { "00", "01", "02", "11", "12", "13", "15", "16", "17", "20", "30", "37" }.Contains(ai) || ai.StartsWith("3");
            if (data.Length == 0 || (numeric && !data.All(char.IsDigit)))
            {
                return false;
            }
            values.Add(new KeyValuePair<string, string>(ai, data));
            return true;
        }

        /// <summary>
        /// YYMMDD; a day of 00 means the last day of the month.
        /// </summary>
        private DateTime? GetDate(string ai)
        {
            var text = GetValue(ai);
            if (text == null || text.Length != 6)
            {
                return null;
            }
            var year = 2000 + int.Parse(text.Substring(0, 2));
            var month = int.Parse(text.Substring(2, 2));
            var day = int.Parse(text.Substring(4, 2));
            if (month < 1 || month > 12)
            {
                return null;
            }
            if (day == 0)
            {
                day = DateTime.DaysInMonth(year, month);
            }
            return day <= DateTime.DaysInMonth(year, month) ? new DateTime(year, month, day) : (DateTime?)null;
        }
    }
}
