/*
 * Declares an async loader with a DataUpdated event, plus lookups of products, categories and
 * category groups, with categories filtered by group id and products filtered by category id.
 */
using PRINEDEX.Models;

namespace PRINEDEX.Interfaces
{
    public interface IProductCategoryService
    {
        event EventHandler DataUpdated;
        Task<bool?> CheckAndLoadDataAsync();
        List<ProductModel> GetProducts();
        List<CategoryModel> GetCategories();
        List<CategoryModel> GetCategoriesByGroup(int id_group);
        List<ProductModel> GetProductsByCategory(int id_category);
        List<CategoryGroupModel> GetCategoryGroups();
    }
}
