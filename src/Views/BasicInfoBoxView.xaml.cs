/*
 * Window code-behind whose only work is loading its XAML-defined content.
 */
using System.Windows;

namespace PRINEDEX.Views
{
    public partial class BasicInfoBoxView : Window
    {
        public BasicInfoBoxView()
        {
            InitializeComponent();
        }
    }
}
