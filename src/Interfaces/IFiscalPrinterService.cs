/*
 * Declares fiscal printer receipt printing, a connection check, and confirmation of a receipt by
 * its string id, each reporting success as a bool.
 */
using PRINEDEX.Models;
namespace PRINEDEX.Interfaces
{
    public interface IFiscalPrinterService
    {
        Task<bool> PrintReceiptAsync(ReceiptRequestModel receipt);

        Task<bool> CheckConnection();
        Task<bool> ConfirmReceiptAsync(string id_receipt);
    }
}
