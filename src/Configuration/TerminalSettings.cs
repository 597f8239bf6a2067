/*
 * Holds the TerminalTID and TerminalPort values as user-scoped settings on one synchronized shared
 * instance. SaveSettings persists both together.
 */
using System.Configuration;

namespace PRINEDEX.Configuration
{
    public sealed class TerminalSettings : ApplicationSettingsBase
    {
        private static readonly TerminalSettings _instance = (TerminalSettings)Synchronized(new TerminalSettings());
        public static TerminalSettings Instance => _instance;

        /// <summary>
        /// Defaults apply until a saved user value exists; neither the ID nor the port string is
        /// checked for format here.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("00000000")]
        public string TerminalTID
        {
            get => (string)this["TerminalTID"];
            set => this["TerminalTID"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("COM1")]
        public string TerminalPort
        {
            get => (string)this["TerminalPort"];
            set => this["TerminalPort"] = value;
        }

        public void SaveSettings()
        {
            try
            {
                // A failing save only writes a console message and does not throw to the caller.
                Save();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Błąd zapisu ustawień: " + ex.Message);
            }
        }
    }
}
