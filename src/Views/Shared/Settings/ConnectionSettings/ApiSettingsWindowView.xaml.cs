/*
 * Code-behind for the API settings window, which loads its XAML-defined content at construction
 * and adds nothing else.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.ConnectionSettings
{
    /// <summary>
    /// Interaction logic for ApiSettingsWindowView.xaml
    /// </summary>
    public partial class ApiSettingsWindowView : Window
    {
        public ApiSettingsWindowView()
        {
            InitializeComponent();
        }
    }
}
