/*
 * Declares one async internet connectivity check that returns a nullable bool.
 */
namespace PRINEDEX.Interfaces
{
    public interface IConnectionCheckService
    {
        Task<bool?> CheckInternetAndHandleAsync();
    }
}
