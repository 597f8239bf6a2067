using System.Threading.Tasks;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Client changes sent to the API; after an accepted change the three lists are read again.
    /// </summary>
    public partial class ClientService
    {
        /// <summary>
        /// Adds a client through the API
        /// </summary>
        /// <returns>False if the API refused it, otherwise the result of reloading the lists</returns>
        public async Task<bool?> AddClientAsync(ClientModel client)
        {
            var insertedId = await _baseApplicationServices.ApiService.PostAsync("/clients", client); // Post the new client to the API
            if (insertedId == null) // Null means the API refused the client
            {
                return false;
            }
            return await CheckAndLoadClientsAsync(); // Reload the client lists
        }
        /// <summary>
        /// Updates a client through the API
        /// </summary>
        /// <returns>False if the API refused it, otherwise the result of reloading the lists</returns>
        public async Task<bool?> UpdateClientAsync(ClientModel client)
        {
            // Exceptions from PatchAsync reach the caller.
            if (!await _baseApplicationServices.ApiService.PatchAsync($"/clients/{client.Id}", client)) // Send the changed client to the API
            {
                return false;
            }
            return await CheckAndLoadClientsAsync(); // Reload the client lists
        }
        /// <summary>
        /// Deletes a client through the API
        /// </summary>
        /// <returns>False if the API refused it, otherwise the result of reloading the lists</returns>
        public async Task<bool?> DeleteClientAsync(int id)
        {
            // Exceptions from DeleteAsync reach the caller.
            if (!await _baseApplicationServices.ApiService.DeleteAsync($"/clients/{id}")) // Ask the API to delete the client
            {
                return false;
            }
            return await CheckAndLoadClientsAsync(); // Reload the client lists
        }
    }
}
