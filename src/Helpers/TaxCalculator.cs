/*
 * Extracts the tax contained in a gross amount: 123 at 23 gives 23.
 */
namespace PRINEDEX.Helpers
{
    public static class TaxCalculator
    {
        public static decimal CalculateTax(decimal amount, int taxRate)
        {
            return amount - (amount / (1 + taxRate / 100m));
        }
    }
}
