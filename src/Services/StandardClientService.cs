/*
 * Exposes client operations under standard-client names by forwarding each call to the injected
 * IClientService. Add, update and delete hand back that service's task without awaiting it, and
 * the list comes straight from its GetStandardClients.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    public class StandardClientService : IStandardClientService
    {
        private readonly IClientService _clientService;

        public StandardClientService(IClientService clientService)
        {
            _clientService = clientService;
        }

        /// <summary>
        /// Every result, null included, is whatever the client service returns.
        /// </summary>
        public Task<bool?> AddStandardClientAsync(ClientModel client)
        {
            return _clientService.AddClientAsync(client);
        }

        public Task<bool?> DeleteStandardClientAsync(int id)
        {
            return _clientService.DeleteClientAsync(id); 
        }

        public List<ClientModel?> GetStandardClients()
        {
            return _clientService.GetStandardClients();
        }

        public Task<bool?> UpdateStandardClientAsync(ClientModel client)
        {
            return _clientService.UpdateClientAsync(client);
        }
    }
}
