/*
 * Code-behind for the other options bar control; construction only builds the XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.OtherSettings
{
    /// <summary>
    /// Interaction logic for OtherOptionsBarView.xaml
    /// </summary>
    public partial class OtherOptionsBarView : UserControl
    {
        public OtherOptionsBarView()
        {
            InitializeComponent();
        }
    }
}
