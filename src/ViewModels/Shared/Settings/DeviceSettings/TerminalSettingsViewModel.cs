/*
 * Copies the payment terminal's TID and port from TerminalSettings.Instance into a
 * TerminalProperty when built. Edits stay in that copy until the Save command writes them back.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Configuration;
using PRINEDEX.Models;

namespace PRINEDEX.ViewModels.Shared.Settings.DeviceSettings
{
    /// <summary>
    /// The payment terminal's TID and port, as held in TerminalSettings.
    /// </summary>
    public partial class TerminalSettingsViewModel : ObservableObject
    {
        [ObservableProperty]
        private TerminalProperty _terminalProperty;

        public TerminalSettingsViewModel()
        {
            _terminalProperty = new TerminalProperty
            {
                TID = TerminalSettings.Instance.TerminalTID,
                Port = TerminalSettings.Instance.TerminalPort
            };
        }

        [RelayCommand]
        private void Save()
        {
            TerminalSettings.Instance.TerminalTID = TerminalProperty.TID;
            TerminalSettings.Instance.TerminalPort = TerminalProperty.Port;
            // Both fields are assigned before this call, so the one save stores the TID and the
            // port together.
            TerminalSettings.Instance.SaveSettings();
        }
    }
}
