/*
 * Plain settings holder with one ApiUrl string and no checks.
 */
namespace PRINEDEX.Models
{
    public class FiscalPrinterProperty
    {
        public string ApiUrl { get; set; }
    }
}
