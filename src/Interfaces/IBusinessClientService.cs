/*
 * Declares listing of business clients and async add, update and delete, each returning a nullable
 * bool; delete takes only the id.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface IBusinessClientService
    {
        List<ClientModel> GetBusinessClients();
        Task<bool?> AddBusinessClientAsync(ClientModel client);
        Task<bool?> UpdateBusinessClientAsync(ClientModel client);
        Task<bool?> DeleteBusinessClientAsync(int id);
    }
}
