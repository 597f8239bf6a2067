/*
 * Fetches the shop's available products from the API and keeps them in memory, together with the
 * categories and category groups found on them. The getters then serve lists from that cache.
 * CheckAndLoadDataAsync has to run before the getters return anything. Each successful run
 * rebuilds all three caches, keeps the first instance seen for each category or group Id, and
 * raises DataUpdated.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using PRINEDEX.Helpers;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
using PRINEDEX.Services;
using PRINEDEX.ViewModels;

namespace PRINEDEX.Services
{
    public class ProductCategoryService : IProductCategoryService
    {
        private readonly BaseApplicationServices _baseApplicationServices;
        private readonly IDeviceService _deviceService; 
        private List<ProductModel> _products = new List<ProductModel>();
        private Dictionary<int, CategoryModel> _categories = new Dictionary<int, CategoryModel>();
        private Dictionary<int, CategoryGroupModel> _categoryGroups = new Dictionary<int, CategoryGroupModel>();
        public event EventHandler? DataUpdated;

        public ProductCategoryService(
            BaseApplicationServices baseApplicationServices,
            IDeviceService deviceService)
        {
            _baseApplicationServices = baseApplicationServices;
            _deviceService = deviceService;
        }

        public async Task<bool?> CheckAndLoadDataAsync()
        {
            // Expects device info to be cached already, since its IdShop forms the request path.
            var cachedDevice = _deviceService.GetCachedDeviceInfo();
            var data = await _baseApplicationServices.ApiService.GetAsync<List<ProductModel>>($"/shops/{cachedDevice.IdShop}/products/available");
            // Returning before the caches are cleared keeps the last loaded data when the fetch
            // yields null.
            if (data == null)
            {
                return null; 
            }

            _products = new List<ProductModel>();
            _categories.Clear();
            _categoryGroups.Clear();
            // Group 0 is added again on every load, and GetCategoriesByGroup treats 0 as a request
            // for categories that have no groups.
            _categoryGroups[0] = new CategoryGroupModel { Id = 0, Name = "..." };
            foreach (var product in data)
            {
                if (product.Category != null)
                {
                    if (!_categories.ContainsKey(product.Category.Id))
                    {
                        _categories[product.Category.Id] = product.Category;
                    }
                    else
                    {
                        // Later products with an already seen category Id are pointed at the first
                        // stored instance, so all products of one category share one object and
                        // one Groups list.
                        product.Category = _categories[product.Category.Id];
                    }

                    foreach (var group in product.Category.Groups)
                    {
                        if (!_categoryGroups.ContainsKey(group.Id))
                        {
                            _categoryGroups[group.Id] = group;
                        }
                    }
                }
                _products.Add(product);
            }

            DataUpdated?.Invoke(this, EventArgs.Empty);
            return true; 
        }

        public List<CategoryModel?> GetCategoriesByGroup(int id_group)
        {
            return _categories.Values
                .Where(c => id_group != 0 ? c.Groups.Any(g => g.Id == id_group) : !c.Groups.Any())
                .ToList();
        }

        /// <summary>
        /// Filters on the product's IdCategory field, not on its nested Category object.
        /// </summary>
        public List<ProductModel?> GetProductsByCategory(int id_category)
        {
            return _products
                .Where(p => p.IdCategory == id_category)
                .ToList();
        }

        /// <summary>
        /// Returns the cached list itself; a later reload assigns a new list, so a list taken
        /// earlier keeps the old products.
        /// </summary>
        public List<ProductModel?> GetProducts()
        {
            return _products;
        }

        public List<CategoryModel?> GetCategories()
        {
            return _categories.Values.ToList();
        }

        public List<CategoryGroupModel?> GetCategoryGroups()
        {
            return _categoryGroups.Values.ToList();
        }
    }
}
