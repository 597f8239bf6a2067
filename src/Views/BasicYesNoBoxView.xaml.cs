/*
 * Window code-behind that does nothing beyond loading its XAML-defined content.
 */
using System.Windows;

namespace PRINEDEX.Views
{
    public partial class BasicYesNoBoxView : Window
    {
        public BasicYesNoBoxView()
        {
            InitializeComponent();
        }
    }
}
