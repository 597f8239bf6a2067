/*
 * Drives the fast-food ordering screen as a three-level drill-down: category groups, then the
 * categories of a chosen group, then the products of a chosen category. All three levels are read
 * from the product-category service. Choosing a level clears every level below it, so stale items
 * never stay visible. Cart commands delegate to the shared CartModel, and MakeTransaction hands
 * that same cart to the transaction view model. When the service raises DataUpdated, the lists are
 * rebuilt from the groups down and the cart is emptied.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.ViewModels.FastFood.Transaction;

namespace PRINEDEX.ViewModels.FastFood;

public partial class FastFoodViewModel : ObservableObject
{
    private readonly IDialogService _dialogService;

    private readonly ITranslationService _translationService;

    private readonly IServiceProvider _serviceProvider;

    private readonly IProductCategoryService _productCategoryService;

    private readonly TransactionViewModel _transactionViewModel;

    [ObservableProperty] private ObservableCollection<ProductModel> _products = [];

    [ObservableProperty] private ObservableCollection<CategoryModel> _categories = [];

    [ObservableProperty] private ObservableCollection<CategoryGroupModel> _categoryGroups = [];

    [ObservableProperty] private CartModel _cart = new();

    public FastFoodViewModel(
        IDialogService dialogService,
        ITranslationService translationService,
        IServiceProvider serviceProvider,
        IProductCategoryService productCategoryService,
        TransactionViewModel transactionViewModel)
    {
        _transactionViewModel = transactionViewModel;
        _dialogService = dialogService;
        _translationService = translationService;
        _serviceProvider = serviceProvider;

        _productCategoryService = productCategoryService;
        // This subscription lets a data refresh in the service reset this screen through
        // OnDataUpdated.
        _productCategoryService.DataUpdated += OnDataUpdated;

        LoadGroupData();
    }

    private void LoadGroupData()
    {
        var categoryGroups = _productCategoryService.GetCategoryGroups();

        CategoryGroups.Clear();
        Categories.Clear();
        Products.Clear();
        
        foreach (var group in categoryGroups)
        {
            CategoryGroups.Add(group);
        }
    }

    [RelayCommand]
    public void LoadCategories(CategoryGroupModel categoryGroup)
    {
        var categories = _productCategoryService.GetCategoriesByGroup(categoryGroup.Id);

        Categories.Clear();
        // Products are cleared as well, since they belonged to a category of the previously chosen
        // group.
        Products.Clear();
        
        foreach (var category in categories)
        {
            Categories.Add(category);
        }
    }

    [RelayCommand]
    public void LoadProducts(CategoryModel category)
    {
        var products = _productCategoryService.GetProductsByCategory(category.Id);

        Products.Clear();
        foreach (var product in products)
        {
            Products.Add(product);
        }
    }

    [RelayCommand]
    public void AddToCart(ProductModel product)
    {
        Cart.AddToCart(product);
    }

    [RelayCommand]
    public void RemoveFromCart(int productId)
    {
        Cart.RemoveFromCart(productId);
    }

    [RelayCommand]
    public void IncreaseQuantity(int productId)
    {
        Cart.IncreaseQuantity(productId);
    }

    [RelayCommand]
    public void DecreaseQuantity(int productId)
    {
        Cart.DecreaseQuantity(productId);
    }

    [RelayCommand]
    public void ClearCart()
    {
        Cart.ClearCart();
    }

    [RelayCommand]
    public void MakeTransaction()
    {
        // An empty cart opens no payment flow.
        if (Cart.CartItems.Count == 0)
        {
            return;
        }

        // The cart is passed by reference. When the transaction view model clears it after a
        // successful sale, this screen's cart empties as well.
        _transactionViewModel.StartTransaction(_cart);
    }

    private void OnDataUpdated(object? sender, EventArgs e)
    {
        Categories.Clear();
        Products.Clear();
        CategoryGroups.Clear();
        // The cart is emptied together with the lists, so items picked from the old data do not
        // survive the refresh.
        ClearCart();

        foreach (var group in _productCategoryService.GetCategoryGroups())
        {
            CategoryGroups.Add(group);
        }

        // The collection instances are not replaced, so these notifications only re-announce the
        // same objects to bindings.
        OnPropertyChanged(nameof(Categories));
        OnPropertyChanged(nameof(Products));
        OnPropertyChanged(nameof(CategoryGroups));
    }
}
