/*
 * Loads the business clients list view from its XAML; the constructor does nothing else.
 */
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales.Clients.Business
{
    public partial class BusinessClientsListView : UserControl
    {
        public BusinessClientsListView()
        {
            InitializeComponent();
        }
    }
}
