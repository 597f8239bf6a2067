/*
 * Client record mapped from snake_case JSON keys, covering identity, the B2B flag, company and tax
 * data, address, contact details, the deferral flag and a personal discount.
 */
namespace PRINEDEX.Models
{
    public class ClientModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("id_main_shop")]
        public int IdMainShop { get; set; }

        /// <summary>
        /// IsB2B and CanDeferral are plain bools, so a key missing from the JSON leaves them false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_b2b")]
        public bool IsB2B { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("surname")]
        public string Surname { get; set; }

        [Newtonsoft.Json.JsonProperty("company_name")]
        public string CompanyName { get; set; }

        [Newtonsoft.Json.JsonProperty("tax_number")]
        public string TaxNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("can_deferral")]
        public bool CanDeferral { get; set; }

        [Newtonsoft.Json.JsonProperty("street")]
        public string Street { get; set; }

        [Newtonsoft.Json.JsonProperty("street_number")]
        public string StreetNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("city")]
        public string City { get; set; }

        /// <summary>
        /// The JSON key zip maps to ZipCode, the only property here whose name does not follow its
        /// key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("zip")]
        public string ZipCode { get; set; }

        [Newtonsoft.Json.JsonProperty("phone")]
        public string Phone { get; set; }

        [Newtonsoft.Json.JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Held as an int, so only whole percentages can be stored.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("personal_discount_percent")]
        public int PersonalDiscountPercent { get; set; }
    }
}
