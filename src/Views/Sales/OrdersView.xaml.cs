using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales
{
    /// <summary>
    /// Interaction logic for OrdersView.xaml
    /// </summary>
    public partial class OrdersView : UserControl
    {
        /// <summary>
        /// Loads the markup; named elements stay null until this has run.
        /// </summary>
        public OrdersView()
        {
            InitializeComponent();
        }
    }
}
