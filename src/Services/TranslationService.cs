/*
 * Resolves text by resource key from the running WPF application's resources.
 */
using System.Windows;
using PRINEDEX.Interfaces;

namespace PRINEDEX.Services
{
    public class TranslationService : ITranslationService
    {
        public string GetString(string key)
        {
            if (Application.Current.Resources.Contains(key))
            {
                // A resource that is not a string returns the key itself, the same as a missing
                // key.
                return Application.Current.Resources[key] as string ?? key;
            }
            return key;
        }
    }
}
