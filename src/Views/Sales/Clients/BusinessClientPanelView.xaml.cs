/*
 * Code-behind for the business client panel, a UserControl with no logic beyond loading its XAML
 * markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Sales.Clients
{
    /// <summary>
    /// Interaction logic for BusinessClientPanelView.xaml
    /// </summary>
    public partial class BusinessClientPanelView : UserControl
    {
        public BusinessClientPanelView()
        {
            InitializeComponent();
        }
    }
}
