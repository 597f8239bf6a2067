/*
 * Declares resolving a UserControl view either from a view model instance or from a view model
 * type given as a class type parameter.
 */
using System.Windows.Controls;

namespace PRINEDEX.Interfaces
{
    public interface IViewFactory
    {
        UserControl GetViewForViewModel(object viewModel);
        UserControl GetViewForViewModelType<TViewModel>() where TViewModel : class;
    }
}
