/*
 * Holds the A4 printer name as a user-scoped setting on one shared, synchronized instance. Changes
 * persist only when SaveSettings is called.
 */
using System.Configuration;

namespace PRINEDEX.Configuration
{
    public sealed class A4PrinterSettings : ApplicationSettingsBase
    {
        private static readonly A4PrinterSettings _instance = (A4PrinterSettings)Synchronized(new A4PrinterSettings());
        public static A4PrinterSettings Instance => _instance;

        [UserScopedSetting]
        [DefaultSettingValue("test")]
        public string A4PrinterName
        {
            get => (string)this["A4PrinterName"];
            set => this["A4PrinterName"] = value;
        }

        public void SaveSettings()
        {
            try
            {
                // A failed save is only printed to the console. The caller gets no error, and the
                // in-memory value keeps the change.
                Save();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Błąd zapisu ustawień: " + ex.Message);
            }
        }
    }
}
