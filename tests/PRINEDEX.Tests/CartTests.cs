/*
 * Drives one CartModel through the calls the sales view makes and checks its lines, quantities,
 * totals and change notices after each step. As the asserts show, a piece-based product steps by 1
 * and one that isn't steps by 0.1.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Tests;

public class CartTests
{
    private static ProductModel Product(int id, decimal price, bool pieceBased, int tax = 23) =>
        new() { Id = id, Name = $"P{id}", PortionPrice = price, IsPieceBased = pieceBased, TaxValuePercent = tax };

    [Fact]
    public void Cart_adds_steps_removes_and_totals_as_the_sales_view_uses_it()
    {
        var cart = new CartModel();
        var burger = Product(1, 61.50m, pieceBased: true);
        var fries = Product(2, 10m, pieceBased: false, tax: 8);
        var changed = new HashSet<string?>();
        cart.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

        cart.AddToCart(burger);
        cart.AddToCart(burger);
        var line = Assert.Single(cart.CartItems);
        Assert.Equal(2m, line.Quantity);
        Assert.Equal(123.00m, cart.Total);
        // 23.00 is the tax already inside the 123.00 gross: 123 × 23 / (100 + 23) = 23.
        Assert.Equal(23.00m, Math.Round(cart.TaxAmount, 2));
        // The sales view shows both totals, so both are announced.
        Assert.Contains(nameof(CartModel.Total), changed);
        Assert.Contains(nameof(CartModel.TaxAmount), changed);

        cart.AddToCart(fries);
        cart.IncreaseQuantity(fries.Id);
        Assert.Equal(0.2m, cart.CartItems.Single(i => i.Id == fries.Id).Quantity);
        // 0.2 of fries at 10 adds 2.00 to the burgers' 123.00.
        Assert.Equal(125.00m, cart.Total);

        cart.DecreaseQuantity(fries.Id);
        Assert.Equal(0.1m, cart.CartItems.Single(i => i.Id == fries.Id).Quantity);
        cart.DecreaseQuantity(fries.Id);
        Assert.DoesNotContain(cart.CartItems, i => i.Id == fries.Id);

        cart.DecreaseQuantity(burger.Id);
        // Relies on DecreaseQuantity changing the same line object kept in CartItems, from 2 to 1.
        Assert.Equal(1m, line.Quantity);
        cart.RemoveFromCart(burger.Id);
        Assert.Empty(cart.CartItems);
        Assert.Equal(0m, cart.Total);
    }
}
