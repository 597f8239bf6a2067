/*
 * Code-behind for the standard client panel control, which only loads its XAML markup when
 * constructed.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales.Clients
{
    /// <summary>
    /// Interaction logic for StandardClientPanelView.xaml
    /// </summary>
    public partial class StandardClientPanelView : UserControl
    {
        public StandardClientPanelView()
        {
            InitializeComponent();
        }
    }
}
