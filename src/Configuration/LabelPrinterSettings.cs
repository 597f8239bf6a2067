/*
 * Holds the label printer name as a user-scoped setting on one shared, synchronized instance. The
 * value persists only when SaveSettings is called.
 */
using System.Configuration;

namespace PRINEDEX.Configuration
{
    public sealed class LabelPrinterSettings : ApplicationSettingsBase
    {
        private static readonly LabelPrinterSettings _instance = (LabelPrinterSettings)Synchronized(new LabelPrinterSettings());
        public static LabelPrinterSettings Instance => _instance;

        [UserScopedSetting]
        [DefaultSettingValue("test")]
        public string LabelPrinterName
        {
            get => (string)this["LabelPrinterName"];
            set => this["LabelPrinterName"] = value;
        }

        public void SaveSettings()
        {
            try
            {
                // A failed save is only printed to the console. Callers get no error, and the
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
