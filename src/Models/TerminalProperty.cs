/*
 * Holds two string settings, TID and Port, with no validation.
 */
namespace PRINEDEX.Models
{
    public class TerminalProperty
    { 
        public string TID { get; set; }
        public string Port { get; set; }
    }
}
