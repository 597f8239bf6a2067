/*
 * Checks that a fiscal printer URL saved through FiscalPrinterSettingsViewModel is stored in
 * FiscalPrinterSettings and is the address a freshly built FiscalPrinterService then reaches.
 */
using PRINEDEX.Configuration;
using PRINEDEX.Services;
using PRINEDEX.ViewModels.Shared.Settings.DeviceSettings;

namespace PRINEDEX.Tests;

[Collection("Settings")]
public class SettingsTests(StubServerFixture stub)
{
    [Fact]
    public async Task Saved_fiscal_printer_url_is_the_one_the_printer_service_reaches()
    {
        // The test starts from port 1 on loopback, which the stub does not serve, so a passing
        // CheckConnection proves the saved URL was used.
        FiscalPrinterSettings.Instance.FiscalPrinterApiUrl = "http://127.0.0.1:1/printer";
        var settings = new FiscalPrinterSettingsViewModel();
        Assert.Equal("http://127.0.0.1:1/printer", settings.FiscalPrinterProperty.ApiUrl);

        settings.FiscalPrinterProperty.ApiUrl = stub.Url + "/printer";
        settings.SaveCommand.Execute(null);

        Assert.Equal(stub.Url + "/printer", new FiscalPrinterSettingsViewModel().FiscalPrinterProperty.ApiUrl);
        Assert.True(await new FiscalPrinterService(new HttpClient(), new FiscalPrinterAuthService(new HttpClient())).CheckConnection());
    }
}
