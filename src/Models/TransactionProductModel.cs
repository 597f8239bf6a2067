using Newtonsoft.Json;

namespace PRINEDEX.Models
{
    /// <summary>
    /// Represents a product within a transaction.
    /// </summary>
    public class TransactionProductModel
    {
        /// <summary>
        /// Product detail ID
        /// </summary>
        [JsonProperty("id")]
        public int? Id { get; set; }

        /// <summary>
        /// Nullable, so a missing or null id_transaction in the JSON leaves it null. The
        /// non-nullable numeric fields below keep 0 when their keys are absent, but a JSON null for
        /// them fails deserialization. ItemTaxPercent decides the PTU letter on the fiscal receipt,
        /// and the two totals are sent to the printer as they arrive, without being recomputed.
        /// </summary>
        [JsonProperty("id_transaction")]
        public int? IdTransaction {  get; set; }

        /// <summary>
        /// Id of the product being sold
        /// </summary>
        [JsonProperty("id_product")]
        public int IdProduct { get; set; }

        /// <summary>
        /// Name of the product being sold
        /// </summary>
        [JsonProperty("product_name")]
        public string? ProductName { get; set; }

        /// <summary>
        /// Gross price per unit of the product
        /// </summary>
        [JsonProperty("unit_gross_price")]
        public decimal UnitGrossPrice { get; set; }

        /// <summary>
        /// Quantity of the product being sold
        /// </summary>
        [JsonProperty("quantity")]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Weight of the product
        /// </summary>
        [JsonProperty("weight")]
        public int? Weight { get; set; }

        /// <summary>
        /// Tax percentage applied to the product item
        /// </summary>
        [JsonProperty("item_tax_perc")]
        public int ItemTaxPercent { get; set; }

        /// <summary>
        /// Discount value applied to the product item
        /// </summary>
        [JsonProperty("item_discount_value")]
        public decimal ItemDiscountValue { get; set; }

        /// <summary>
        /// Total gross value of the product item after discount
        /// </summary>
        [JsonProperty("total_gross_value_after_discount")]
        public decimal TotalGrossValueAfterDiscount { get; set; }

        /// <summary>
        /// Total tax value of the product item after discount
        /// </summary>
        [JsonProperty("total_tax_value_after_discount")]
        public decimal TotalTaxValueAfterDiscount { get; set; }
    }

}
