using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.Production
{
    public partial class ProductionViewModel : ObservableObject
    {
    }
}
