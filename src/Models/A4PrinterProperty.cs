/*
 * Plain settings holder with one Name string and no JSON mapping.
 */
namespace PRINEDEX.Models
{
        public class A4PrinterProperty
    {
        public string Name { get; set; }
    }
}
