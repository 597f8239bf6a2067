/*
 * Declares client loading, synchronous lists of all, business or standard clients, and async add,
 * update and delete, each returning a nullable bool.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface IClientService
    {
        Task<bool?> CheckAndLoadClientsAsync();
        List<ClientModel> GetAllClients();
        List<ClientModel> GetBusinessClients();
        List<ClientModel> GetStandardClients();
        Task<bool?> AddClientAsync(ClientModel client);
        Task<bool?> UpdateClientAsync(ClientModel client);
        Task<bool?> DeleteClientAsync(int id);
    }
}
