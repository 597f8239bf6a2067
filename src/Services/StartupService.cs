/*
 * Stores the API and auth services passed to its constructor; both are nullable and are accepted
 * without a null check.
 */
using System.Threading.Tasks;
using PRINEDEX.Interfaces;

namespace PRINEDEX.Services
{
    public class StartupService
    {
        private readonly IApiService? _apiService;
        private readonly IAuthService? _authService;

        public StartupService(IApiService? apiService, IAuthService? authService)
        {
            _apiService = apiService;
            _authService = authService;
        }

        public async Task InitializeAsync()
        {

        }
    }
}
