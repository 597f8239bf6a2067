/*
 * Sends a transaction to the API by posting it to /transactions through the shared application
 * services.
 */
using System.Threading.Tasks;
using PRINEDEX.Helpers;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Services;

namespace PRINEDEX.Services
{
    public class TransactionService : ITransactionService
    {
        private readonly BaseApplicationServices _baseApplicationServices;

        public TransactionService(BaseApplicationServices baseApplicationServices)
        {
            _baseApplicationServices = baseApplicationServices;
        }

        public async Task<bool> ProcessTransactionAsync(TransactionModel transaction)
        {
            var response = await _baseApplicationServices.ApiService.PostAsync("/transactions", transaction);

            // Success means only that PostAsync returned a non-null response; how errors reach
            // this point depends on that method.
            return response != null;
        }
    }
}
