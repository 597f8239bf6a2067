/*
 * Declares async processing of one transaction, reporting success as a bool.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface ITransactionService
    {
        Task<bool> ProcessTransactionAsync(TransactionModel transaction);
    }
}
