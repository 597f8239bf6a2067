using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Sales.Clients.Business
{
    public partial class BusinessClientPanelViewModel : ObservableObject
    {
    }
}
