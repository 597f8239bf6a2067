/*
 * Code-behind for the new standard client form control.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales.Clients.Standard
{
    /// <summary>
    /// Interaction logic for NewStandardClientView.xaml
    /// </summary>
    public partial class NewStandardClientView : UserControl
    {
        public NewStandardClientView()
        {
            // Generated from the XAML, InitializeComponent builds the element tree and fills the
            // named element fields.
            InitializeComponent();
        }
    }
}
