/*
 * Declares showing a window of type TView for a given view model and returning the nullable bool
 * dialog result.
 */
using System.Windows;

namespace PRINEDEX.Interfaces
{
    public interface IDialogService
    {
        bool? ShowDialog<TView, TViewModel>(TViewModel viewModel) where TView : Window;
    }
}
