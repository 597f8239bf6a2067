/*
 * Window code-behind that loads its XAML and suppresses scroll boundary feedback.
 */
using System.Windows;
using System.Windows.Input;

namespace PRINEDEX.Views
{
    public partial class EmployeePickerView : Window
    {
        public EmployeePickerView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Marking the event handled stops the whole window from bouncing when touch scrolling
        /// reaches an edge.
        /// </summary>
        private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            e.Handled = true;
        }
    }
}
