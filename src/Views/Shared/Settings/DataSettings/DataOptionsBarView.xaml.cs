/*
 * Code-behind for the data options bar control; it builds its XAML layout and defines no further
 * members.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.Settings.DataSettings
{
    /// <summary>
    /// Interaction logic for DataOptionsBarView.xaml
    /// </summary>
    public partial class DataOptionsBarView : UserControl
    {
        public DataOptionsBarView()
        {
            InitializeComponent();
        }

        
    }
}
