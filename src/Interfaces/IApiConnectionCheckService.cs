/*
 * Declares one asynchronous API connection check that returns a three-state nullable bool.
 */
namespace PRINEDEX.Interfaces
{
    public interface IApiConnectionCheckService
    {
        Task<bool?> CheckConnectionAndHandleAsync();
    }
}
