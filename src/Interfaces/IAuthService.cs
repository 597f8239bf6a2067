/*
 * Declares authentication, token refresh and token retrieval; authenticate and refresh report
 * success as a bool.
 */
namespace PRINEDEX.Interfaces
{
    public interface IAuthService
    {
        Task<bool> RefreshTokenAsync();
        string GetToken();
        Task<bool> AuthenticateAsync();
    }
}
