using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PelleRix.Tests
{
    public class UrlAndConfigTests
    {
        [Fact]
        public void QueryUrlCarriesLimitFilterJsonAndEscapedParams()
        {
            // With the bool the filter carries the operator "="; without it the operator
            // serializes as null. "A&1" shows the value is escaped, so its '&' can't split the
            // query.
            var filters = new List<UrlFilter> { new UrlFilter("productno", true, "A&1"), new UrlFilter("query", "bolt") };
            var url = new UrlServiceFactory().CreateQueryService("products", "1.0", "C1", 100, filters, new Dictionary<string, dynamic> { { "customerno", "4 2" } });

            Assert.StartsWith("C1/1.0/products/?limit=100&filter=", url);
            Assert.EndsWith("&customerno=4%202", url);
            // The text between "filter=" and the next '&'. This only works because escaping has
            // turned every '&' inside the filter into %26.
            var filter = Uri.UnescapeDataString(url.Split(new[] { "filter=" }, StringSplitOptions.None)[1].Split('&')[0]);
            var array = JArray.Parse(filter);
            Assert.Equal("productno", (string)array[0]["property"]);
            Assert.Equal("A&1", (string)array[0]["value"]);
            Assert.Equal("=", (string)array[0]["operator"]);
            Assert.Equal(JTokenType.Null, array[1]["operator"].Type);

            // With a limit of 0 there is no limit parameter, and with no extra parameters nothing
            // follows the filter.
            Assert.Equal("C1/2.0/query/batches/?filter=" + Uri.EscapeDataString("[{\"property\":\"batchno\",\"value\":\"B1\",\"operator\":\"=\"}]"),
                new UrlServiceFactory().CreateQueryService("batches", "2.0", "C1", 0, new List<UrlFilter> { new UrlFilter("batchno", true, "B1") }));
        }

        [Fact]
        public void ConfigSettingsIgnoreCaseAndAreLowercasedUnlessAsked()
        {
            // ConfigService reads this global dictionary, so every test that depends on config
            // assigns its own first.
            GlobalContext.Instance.Config = JsonConvert.DeserializeObject<IDictionary<string, IDictionary<string, string>>>(
                "{\"Pickinglist\":{\"DeliveryMethod\":\"True\",\"Printer\":\"Dock A\"}}");
            var config = new ConfigService();

            // Section and key match in any case, and the value comes back lowercased ("True" gives
            // "true") unless the third argument is true.
            Assert.Equal("true", config.GetSetting("PICKINGLIST", "deliverymethod"));
            Assert.Equal("Dock A", config.GetSetting("pickinglist", "PRINTER", true));
            // A missing key or a missing section both give "", not null.
            Assert.Equal("", config.GetSetting("pickinglist", "missing"));
            Assert.Equal("", config.GetSetting("stockcount", "enabled"));
        }
    }

    public class GS1DecoderTests
    {
        [Fact]
        public void ReadsTheApplicationIdentifiersOfAGs1Barcode()
        {
            var decoder = new GS1Decoder();
            var data = decoder.Decode("]C10105701234567892" + "10LOT7\u001d" + "1725123" + "0" + "21SN-9\u001d" + "3712", "0");

            // The GTIN comes back as 13 digits, with the leading zero of the 14-digit field
            // dropped.
            Assert.Equal("5701234567892", data.GTIN);
            Assert.Equal("LOT7", data.Batchno);
            Assert.Equal(new DateTime(2025, 12, 30), data.ExpiryDate);
            Assert.Equal("SN-9", data.Serialno);
            Assert.Equal(12, data.Quantity);
            // GetNextAI hands out the identifiers in the order they were read.
            Assert.Equal("01", decoder.GetNextAI());
            Assert.Equal("10", decoder.GetNextAI());
        }

        [Fact]
        public void PlainBarcodesAreNotGs1()
        {
            var decoder = new GS1Decoder();
            // Without a symbology prefix, an EAN13 is not GS1 even when it begins like AI 10.
            Assert.Null(decoder.Decode("5701234567892"));
            Assert.Null(decoder.Decode("1012345678901"));
            // The data ends before the 14 digits that AI 01 needs.
            Assert.Null(decoder.Decode("01057012345678", "", 0));
            Assert.Null(decoder.Decode("0105701234567892", "", 20));
        }
    }
}
