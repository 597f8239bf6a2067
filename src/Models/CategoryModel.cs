/*
 * Category read from the JSON keys id and name, with its list of groups.
 */
using System.Collections.Generic;

namespace PRINEDEX.Models
{
    public class CategoryModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// Starts as an empty list, so loops over Groups work when nothing fills it.
        /// </summary>
        public List<CategoryGroupModel> Groups { get; set; } = new List<CategoryGroupModel>();
    }
}
