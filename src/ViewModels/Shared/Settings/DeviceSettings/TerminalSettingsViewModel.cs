using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.Settings.DeviceSettings
{
    public partial class TerminalSettingsViewModel : ObservableObject
    {
    }
}
