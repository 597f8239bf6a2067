using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Sales
{
    public partial class SalesViewModel : ObservableObject
    {
    }
}
