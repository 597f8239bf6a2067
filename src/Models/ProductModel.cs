/*
 * Product record mapped from snake_case JSON, including its nested category object.
 */
namespace PRINEDEX.Models
{
    public class ProductModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string? Name { get; set; }

        /// <summary>
        /// Kept apart from the nested Category; product lists by category filter on this field.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id_category")]
        public int IdCategory { get; set; }

        [Newtonsoft.Json.JsonProperty("portion_price")]
        public decimal PortionPrice { get; set; }

        [Newtonsoft.Json.JsonProperty("portion_size")]
        public decimal PortionSize { get; set; }

        [Newtonsoft.Json.JsonProperty("in_stock")]
        public decimal InStock { get; set; }

        [Newtonsoft.Json.JsonProperty("tax_value_percent")]
        public int TaxValuePercent { get; set; }

        /// <summary>
        /// Sets the cart quantity step: 1 when true, 0.1 when false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_piece_based")]
        public bool IsPieceBased { get; set; }

        [Newtonsoft.Json.JsonProperty("category")]
        public CategoryModel Category { get; set; }
    }
}
