/*
 * Loads the standard clients list view from its XAML; the constructor does nothing else.
 */
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales.Clients.Standard
{
    public partial class StandardClientsListView : UserControl
    {
        public StandardClientsListView()
        {
            InitializeComponent();
        }
    }
}
