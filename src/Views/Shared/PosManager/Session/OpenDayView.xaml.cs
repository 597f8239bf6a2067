/*
 * Code-behind for the open-day session control, which loads its XAML layout and holds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.PosManager.Session
{
    /// <summary>
    /// Interaction logic for OpenDayView.xaml
    /// </summary>
    public partial class OpenDayView : UserControl
    {
        public OpenDayView()
        {
            InitializeComponent();
        }
    }
}
