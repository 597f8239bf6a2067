/*
 * Code-behind for the connection options panel, a UserControl whose constructor only loads the
 * XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.ConnectionSettings
{
    /// <summary>
    /// Interaction logic for ConnectionOptionsPanelView.xaml
    /// </summary>
    public partial class ConnectionOptionsPanelView : UserControl
    {
        public ConnectionOptionsPanelView()
        {
            InitializeComponent();
        }
    }
}
