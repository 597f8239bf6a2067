using System.Net;
using System.Net.Sockets;
using BackOfficeStub;
using Microsoft.AspNetCore.Builder;
using PRINEDEX.Configuration;
using PRINEDEX.Services;

namespace PRINEDEX.Tests;

/// <summary>
/// Hosts the stand-in back-office API and fiscal printer in-process on a free loopback port.
/// </summary>
public sealed class StubServerFixture : IAsyncLifetime
{
    // The device's credentials in stubs/BackOfficeStub/data.json.
    public const string Login = "kasa1";
    public const string Password = "kasa1-haslo";

    private WebApplication? _app;

    public string Url { get; private set; } = "";

    public async Task InitializeAsync()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Url = $"http://127.0.0.1:{port}";
        _app = await StubServer.StartAsync(Url);
    }

    public async Task DisposeAsync() => await _app!.DisposeAsync();

    /// <summary>
    /// Points ApiSettings at the stub with the device's credentials and signs in, as the start does.
    /// </summary>
    public async Task<ApiService> SignedInApiAsync()
    {
        ApiSettings.Instance.ApiUrl = Url;
        ApiSettings.Instance.ApiLogin = Login;
        ApiSettings.Instance.ApiPassword = Password;
        var authService = new AuthService(new HttpClient());
        Assert.True(await authService.AuthenticateAsync());
        return new ApiService(new HttpClient(), authService);
    }
}

/// <summary>
/// The settings classes are process-wide, so the tests that set them run in this one collection.
/// </summary>
[CollectionDefinition("Settings")]
public class SettingsCollection : ICollectionFixture<StubServerFixture>
{
}
