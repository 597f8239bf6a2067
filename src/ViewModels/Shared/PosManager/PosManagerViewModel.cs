using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.PosManager
{
    public partial class PosManagerViewModel : ObservableObject
    {
    }
}
