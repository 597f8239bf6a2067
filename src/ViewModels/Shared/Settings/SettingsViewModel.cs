using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.Settings
{
    public partial class SettingsViewModel : ObservableObject
    {
    }
}
