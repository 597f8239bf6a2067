using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels;
using PRINEDEX.Views;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service that checks internet connectivity and handles user prompts when connection fails
    /// </summary>
    /// <param name="networkService">Service used to check internet connectivity</param>
    /// <param name="dialogService">Service for displaying dialogs to the user</param>
    /// <param name="translationService">Service for retrieving localized strings</param>
    public class ConnectionCheckService(
        NetworkService networkService,
        IDialogService dialogService,
        ITranslationService translationService)
        : IConnectionCheckService
    {
        private readonly NetworkService _networkService = networkService; // Service for checking internet connectivity
        private readonly IDialogService _dialogService = dialogService; // Service for showing dialogs to the user
        private readonly ITranslationService _translationService = translationService; // Service for retrieving translations
        /// <summary>
        /// Checks whether the device is connected to the internet. If not, prompts the user to retry
        /// </summary>
        /// <returns>True if internet connection is available, null if user chose to exit the application</returns>
        public async Task<bool?> CheckInternetAndHandleAsync()
        {
            // This only checks that a network interface is up, not that the back-office or printer
            // API can be reached.
            if (!await _networkService.CheckInternetConnectionAsync()) // Check if the device has an internet connection
            {
                var noNetworkConnectionViewModel = new BasicYesNoBoxViewModel( // Prepare dialog for no internet connection
                    _translationService.GetString("no_internet_connection"),
                    _translationService.GetString("yes"),
                    _translationService.GetString("close_app")
                );
                // Anything but true counts as exit, including a dialog closed without a choice,
                // which returns null.
                if (_dialogService.ShowDialog<BasicYesNoBoxView, BasicYesNoBoxViewModel>(noNetworkConnectionViewModel) == true) // Show dialog asking user to retry
                {
                    // Each confirmed retry adds one nested call, and the first successful check
                    // returns true up the chain.
                    return await CheckInternetAndHandleAsync(); // Retry the internet check
                }
                // Shutdown is run on the UI thread. This method still returns afterwards, so
                // callers must stop when they get null.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Application.Current.Shutdown(); // Close the application if user chooses to exit
                });
                return null; // Return null if the user decides to exit the application
            }
            return true; // Return true if the device is connected to the internet
        }
    }
}
