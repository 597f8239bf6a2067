/*
 * Device record read from the JSON keys id, id_shop, name and admin_pin.
 */
using System;

namespace PRINEDEX.Models
{
    public class DeviceInfoModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("id_shop")]
        public int IdShop { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("admin_pin")]
        public string AdminPin { get; set; }

        /// <summary>
        /// Type has no JsonProperty attribute, so Newtonsoft matches it by its own property name.
        /// </summary>
        public string Type { get; set; }
    }
}
