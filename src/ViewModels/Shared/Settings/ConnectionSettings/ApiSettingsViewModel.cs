using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings
{
    public partial class ApiSettingsViewModel : ObservableObject
    {
    }
}
