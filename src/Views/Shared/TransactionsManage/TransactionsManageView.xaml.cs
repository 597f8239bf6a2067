/*
 * User control code-behind that only loads its XAML-defined content, with no logic here.
 */
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.TransactionsManage
{
    public partial class TransactionsManageView : UserControl
    {
        public TransactionsManageView()
        {
            InitializeComponent();
        }
    }
}
