using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Sales.Orders
{
    public partial class OrdersViewModel : ObservableObject
    {
    }
}
