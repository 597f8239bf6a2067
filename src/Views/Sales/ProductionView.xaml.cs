using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales
{
    /// <summary>
    /// Interaction logic for ProductionView.xaml
    /// </summary>
    public partial class ProductionView : UserControl
    {
        /// <summary>
        /// Loads the markup; named elements stay null until this has run.
        /// </summary>
        public ProductionView()
        {
            InitializeComponent();
        }
    }
}
