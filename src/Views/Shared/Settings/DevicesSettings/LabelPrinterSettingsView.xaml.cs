/*
 * Code-behind for the label printer settings control; its constructor only runs
 * InitializeComponent on the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.DevicesSettings
{
    /// <summary>
    /// Interaction logic for LabelPrinterSettingsView.xaml
    /// </summary>
    public partial class LabelPrinterSettingsView : UserControl
    {
        public LabelPrinterSettingsView()
        {
            InitializeComponent();
        }
    }
}
