using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace PelleRix
{
    /// <summary>
    /// The helpers that the code calls by class name (Extensions.Get(order, "no")) or, after
    /// "using static PelleRix.Extensions;", by their bare name; each hands on to the extension
    /// method of the same name.
    /// </summary>
    public static class Extensions
    {
        public static string Get(IDictionary<string, object> dictionary, string key, bool caseInsensitiveKey = false, bool trim = false) => dictionary.Get(key, caseInsensitiveKey, trim);
        public static T Get<T>(IDictionary<string, object> dictionary, string key, bool caseInsensitiveKey = false, bool trim = false) => dictionary.Get<T>(key, caseInsensitiveKey, trim);
        public static List<IDictionary<string, object>> GetDictList(IDictionary<string, object> dictionary, string key) => dictionary.GetDictList(key);
        public static List<IDictionary<string, object>> ToDictionaryList(IEnumerable<object> items) => items.ToDictionaryList();
        public static IDictionary<string, object> MergeDictionaries(IDictionary<string, object>[] dictionaries) => dictionaries.MergeDictionaries();
        public static List<ListItem> ToListItemList(List<IDictionary<string, object>> items, string idKey, string nameKey, string extraKey = "") => items.ToListItemList(idKey, nameKey, extraKey);
        public static bool EqualsIgnoreCase(string value, string other, bool trim = true) => value.EqualsIgnoreCase(other, trim);
        public static string RemoveWhitespace(string value) => value.RemoveWhitespace();
        public static GridLength GetGridLength(double value, bool absolute = false) => value.GetGridLength(absolute);
        public static GridLength GetGridLength(int value, bool absolute = false) => value.GetGridLength(absolute);
    }

    /// <summary>
    /// Helpers for the dictionaries that records travel in (backend answers, local tables, files),
    /// for strings, and for the column widths of the list pages.
    /// </summary>
    public static class ExtensionMethods
    {
        #region Dictionary values
        /// <summary>
        /// The value under key as text; null when the key is missing or the value is null.
        /// Numbers are written the invariant way and booleans as "true"/"false".
        /// </summary>
        public static string Get(this IDictionary<string, object> dictionary, string key, bool caseInsensitiveKey = false, bool trim = false)
        {
            var text = ToText(GetValue(dictionary, key, caseInsensitiveKey));
            return trim ? text?.Trim() : text;
        }

        /// <summary>
        /// The value under key as text, or defaultValue when there is none.
        /// </summary>
        public static string Get(this IDictionary<string, object> dictionary, string key, string defaultValue)
        {
            return Get(dictionary, key) ?? defaultValue;
        }

        /// <summary>
        /// The value under key converted to T; default(T) when it is missing or can't be
        /// converted. Text such as "12.5", "true", "1" or an ISO date converts.
        /// </summary>
        public static T Get<T>(this IDictionary<string, object> dictionary, string key, bool caseInsensitiveKey = false, bool trim = false)
        {
            var value = GetValue(dictionary, key, caseInsensitiveKey);
            if (trim && value is string text)
            {
                value = text.Trim();
            }
            return Convert<T>(value);
        }

        public static string Get(this IDictionary<string, string> dictionary, string key, bool caseInsensitiveKey = false, bool trim = false)
        {
            return Get(dictionary?.ToDictionary(k => k.Key, k => (object)k.Value), key, caseInsensitiveKey, trim);
        }

        public static T Get<T>(this IDictionary<string, string> dictionary, string key, bool caseInsensitiveKey = false, bool trim = false)
        {
            return Get<T>(dictionary?.ToDictionary(k => k.Key, k => (object)k.Value), key, caseInsensitiveKey, trim);
        }

        public static bool ContainsKeyIgnoreCase(this IDictionary<string, object> dictionary, string key)
        {
            return dictionary?.Keys.Any(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase)) == true;
        }

        private static object GetValue(IDictionary<string, object> dictionary, string key, bool caseInsensitiveKey)
        {
            if (dictionary == null || key == null)
            {
                return null;
            }
            if (dictionary.TryGetValue(key, out var value))
            {
                return value;
            }
            return caseInsensitiveKey
                ? dictionary.FirstOrDefault(kvp => string.Equals(kvp.Key, key, StringComparison.OrdinalIgnoreCase)).Value
                : null;
        }

        private static string ToText(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case string text:
                    return text;
                case bool flag:
                    return flag ? "true" : "false";
                case JValue jValue:
                    return ToText(jValue.Value);
                case JToken token:
                    return token.ToString(Formatting.None);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }

        private static T Convert<T>(object value)
        {
            try
            {
                if (value is JValue jValue)
                {
                    value = jValue.Value;
                }
                if (value == null)
                {
                    return default;
                }
                if (value is T typed)
                {
                    return typed;
                }

                var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                var text = ToText(value);
                object result;
                if (type == typeof(string))
                {
                    result = text;
                }
                else if (type == typeof(bool))
                {
                    result = text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase)
                        || (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var number) && number != 0);
                }
                else if (type.IsEnum)
                {
                    result = Enum.Parse(type, text, true);
                }
                else if (type == typeof(DateTime))
                {
                    result = DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                }
                else if (value is JToken token)
                {
                    return token.ToObject<T>();
                }
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                {
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        return default;
                    }
                    result = System.Convert.ChangeType(value is string ? text.Trim() : value, type, CultureInfo.InvariantCulture);
                }
                else
                {
                    return JToken.FromObject(value).ToObject<T>();
                }
                return (T)result;
            }
            catch
            {
                return default;
            }
        }

        /// <summary>
        /// The list of records under key (an array read from JSON or a list of dictionaries); an
        /// empty list when there is none. An array read from JSON is put back as the list, so
        /// changes to the records stay on the dictionary.
        /// </summary>
        public static List<IDictionary<string, object>> GetDictList(this IDictionary<string, object> dictionary, string key)
        {
            var value = GetValue(dictionary, key, false);
            if (value is List<IDictionary<string, object>> list)
            {
                return list;
            }
            if (!(value is IEnumerable items) || value is string)
            {
                return new List<IDictionary<string, object>>();
            }

            list = items.Cast<object>().ToDictionaryList();
            try
            {
                dictionary[key] = list;
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// Turns the records of a backend answer (JSON objects) into dictionaries whose keys ignore
        /// case; nested objects become dictionaries and nested arrays lists of objects.
        /// </summary>
        public static List<IDictionary<string, object>> ToDictionaryList(this IEnumerable<object> items)
        {
            var list = new List<IDictionary<string, object>>();
            foreach (var item in items ?? Enumerable.Empty<object>())
            {
                if (item is IDictionary<string, object> dictionary)
                {
                    list.Add(dictionary);
                }
                else if (item != null)
                {
                    var token = item as JToken ?? JToken.FromObject(item);
                    if (FromToken(token) is IDictionary<string, object> record)
                    {
                        list.Add(record);
                    }
                }
            }
            return list;
        }

        private static object FromToken(JToken token)
        {
            switch (token)
            {
                case JObject jObject:
                    var dictionary = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (var property in jObject.Properties())
                    {
                        dictionary[property.Name] = FromToken(property.Value);
                    }
                    return dictionary;
                case JArray jArray:
                    return jArray.Select(FromToken).ToList();
                case JValue jValue:
                    return jValue.Value;
                default:
                    return token?.ToString();
            }
        }

        public static ObservableDictionary<string, object> ToObservable(this IDictionary<string, object> dictionary)
        {
            var comparer = (dictionary as Dictionary<string, object>)?.Comparer ?? StringComparer.OrdinalIgnoreCase;
            var observable = new ObservableDictionary<string, object>(comparer);
            foreach (var kvp in dictionary ?? new Dictionary<string, object>())
            {
                observable[kvp.Key] = kvp.Value;
            }
            return observable;
        }

        /// <summary>
        /// Copies every value of values onto the dictionary.
        /// </summary>
        public static void SetValues(this IDictionary<string, object> dictionary, IDictionary<string, object> values)
        {
            foreach (var kvp in values ?? new Dictionary<string, object>())
            {
                dictionary[kvp.Key] = kvp.Value;
            }
        }

        /// <summary>
        /// The records sorted by the fields named in orderBy (comma separated, the first one
        /// first): numbers by value, the rest as text ignoring case.
        /// </summary>
        public static List<IDictionary<string, object>> Order(this List<IDictionary<string, object>> items, string orderBy)
        {
            IOrderedEnumerable<IDictionary<string, object>> ordered = null;
            foreach (var key in orderBy.Split(',').Select(k => k.Trim()).Where(k => k != ""))
            {
                ordered = ordered == null ? items.OrderBy(i => i.Get(key, true), OrderComparer.Instance) : ordered.ThenBy(i => i.Get(key, true), OrderComparer.Instance);
            }
            return ordered?.ToList() ?? items;
        }

        private class OrderComparer : IComparer<string>
        {
            public static readonly OrderComparer Instance = new OrderComparer();

            public int Compare(string x, string y) =>
                double.TryParse(x, NumberStyles.Any, CultureInfo.InvariantCulture, out var a) && double.TryParse(y, NumberStyles.Any, CultureInfo.InvariantCulture, out var b)
                    ? a.CompareTo(b) : string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// One dictionary holding the keys of all; where a key is in several, the first one's
        /// value is kept. Null entries are skipped.
        /// </summary>
        public static IDictionary<string, object> MergeDictionaries(this IDictionary<string, object>[] dictionaries)
        {
            var merged = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var dictionary in dictionaries.Where(d => d != null))
            {
                foreach (var kvp in dictionary.Where(kvp => !merged.ContainsKey(kvp.Key)))
                {
                    merged[kvp.Key] = kvp.Value;
                }
            }
            return merged;
        }

        /// <summary>
        /// Values as the local database stores them: lists, records and JSON as JSON text, dates as
        /// ISO text, booleans as "true"/"false".
        /// </summary>
        public static IDictionary<string, dynamic> AdjustTypes(this IDictionary<string, object> dictionary)
        {
            var adjusted = new Dictionary<string, object>();
            foreach (var kvp in dictionary)
            {
                var value = kvp.Value is JValue jValue ? jValue.Value : kvp.Value;
                if (value is DateTime date)
                {
                    value = date.ToString("o", CultureInfo.InvariantCulture);
                }
                else if (value is bool flag)
                {
                    value = flag ? "true" : "false";
                }
                else if (value is JToken || (value is IEnumerable && !(value is string)))
                {
                    value = JsonConvert.SerializeObject(value);
                }
                adjusted[kvp.Key] = value;
            }
            return adjusted;
        }

        /// <summary>
        /// Filters for equal values, one per entry.
        /// </summary>
        public static List<UrlFilter> ToUrlFilter(this IDictionary<string, object> filter)
        {
            return filter.Select(kvp => new UrlFilter(kvp.Key, true, kvp.Value)).ToList();
        }

        /// <summary>
        /// The filter URL parameter: the JSON array
        /// [{"property":..,"value":..,"operator":..}] (with "ftype" where set), escaped for a URL.
        /// </summary>
        public static string ToFilterString(this List<UrlFilter> filters)
        {
            var list = filters.Select(f =>
            {
                var filter = new Dictionary<string, object> { { "property", f.Property }, { "value", f.Value }, { "operator", f.Operator } };
                if (f.FType != null)
                {
                    filter["ftype"] = f.FType;
                }
                return filter;
            });
            return Uri.EscapeDataString(JsonConvert.SerializeObject(list));
        }

        public static List<ListItem> ToListItemList(this List<IDictionary<string, object>> items, string idKey, string nameKey, string extraKey = "")
        {
            return items.Select(i => new ListItem
            {
                Id = i.Get(idKey, true),
                Name = i.Get(nameKey, true),
                Extra = string.IsNullOrEmpty(extraKey) ? null : i.Get(extraKey, true),
            }).ToList();
        }

        /// <summary>
        /// Unit rows (unit, unitname, factor) shown with all three in the name.
        /// </summary>
        public static List<ListItem> ToUnitList(this List<ListItem> items)
        {
            return items.Select(i => new ListItem { Id = i.Id, Name = $"{i.Name} ({i.Id}) x {i.Extra}", Extra = i.Extra }).ToList();
        }

        public static IDictionary<string, object> ToExpando(this ScannerData scannerData)
        {
            IDictionary<string, object> expando = new ExpandoObject();
            foreach (var kvp in scannerData.ToDict())
            {
                expando[kvp.Key] = kvp.Value;
            }
            return expando;
        }
        #endregion

        #region Orders
        /// <summary>
        /// Puts the logged-in employee on an order that is sent.
        /// </summary>
        public static void SetEmployeeOnOrder(this IDictionary<string, object> order, string routine)
        {
            order["employee"] = CurrentSession.Instance.LoginSettings.Employee;
            order["employeename"] = CurrentSession.Instance.LoginSettings.Employeename;
        }

        public static void SetEmployeeOnLine(this IDictionary<string, object> line)
        {
            line["employee"] = CurrentSession.Instance.LoginSettings.Employee;
            line["employeename"] = CurrentSession.Instance.LoginSettings.Employeename;
        }

        /// <summary>
        /// Puts the values chosen on this device (device config) on an order that is sent.
        /// </summary>
        public static void SetCfgValuesOnOrder(this IDictionary<string, object> order, IDictionary<string, object> deviceConfig, string routine)
        {
            foreach (var kvp in deviceConfig ?? new Dictionary<string, object>())
            {
                order[kvp.Key] = kvp.Value;
            }
        }
        #endregion

        #region Strings
        /// <summary>
        /// Compares without regard to case; with trim, leading and trailing spaces don't count.
        /// </summary>
        public static bool EqualsIgnoreCase(this string value, string other, bool trim = true)
        {
            return string.Equals(trim ? value?.Trim() : value, trim ? other?.Trim() : other, StringComparison.OrdinalIgnoreCase);
        }

        public static bool ContainsIgnoreCase(this string value, string part)
        {
            return value != null && part != null && value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        public static bool ContainsIgnoreCase(this IEnumerable<string> values, string value)
        {
            return values?.Any(v => string.Equals(v, value, StringComparison.OrdinalIgnoreCase)) == true;
        }

        public static bool StartsWithIgnoreCase(this string value, string start)
        {
            return value != null && start != null && value.StartsWith(start, StringComparison.OrdinalIgnoreCase);
        }

        public static bool EndsWithIgnoreCase(this string value, string end)
        {
            return value != null && end != null && value.EndsWith(end, StringComparison.OrdinalIgnoreCase);
        }

        public static bool StartsWithAny(this string value, bool ignoreCase, IEnumerable<string> starts)
        {
            return value != null && starts.Any(s => value.StartsWith(s, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
        }

        public static bool IsNotNullOrWhiteSpace(this string value)
        {
            return !string.IsNullOrWhiteSpace(value);
        }

        public static string RemoveWhitespace(this string value)
        {
            return value == null ? null : new string(value.Where(c => !char.IsWhiteSpace(c)).ToArray());
        }

        public static string ToTitleCase(this string value)
        {
            return value == null ? null : CultureInfo.InvariantCulture.TextInfo.ToTitleCase(value.ToLowerInvariant());
        }

        public static bool IsValidRegex(this string pattern)
        {
            try
            {
                return !string.IsNullOrEmpty(pattern) && new Regex(pattern) != null;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public static bool MatchesRegex(this string value, string pattern)
        {
            return value != null && Regex.IsMatch(value, pattern);
        }

        public static string GetMd5Hash(this string value)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(value ?? ""));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        public static byte[] GetStreamAsBytes(this Stream stream)
        {
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// A column width: a share of the row (star), or with absolute a fixed size.
        /// </summary>
        public static GridLength GetGridLength(this double value, bool absolute = false)
        {
            return new GridLength(value, absolute ? GridUnitType.Absolute : GridUnitType.Star);
        }

        public static GridLength GetGridLength(this int value, bool absolute = false)
        {
            return GetGridLength((double)value, absolute);
        }
        #endregion
    }
}
