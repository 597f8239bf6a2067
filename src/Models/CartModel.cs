/*
 * Holds the cart lines and the figures summed from them: total, discount, tax, line count and
 * total quantity. Add, remove, increase, decrease and clear each find a line by product Id, change
 * it, and then notify only the aggregates that the change can affect. Piece-based products move in
 * steps of 1 and others in steps of 0.1, using decimal so that repeated 0.1 steps stay exact.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using PRINEDEX.Helpers;

namespace PRINEDEX.Models
{
    public class CartModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Computed on each read; the methods below raise the change events of Total, TaxAmount and
        /// the counts, because edits to CartItems do not raise them.
        /// </summary>
        public decimal Total => CartItems.Sum(item => item.TotalPrice);
        public decimal Discount => CartItems.Sum(item => item.TotalItemDiscountValue);
        public int UniqueItemCount => CartItems.Count; // Count of distinct items
        public decimal TotalQuantity => CartItems.Sum(item => item.Quantity); // Total quantity of items

        public ObservableCollection<CartItemModel> CartItems { get; set; } = new();

        public decimal TaxAmount => GetItemsTaxAmount();

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Tax is worked out per line from that line's TotalPrice and its own percent, then summed,
        /// so lines with different rates each use their own rate; an empty cart gives 0.
        /// </summary>
        private decimal GetItemsTaxAmount()
        {
            decimal totalTaxAmount = 0;
            foreach (var item in CartItems)
            {
                totalTaxAmount += TaxCalculator.CalculateTax(item.TotalPrice, item.TaxValuePercent);
            }
            return totalTaxAmount;
        }

        /// <summary>
        /// A product already in the cart, matched by Id, gets one more step instead of a second
        /// line, so each product Id appears at most once; a new line starts at one step and takes
        /// the product's PortionPrice as its unit price.
        /// </summary>
        public void AddToCart(ProductModel product)
        {
            var existingItem = CartItems.FirstOrDefault(item => item.Id == product.Id);
            if (existingItem != null)
            {
                // The step size is taken from the incoming product, not from the stored line.
                existingItem.Quantity += product.IsPieceBased ? 1 : 0.1m;
            }
            else
            {
                CartItems.Add(new CartItemModel
                {
                    Id = product.Id,
                    Name = product.Name,
                    Price = product.PortionPrice,
                    IsPieceBased = product.IsPieceBased,
                    Quantity = product.IsPieceBased ? 1 : 0.1m,
                    TaxValuePercent = product.TaxValuePercent,
                    TotalItemDiscountValue = 0
                });
            }
            OnPropertyChanged(nameof(Total));
            OnPropertyChanged(nameof(TaxAmount));
            OnPropertyChanged(nameof(UniqueItemCount));
            OnPropertyChanged(nameof(TotalQuantity));
        }

        public void RemoveFromCart(int productId)
        {
            var product = CartItems.FirstOrDefault(p => p.Id == productId);
            // An Id that is not in the cart changes nothing and raises no events.
            if (product != null)
            {
                CartItems.Remove(product);
                OnPropertyChanged(nameof(Total));
                OnPropertyChanged(nameof(TaxAmount));
                OnPropertyChanged(nameof(UniqueItemCount));
                OnPropertyChanged(nameof(TotalQuantity));
            }
        }

        public void IncreaseQuantity(int productId)
        {
            var product = CartItems.FirstOrDefault(p => p.Id == productId);
            if (product != null)
            {
                product.Quantity += product.IsPieceBased ? 1 : 0.1m;
                // UniqueItemCount is not raised here because adding to an existing line leaves the
                // number of lines unchanged.
                OnPropertyChanged(nameof(Total));
                OnPropertyChanged(nameof(TaxAmount));
                OnPropertyChanged(nameof(TotalQuantity));
            }
        }

        public void DecreaseQuantity(int productId)
        {
            var product = CartItems.FirstOrDefault(p => p.Id == productId);
            if (product != null)
            {
                // At or below one step the line is removed rather than taken to zero: a weighed
                // line at 0.3 drops to 0.2, one at 0.1 is removed, and a piece line at 1 is
                // removed.
                if (product.Quantity > (product.IsPieceBased ? 1 : 0.1m))
                {
                    product.Quantity -= product.IsPieceBased ? 1 : 0.1m;
                }
                else
                {
                    CartItems.Remove(product);
                }
                OnPropertyChanged(nameof(Total));
                OnPropertyChanged(nameof(TaxAmount));
                OnPropertyChanged(nameof(TotalQuantity));
                OnPropertyChanged(nameof(UniqueItemCount));
            }
        }

        public void ClearCart()
        {
            // The same collection instance is emptied, so views bound to CartItems keep their
            // binding, and every aggregate then reads 0.
            CartItems.Clear();
            OnPropertyChanged(nameof(Total));
            OnPropertyChanged(nameof(TaxAmount));
            OnPropertyChanged(nameof(UniqueItemCount));
            OnPropertyChanged(nameof(TotalQuantity));
        }
    }
}
