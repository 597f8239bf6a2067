/*
 * Checks that BusinessClientService and StandardClientService pass each read and each add, update
 * and delete straight to the IClientService they are built on. A recording fake answers every
 * write with a fixed result and logs it as text, so one test verifies both the returned values and
 * the order of the forwarded calls.
 */
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Services;

namespace PRINEDEX.Tests;

public class ClientServicesTests
{
    /// <summary>
    /// Records the calls; ClientService itself needs the WPF dialogs through BaseApplicationServices.
    /// </summary>
    private sealed class RecordingClientService : IClientService
    {
        public List<string> Calls { get; } = [];
        /// <summary>
        /// Business holds one B2B client with Id 2 and Standard one client with Id 1, so
        /// GetAllClients lists Id 1 then Id 2.
        /// </summary>
        public List<ClientModel> Business { get; } = [new() { Id = 2, IsB2B = true }];
        public List<ClientModel> Standard { get; } = [new() { Id = 1 }];

        public Task<bool?> CheckAndLoadClientsAsync() => Task.FromResult<bool?>(true);
        public List<ClientModel> GetAllClients() => [.. Standard, .. Business];
        public List<ClientModel> GetBusinessClients() => Business;
        public List<ClientModel> GetStandardClients() => Standard;
        /// <summary>
        /// Add, update and delete answer true, null and false in turn, so each assertion shows
        /// which call reached here and that its nullable result comes back unchanged.
        /// </summary>
        public Task<bool?> AddClientAsync(ClientModel client) => Answer($"add {client.Id}", true);
        public Task<bool?> UpdateClientAsync(ClientModel client) => Answer($"update {client.Id}", null);
        public Task<bool?> DeleteClientAsync(int id) => Answer($"delete {id}", false);

        private Task<bool?> Answer(string call, bool? result)
        {
            Calls.Add(call);
            return Task.FromResult(result);
        }
    }

    [Fact]
    public async Task Business_and_standard_services_hand_each_call_to_the_client_service()
    {
        var clients = new RecordingClientService();
        var business = new BusinessClientService(clients);
        var standard = new StandardClientService(clients);

        // Assert.Same requires the very list instance, so a service that filtered or copied the
        // list would fail here.
        Assert.Same(clients.Business, business.GetBusinessClients());
        Assert.Same(clients.Standard, standard.GetStandardClients());
        Assert.True(await business.AddBusinessClientAsync(new ClientModel { Id = 7, IsB2B = true }));
        Assert.Null(await business.UpdateBusinessClientAsync(new ClientModel { Id = 2 }));
        Assert.False(await business.DeleteBusinessClientAsync(2));
        Assert.True(await standard.AddStandardClientAsync(new ClientModel { Id = 8 }));
        Assert.Null(await standard.UpdateStandardClientAsync(new ClientModel { Id = 1 }));
        Assert.False(await standard.DeleteStandardClientAsync(1));

        // The log must match in order: three business calls, then three standard ones, each with
        // the id it was given.
        Assert.Equal(["add 7", "update 2", "delete 2", "add 8", "update 1", "delete 1"], clients.Calls);
    }
}
