/*
 * Main fast-food window, which takes a converter from its creator and exposes it as a resource to
 * its XAML.
 */
using System.Windows;
using PRINEDEX.Helpers.Converters;

namespace PRINEDEX.Views.FastFood
{
    public partial class FastFoodMainShell : Window
    {
        public FastFoodMainShell(SelectedEmployeeToButtonContentConverter converter)
        {
            // Added before InitializeComponent so that StaticResource lookups for this key find it
            // while the XAML loads.
            this.Resources["SelectedEmployeeConverter"] = converter;
            InitializeComponent();
        }
    }
}
