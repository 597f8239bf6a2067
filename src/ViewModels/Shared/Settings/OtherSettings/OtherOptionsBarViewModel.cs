using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.Settings.OtherSettings
{
    public partial class OtherOptionsBarViewModel : ObservableObject
    {
    }
}
