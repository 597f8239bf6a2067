using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.FastFood
{
    public partial class FastFoodMainShellViewModel : ObservableObject
    {
    }
}
