/*
 * Declares one async check-and-load of categories with a nullable bool result.
 */
namespace PRINEDEX.Interfaces
{
    public interface ICategoryService
    {
        Task<bool?> CheckAndLoadCategories();
    }
}
