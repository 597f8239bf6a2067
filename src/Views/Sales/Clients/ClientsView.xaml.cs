using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales.Clients
{
    /// <summary>
    /// Interaction logic for ClientsView.xaml
    /// </summary>
    public partial class ClientsView : UserControl
    {
        /// <summary>
        /// Loads the markup; named elements stay null until this has run.
        /// </summary>
        public ClientsView()
        {
            InitializeComponent();
        }
    }
}
