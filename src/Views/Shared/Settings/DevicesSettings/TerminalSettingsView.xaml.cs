/*
 * Code-behind for the terminal settings control, which loads its XAML markup and adds nothing
 * else.
 */
using System.Windows;
using System.Windows.Controls;




namespace PRINEDEX.Views.Shared.Settings.DevicesSettings
{
    /// <summary>
    /// Interaction logic for TerminalSettingsView.xaml
    /// </summary>
    public partial class TerminalSettingsView : UserControl
    {
        public TerminalSettingsView()
        {
            InitializeComponent();
        }
    }
}
