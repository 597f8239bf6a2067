/*
 * User control code-behind that only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings
{
    public partial class SettingsView : UserControl
    {
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
