using System.Globalization;
using PRINEDEX.Models;

namespace PRINEDEX.Helpers.Converters
{
    public static class TransactionDataToFiscalPrinterReceiptConverter
    {
        /// <summary>
        /// Konwertuje TransactionModel na ReceiptRequestModel dla drukarki fiskalnej.
        /// </summary>
        /// <param name="transaction">Model konkretnej transakcji</param>
        /// <returns>Gotowy ReceiptRequestModel do wysłania na drukarkę</returns>
        public static ReceiptRequestModel ConvertToReceipt(TransactionModel transaction)
        {
            // Price, Value, Total and PayIn use invariant culture with two decimals, so 12.5
            // becomes "12.50" on any locale. Quantity uses the current culture and its own scale.
            // PayIn is always equal to Total. transaction.Products must not be null.
            return new ReceiptRequestModel
            {
                Receipt = new ReceiptData
                {
                    Items = transaction.Products.Select(p => new ReceiptItem
                    {
                        Article = new ArticleData
                        {
                            Name = p.ProductName,
                            PTU = ConvertTaxToPTU(p.ItemTaxPercent),
                            Price = p.UnitGrossPrice.ToString("F2", CultureInfo.InvariantCulture),
                            Quantity = p.Quantity.ToString(),
                            Value = p.TotalGrossValueAfterDiscount.ToString("F2", CultureInfo.InvariantCulture)
                        }
                    }).ToList(),
                    Summary = new ReceiptSummary
                    {
                        Total = transaction.TotalGrossAmountAfterDiscount.ToString("F2", CultureInfo.InvariantCulture),
                        PayIn = transaction.TotalGrossAmountAfterDiscount.ToString("F2", CultureInfo.InvariantCulture)
                    }
                }
            };
        }

        /// <summary>
        /// Konwertuje procent VAT na odpowiednią literę PTU wymaganą przez drukarkę.
        /// </summary>
        /// <param name="taxPercent">Procent VAT (np. 8, 23)</param>
        /// <returns>Literka PTU ("A", "B", "C", "D" lub "X" dla innych)</returns>
        private static string ConvertTaxToPTU(decimal taxPercent)
        {
            // The Polish rates: 23 is A, 8 is B, 5 is C and 0 is D; any other rate yields "X".
            // The int ItemTaxPercent widens to decimal before matching.
            return taxPercent switch
            {
                23 => "A",
                8 => "B",
                5 => "C",
                0 => "D",
                _ => "X"
            };
        }
    }
}
