using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Sales.Clients.Standard
{
    public partial class NewStandardClientViewModel : ObservableObject
    {
    }
}
