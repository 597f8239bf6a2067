using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.Settings.DataSettings
{
    public partial class DataOptionsBarViewModel : ObservableObject
    {
    }
}
