/*
 * Category group read from the JSON keys id and name.
 */
namespace PRINEDEX.Models
{
    public class CategoryGroupModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
    }
}
