using PRINEDEX.Interfaces;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service to handle navigation between windows in the application
    /// </summary>
    /// <param name="serviceProvider">Service provider used to resolve window instances</param>
    public class NavigationService(IServiceProvider serviceProvider) : INavigationService
    {
        private readonly IServiceProvider _serviceProvider = serviceProvider; // Service provider to resolve windows
        /// <summary>
        /// Navigates to the specified window type
        /// </summary>
        /// <typeparam name="T">Type of the window to navigate to</typeparam>
        public void NavigateTo<T>() where T : Window
        {
            // GetRequiredService throws if T is not registered. Show is non-modal and returns at
            // once.
            var window = _serviceProvider.GetRequiredService<T>();
            window?.Show();
        }
    }
}
