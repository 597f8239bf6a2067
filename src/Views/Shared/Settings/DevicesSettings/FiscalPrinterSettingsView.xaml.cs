/*
 * Code-behind for the fiscal printer settings control, with no logic beyond loading its XAML
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.DevicesSettings
{
    /// <summary>
    /// Interaction logic for FiscalPrinterSettingsView.xaml
    /// </summary>
    public partial class FiscalPrinterSettingsView : UserControl
    {
        public FiscalPrinterSettingsView()
        {
            InitializeComponent();
        }
    }
}
