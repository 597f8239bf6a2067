/*
 * Startup window that loads its XAML and binds to the injected startup view model.
 */
using System.Windows;
using PRINEDEX.ViewModels;

namespace PRINEDEX.Views
{
    public partial class StartupView : Window
    {
        public StartupView(StartupViewModel startupViewModel)
        {
            InitializeComponent();
            DataContext = startupViewModel;
        }
    }
}
