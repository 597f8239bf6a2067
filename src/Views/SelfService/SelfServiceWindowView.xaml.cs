/*
 * Code-behind for the self-service window; construction only runs InitializeComponent to build the
 * window defined in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

using PRINEDEX.Helpers.Converters;
using System.Windows.Shell;

namespace PRINEDEX.Views.SelfService
{
    /// <summary>
    /// Interaction logic for SelfServiceWindowView.xaml
    /// </summary>
    public partial class SelfServiceWindowView : Window
    {
        public SelfServiceWindowView()
        {
            InitializeComponent();
        }
    }
}
