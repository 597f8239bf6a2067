/*
 * Declares generic HTTP-style calls keyed by endpoint strings, plus a setter that puts a token
 * into the auth header.
 */
namespace PRINEDEX.Interfaces
{
    public interface IApiService
    {
        Task<T> GetAsync<T>(string endpoint);
        Task<int?> PostAsync<TRequest>(string endpoint, TRequest data);
        Task<bool> DeleteAsync(string endpoint);
        Task<bool> PatchAsync<TRequest>(string endpoint, TRequest data);
        void SetAuthHeader(string token);
    }
}
