using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for managing clients
    /// </summary>
    /// <param name="baseApplicationServices">Base application services for common functionality</param>
    public partial class ClientService(BaseApplicationServices baseApplicationServices) : IClientService
    {
        private readonly BaseApplicationServices _baseApplicationServices = baseApplicationServices; // Base application services for common functionality
        /// <summary>
        /// All three lists start empty and are only replaced together, on a successful load.
        /// </summary>
        private List<ClientModel> _clients = []; // List of all clients, including standard and business clients
        private List<ClientModel> _businessClients = []; // List of business clients
        private List<ClientModel> _standardClients = []; // List of standard clients
        /// <summary>
        /// Checks and loads the list of clients from the API
        /// </summary>
        /// <returns>True if the list is successfully loaded, null otherwise</returns>
        public async Task<bool?> CheckAndLoadClientsAsync()
        {
            var clients = await _baseApplicationServices.ApiService.GetAsync<List<ClientModel>>("/clients"); // Get the client list from the API
            // A null result leaves all three lists as they were, so a failed reload keeps the
            // previous data. An empty list from the API is not null and clears them.
            if (clients == null) // Check if the retrieved client list is null
            {
                return null; // Return null if no clients are found
            }
            _clients = clients;
            // Each client lands in exactly one subset. For example, 5 clients with 2 marked B2B
            // give 2 business and 3 standard.
            _businessClients = clients.Where(c => c.IsB2B).ToList();
            _standardClients = clients.Where(c => !c.IsB2B).ToList();
            return true; // Return true if the client list is successfully loaded
        }
        /// <summary>
        /// Retrieves the list of all clients
        /// </summary>
        /// <returns>The list of all clients</returns>
        public List<ClientModel> GetAllClients()
        {
            // Callers get the cached list itself, so any change they make is seen by later callers
            // until the next load.
            return _clients; // Return the list of all clients
        }
        /// <summary>
        /// Retrieves the list of business clients
        /// </summary>
        /// <returns>The list of business clients</returns>
        public List<ClientModel> GetBusinessClients()
        {
            return _businessClients;
        }
        /// <summary>
        /// Retrieves the list of standard clients
        /// </summary>
        /// <returns>The list of standard clients</returns>
        public List<ClientModel> GetStandardClients()
        {
            return _standardClients;
        }
    }
}
