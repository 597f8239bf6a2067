/*
 * Code-behind for the API settings control; construction only runs the XAML-generated
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.ConnectionSettings
{
    /// <summary>
    /// Interaction logic for ApiSettingsView.xaml
    /// </summary>
    public partial class ApiSettingsView : UserControl
    {
        public ApiSettingsView()
        {
            InitializeComponent();
        }
    }
}
