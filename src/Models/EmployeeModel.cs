/*
 * Employee read from the JSON keys id and display_name.
 */
namespace PRINEDEX.Models
{
    public class EmployeeModel
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("display_name")]
        public string DisplayName { get; set; }
    }
}
