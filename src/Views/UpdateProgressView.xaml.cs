/*
 * User control code-behind that does nothing but load its XAML content.
 */
using System.Windows.Controls;

namespace PRINEDEX.Views
{
    public partial class UpdateProgressView : UserControl
    {
        public UpdateProgressView()
        {
            InitializeComponent();
        }
    }
}
