using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales
{
    /// <summary>
    /// Interaction logic for PosManagerView.xaml
    /// </summary>
    public partial class PosManagerView : UserControl
    {
        /// <summary>
        /// Loads the markup; named elements stay null until this has run.
        /// </summary>
        public PosManagerView()
        {
            InitializeComponent();
        }
    }
}
