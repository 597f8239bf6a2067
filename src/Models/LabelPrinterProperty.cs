/*
 * Plain settings holder with one Name string and no JSON mapping.
 */
namespace PRINEDEX.Models
{
        public class LabelPrinterProperty
    {
        public string Name { get; set; }
    }
}
