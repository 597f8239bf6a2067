/*
 * Confirms that the API can be reached by authenticating, and on failure lets the user correct the
 * API settings in a modal dialog. Confirming the dialog runs the whole check again, and closing it
 * any other way shuts the application down.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;
using System.Windows;
using PRINEDEX.Configuration;
using PRINEDEX.Interfaces;
using PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings;
using PRINEDEX.Views.Shared.Settings.ConnectionSettings;

namespace PRINEDEX.Services;

public class ApiConnectionCheckService : IApiConnectionCheckService
{
    private readonly IDialogService _dialogService;
    private readonly IServiceProvider _serviceProvider;

    public ApiConnectionCheckService(IDialogService dialogService, IServiceProvider serviceProvider)
    {
        _dialogService = dialogService;
        _serviceProvider = serviceProvider;
    }

    public async Task<bool?> CheckConnectionAndHandleAsync()
    {
        var authService = _serviceProvider.GetRequiredService<IAuthService>();

        if (!await authService.AuthenticateAsync())
        {
            var apiSettingsWindowVM = _serviceProvider.GetRequiredService<ApiSettingsWindowViewModel>();

            if (_dialogService.ShowDialog<ApiSettingsWindowView, ApiSettingsWindowViewModel>(apiSettingsWindowVM) ==
                true)
            {
                // The retry is recursive and has no limit, so each confirmed settings dialog leads
                // to another authentication attempt.
                return await CheckConnectionAndHandleAsync();
            }

            Application.Current.Dispatcher.Invoke(() => Application.Current.Shutdown());
            // Null tells the caller that the application is shutting down; this method never
            // returns false.
            return null;
        }

        return true;
    }
}
