/*
 * Declares lookup of a translated string by its key.
 */
namespace PRINEDEX.Interfaces
{
    public interface ITranslationService
    {
        string GetString(string key);
    }
}
