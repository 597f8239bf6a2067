/*
 * Declares listing of standard clients and async add, update and delete, each returning a nullable
 * bool; delete takes only the id.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface IStandardClientService
    {
        List<ClientModel> GetStandardClients();
        Task<bool?> AddStandardClientAsync(ClientModel client);
        Task<bool?> UpdateStandardClientAsync(ClientModel client);
        Task<bool?> DeleteStandardClientAsync(int id);
    }
}
