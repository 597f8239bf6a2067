/*
 * Declares navigation to a window chosen by its type parameter.
 */
using System.Windows;

namespace PRINEDEX.Interfaces
{
    public interface INavigationService
    {
        void NavigateTo<T>() where T : Window;
    }
}
