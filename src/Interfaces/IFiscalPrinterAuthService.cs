/*
 * Declares authentication, token refresh and token retrieval for the fiscal printer, with the same
 * shape as IAuthService.
 */
namespace PRINEDEX.Interfaces
{
    public interface IFiscalPrinterAuthService
    {
        Task<bool> RefreshTokenAsync();
        string GetToken();
        Task<bool> AuthenticateAsync();
    }
}
