/*
 * Checks the conversion of a sale into a fiscal printer receipt, and the printer service's token
 * handling against the stub printer. The sample sale has a burger line taxed at 8% and a cola line
 * taxed at 23%, totalling 49.80 + 9.00 = 58.80.
 */
using PRINEDEX.Configuration;
using PRINEDEX.Helpers.Converters;
using PRINEDEX.Models;
using PRINEDEX.Services;

namespace PRINEDEX.Tests;

[Collection("Settings")]
public class ReceiptTests(StubServerFixture stub)
{
    private static TransactionModel TwoLineSale() => new()
    {
        TotalGrossAmountAfterDiscount = 58.80m,
        Products =
        [
            new TransactionProductModel { ProductName = "Burger", UnitGrossPrice = 24.90m, Quantity = 2, ItemTaxPercent = 8, TotalGrossValueAfterDiscount = 49.80m },
            new TransactionProductModel { ProductName = "Cola", UnitGrossPrice = 9m, Quantity = 1, ItemTaxPercent = 23, TotalGrossValueAfterDiscount = 9m }
        ]
    };

    [Fact, PolishCulture]
    public void Converter_gives_ptu_letters_and_invariant_amounts()
    {
        // Runs under pl-PL, so a culture-dependent format would write 24,90 and fail the
        // point-separated expectations below.
        var receipt = TransactionDataToFiscalPrinterReceiptConverter.ConvertToReceipt(TwoLineSale()).Receipt;

        // The 8% line maps to letter B and the 23% line to A, in the sale's line order.
        Assert.Equal(["B", "A"], receipt.Items.Select(i => i.Article.PTU));
        Assert.Equal(["24.90", "9.00"], receipt.Items.Select(i => i.Article.Price));
        Assert.Equal(["49.80", "9.00"], receipt.Items.Select(i => i.Article.Value));
        Assert.Equal("58.80", receipt.Summary.Total);
        Assert.Equal("58.80", receipt.Summary.PayIn);
    }

    [Fact, PolishCulture]
    public async Task Fiscal_printer_service_fetches_a_token_prints_and_confirms()
    {
        // The printer service reads its address from this singleton, which is why the class sits
        // in the settings collection.
        FiscalPrinterSettings.Instance.FiscalPrinterApiUrl = stub.Url + "/printer";
        // One client for both, as App registers it.
        var client = new HttpClient();
        var authService = new FiscalPrinterAuthService(client);
        var printer = new FiscalPrinterService(client, authService);

        // No token yet: the printer answers 401, the service fetches one and sends again.
        Assert.True(await printer.PrintReceiptAsync(TransactionDataToFiscalPrinterReceiptConverter.ConvertToReceipt(TwoLineSale())));
        Assert.NotEmpty(authService.GetToken());
        // Confirming an id the printer does not know answers false.
        Assert.False(await printer.ConfirmReceiptAsync("unknown"));

        // A refresh leaves the client sending the new token, not the one before it.
        Assert.True(await authService.RefreshTokenAsync());
        // The token is compared with the shared client's default Authorization header, so the
        // refresh must have replaced that header.
        Assert.Equal(authService.GetToken(), client.DefaultRequestHeaders.Authorization?.Parameter);
    }
}
