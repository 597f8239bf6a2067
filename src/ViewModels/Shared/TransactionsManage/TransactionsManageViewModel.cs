using CommunityToolkit.Mvvm.ComponentModel;

namespace PRINEDEX.ViewModels.Shared.TransactionsManage
{
    public partial class TransactionsManageViewModel : ObservableObject
    {
    }
}
