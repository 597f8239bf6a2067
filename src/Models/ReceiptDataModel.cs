/*
 * Defines the receipt request shape serialized with Newtonsoft: a receipt object holding a list of
 * items, each wrapping an article, plus a summary with total and pay_in.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PRINEDEX.Models
{
    public class ReceiptDataModel
    {
        public ReceiptDataModel()
        {
        }
    }

    public class ReceiptRequestModel
    {
        [JsonProperty("receipt")]
        public ReceiptData Receipt { get; set; }
    }

    public class ReceiptData
    {
        [JsonProperty("items")]
        public List<ReceiptItem> Items { get; set; }

        [JsonProperty("summary")]
        public ReceiptSummary Summary { get; set; }
    }

    public class ReceiptItem
    {
        [JsonProperty("article")]
        public ArticleData Article { get; set; }
    }

    /// <summary>
    /// Every article value is a string, as are the summary fields, so callers must format prices,
    /// quantities and totals as text before assigning them, and the JSON carries them as strings
    /// rather than numbers.
    /// </summary>
    public class ArticleData
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("ptu")]
        public string PTU { get; set; }

        [JsonProperty("price")]
        public string Price { get; set; }

        [JsonProperty("quantity")]
        public string Quantity { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    public class ReceiptSummary
    {
        [JsonProperty("total")]
        public string Total { get; set; }

        [JsonProperty("pay_in")]
        public string PayIn { get; set; }
    }
}
