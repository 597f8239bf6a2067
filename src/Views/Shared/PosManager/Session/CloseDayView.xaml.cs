/*
 * Code-behind for the close-day session control; the constructor just builds its XAML-defined
 * layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.PosManager.Session
{
    /// <summary>
    /// Interaction logic for CloseDayView.xaml
    /// </summary>
    public partial class CloseDayView : UserControl
    {
        public CloseDayView()
        {
            InitializeComponent();
        }
    }
}
