/*
 * Plain holder for login, password and URL strings, with no checks.
 */
namespace PRINEDEX.Models
{
    public class ApiProperty
    {
        public string Login {get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
    }
}
