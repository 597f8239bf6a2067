/*
 * Exposes business-client operations by forwarding each call straight to the injected client
 * service, with no checks or state of its own. Adds, deletes and updates use the general client
 * methods, while the listing asks the client service for its business subset.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for managing business clients
    /// </summary>
    /// <param name="clientService">Service for managing clients</param>
    public class BusinessClientService(IClientService clientService) : IBusinessClientService
    {
        private readonly IClientService _clientService = clientService; // Service for managing clients

        public Task<bool?> AddBusinessClientAsync(ClientModel client)
        {
            return _clientService.AddClientAsync(client);
        }

        public Task<bool?> DeleteBusinessClientAsync(int id)
        {
            return _clientService.DeleteClientAsync(id);
        }

        public List<ClientModel> GetBusinessClients()
        {
            // No filtering happens here; the subset comes entirely from the client service.
            return _clientService.GetBusinessClients();
        }

        public Task<bool?> UpdateBusinessClientAsync(ClientModel client)
        {
            return _clientService.UpdateClientAsync(client);
        }
    }
}
