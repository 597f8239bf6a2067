/*
 * Keeps the fiscal printer's API base URL as a user-scoped setting on one synchronized shared
 * instance, with a fixed local-network default.
 */
using System.Configuration;

namespace PRINEDEX.Configuration
{
    public sealed class FiscalPrinterSettings : ApplicationSettingsBase
    {
        private static readonly FiscalPrinterSettings _instance = (FiscalPrinterSettings)Synchronized(new FiscalPrinterSettings());
        public static FiscalPrinterSettings Instance => _instance;

        /// <summary>
        /// The default applies until SaveSettings stores a user value; the string is not checked to
        /// be a well-formed URL.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://192.168.000.188:8888/api/v1")]
        public string FiscalPrinterApiUrl
        {
            get => (string)this["FiscalPrinterApiUrl"];
            set => this["FiscalPrinterApiUrl"] = value;
        }

        public void SaveSettings()
        {
            try
            {
                // Errors from Save are swallowed after a console message, so callers cannot tell a
                // failed write.
                Save();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Błąd zapisu ustawień: " + ex.Message);
            }
        }
    }
}
