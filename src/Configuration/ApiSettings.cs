/*
 * Stores the API login, password and URL as user-scoped settings behind one synchronized shared
 * instance. Each property reads and writes the base indexer by a string key that must match the
 * property name. Changes persist only when SaveSettings is called.
 */
using System.Configuration;

namespace PRINEDEX.Configuration
{
    public sealed class ApiSettings : ApplicationSettingsBase
    {
        private static readonly ApiSettings _instance = (ApiSettings)Synchronized(new ApiSettings());
        public static ApiSettings Instance => _instance;

        [UserScopedSetting]
        [DefaultSettingValue("test")]
        public string ApiLogin
        {
            get => (string)this["ApiLogin"];
            set => this["ApiLogin"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("test")]
        public string ApiPassword
        {
            get => (string)this["ApiPassword"];
            set => this["ApiPassword"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("test")]
        public string ApiUrl
        {
            get => (string)this["ApiUrl"];
            set => this["ApiUrl"] = value;
        }

        public void SaveSettings()
        {
            try
            {
                // Save writes all three values in one call; an exception is caught and only
                // printed to the console.
                Save();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Błąd zapisu ustawień: " + ex.Message);
            }
        }
    }
}
