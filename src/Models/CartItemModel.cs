/*
 * One cart line holding product data copied in, a quantity that raises change events, and a line
 * total worked out as Quantity times Price.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PRINEDEX.Models
{
    public class CartItemModel : INotifyPropertyChanged
    {
        private decimal _quantity;

        public int Id { get; set; }
        public string Name { get; set; }

        public decimal Quantity
        {
            get => _quantity;
            set
            {
                _quantity = value;
                OnPropertyChanged(nameof(Quantity));
                // TotalPrice has no setter and is derived from Quantity, so its event is raised
                // here to make bound views read it again; Price raises no event of its own.
                OnPropertyChanged(nameof(TotalPrice));
            }
        }

        public decimal Price
        {
            get; 
            set;
        }
        public decimal TotalItemDiscountValue { get; set; }

        public int TaxValuePercent { get; set; }
        public bool IsPieceBased { get; set; }
        public Guid CartPositionId { get; set; }
        public int? Weight { get; set; }

        /// <summary>
        /// No discount is taken off here: 3 units at 2.50 give 7.50 whatever TotalItemDiscountValue
        /// holds.
        /// </summary>
        public decimal TotalPrice => Quantity * Price;

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
