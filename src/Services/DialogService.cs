using PRINEDEX.Interfaces;
using PRINEDEX.Views;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for managing dialogs in the application
    /// </summary>
    /// <param name="serviceProvider">The service provider for retrieving services</param>
    public class DialogService(IServiceProvider serviceProvider) : IDialogService
    {
        private readonly IServiceProvider _serviceProvider = serviceProvider; // Service provider for retrieving services
        /// <summary>
        /// Shows a dialog with the specified view and view model
        /// </summary>
        /// <typeparam name="TView">Type of the view</typeparam>
        /// <typeparam name="TViewModel">Type of the view model</typeparam>
        /// <param name="viewModel">The view model for the dialog</param>
        /// <returns>The dialog result</returns>
        public bool? ShowDialog<TView, TViewModel>(TViewModel viewModel) where TView : Window
        {
            // Whether this is a new window depends on how TView is registered. A WPF window that
            // has been closed cannot be shown again.
            var window = _serviceProvider.GetRequiredService<TView>(); // Get the required view
            window.DataContext = viewModel; // Set the data context of the window to the view model
            if (viewModel is IClosableViewModel closableVM) // Check if the view model implements IClosableViewModel
            {
                // This replaces any earlier action, so the view model can only close the window it
                // was shown in most recently.
                closableVM.CloseDialogAction = (result) => // Set the close dialog action for windows
                {
                    // The view model may call this from any thread. DialogResult is only valid
                    // while the window is open as a dialog.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        window.DialogResult = result; // Set the dialog result
                        window.Close(); // Close the window
                    });
                };
            }
            // This blocks until the window closes, and returns null if it closed without a result
            // being set.
            return window.ShowDialog(); // Show the dialog and return the result
        }
    }
}
