/*
 * Builds the view for entering a new business client from its XAML; the constructor adds no other
 * logic.
 */
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales.Clients.Business
{
    /// <summary>
    /// Interaction logic for NewBusinessClientView.xaml
    /// </summary>
    public partial class NewBusinessClientView : UserControl
    {
        public NewBusinessClientView()
        {
            InitializeComponent();
        }
    }
}
