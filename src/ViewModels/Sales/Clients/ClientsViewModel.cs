using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Sales.Clients
{
    public partial class ClientsViewModel : ObservableObject
    {
    }
}
