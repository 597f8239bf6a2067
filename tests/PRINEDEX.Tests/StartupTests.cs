/*
 * Covers the API connection dialog and the services that rely on what it stores. Saving writes the
 * login, password and URL into ApiSettings, which a new AuthService then reads to sign in;
 * cancelling leaves the stored values as they were. ApiService is checked twice: once with a
 * signed-in token, and once with an AuthService that never signed in, where a refused request
 * yields null.
 */
using PRINEDEX.Configuration;
using PRINEDEX.Models;
using PRINEDEX.Services;
using PRINEDEX.ViewModels.Shared.Settings.ConnectionSettings;

namespace PRINEDEX.Tests;

[Collection("Settings")]
public class StartupTests(StubServerFixture stub)
{
    [Fact]
    public async Task Api_settings_dialog_save_stores_the_connection_that_sign_in_then_uses()
    {
        var dialog = new ApiSettingsWindowViewModel();
        bool? closedWith = null;
        dialog.CloseDialogAction = result => closedWith = result;

        dialog.ApiProperty.Login = StubServerFixture.Login;
        dialog.ApiProperty.Password = StubServerFixture.Password;
        dialog.ApiProperty.Url = stub.Url;
        dialog.SaveCommand.Execute(null);

        Assert.True(closedWith);
        Assert.Equal(StubServerFixture.Login, ApiSettings.Instance.ApiLogin);
        Assert.Equal(StubServerFixture.Password, ApiSettings.Instance.ApiPassword);
        Assert.Equal(stub.Url, ApiSettings.Instance.ApiUrl);
        // A new AuthService is built after saving, so sign-in uses only what the dialog stored.
        var authService = new AuthService(new HttpClient());
        Assert.True(await authService.AuthenticateAsync());
        var firstToken = authService.GetToken();
        Assert.True(await authService.RefreshTokenAsync());
        // A refresh must issue a token different from the first one.
        Assert.NotEqual(firstToken, authService.GetToken());

        dialog.ApiProperty.Password = "wrong";
        // Saving again with a wrong password must make the next sign-in fail.
        dialog.SaveCommand.Execute(null);
        Assert.False(await new AuthService(new HttpClient()).AuthenticateAsync());
    }

    [Fact]
    public void Api_settings_dialog_cancel_closes_with_false_and_keeps_the_settings()
    {
        ApiSettings.Instance.ApiUrl = stub.Url;
        var dialog = new ApiSettingsWindowViewModel();
        bool? closedWith = null;
        dialog.CloseDialogAction = result => closedWith = result;

        // Pointing the dialog at port 1 and then cancelling must leave the earlier stub URL in
        // ApiSettings.
        dialog.ApiProperty.Url = "http://127.0.0.1:1";
        dialog.CancelCommand.Execute(null);

        Assert.False(closedWith);
        Assert.Equal(stub.Url, ApiSettings.Instance.ApiUrl);
    }

    [Fact]
    public async Task Api_service_reads_the_device_with_the_signed_in_token()
    {
        var api = await stub.SignedInApiAsync();

        var device = await api.GetAsync<DeviceInfoModel>("/devices/me");

        Assert.NotNull(device);
        // These values come from the stub's data for the device signed in with the fixture's
        // credentials.
        Assert.Equal(1, device.Id);
        Assert.Equal(1, device.IdShop);
        Assert.Equal("FastFood", device.Type);
    }

    [Fact]
    public async Task Api_service_gives_default_when_refused_and_the_refresh_fails_too()
    {
        // Called only for its effect of pointing ApiSettings at the stub with valid credentials;
        // the service it returns is not used.
        await stub.SignedInApiAsync();
        // Never signed in: no token, and no refresh token the API issued.
        var api = new ApiService(new HttpClient(), new AuthService(new HttpClient()));

        Assert.Null(await api.GetAsync<DeviceInfoModel>("/devices/me"));
    }
}
