/*
 * Code-behind for the A4 printer settings control, which only loads its XAML markup when created.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.DevicesSettings
{
    /// <summary>
    /// Interaction logic for A4PrinterSettingsView.xaml
    /// </summary>
    public partial class A4PrinterSettingsView : UserControl
    {
        public A4PrinterSettingsView()
        {
            InitializeComponent();
        }
    }
}
