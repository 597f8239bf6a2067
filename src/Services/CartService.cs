using System.Collections.Generic;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;

namespace PRINEDEX.Services
{
    /// <summary>
    /// Service for managing the shopping cart operations
    /// </summary>
    /// <param name="baseApplicationServices">Base application services for services and common functionality</param>
    public class CartService(BaseApplicationServices baseApplicationServices) : ICartService
    {
        private readonly BaseApplicationServices _baseApplicationServices = baseApplicationServices; // Base application services with common functionality
        /// <summary>
        /// Cart state belongs to this instance. It starts as an empty list rather than null, so it
        /// can be enumerated without a null check.
        /// </summary>
        private List<CartItemModel> _cartItems = []; // List of items currently in the cart
    }
}
