/*
 * Groups a cart with collections of selected products and categories, as a plain container with no
 * JSON mapping.
 */
using System.Collections.ObjectModel;

namespace PRINEDEX.Models
{
    public class SalesModel
    {
        public CartModel Cart { get; set; }
        public ObservableCollection<ProductModel> SelectedProducts { get; set; }
        public ObservableCollection<CategoryModel> SelectedCategories { get; set; }
    }
}
