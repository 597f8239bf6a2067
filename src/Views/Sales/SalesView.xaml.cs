/*
 * User control code-behind for the sales screen. The constructor makes the supplied converter
 * available under the "SelectedEmployeeConverter" key before the XAML loads. The class also
 * declares routed-event handlers for sale and order modes, cart items and quantities, customer
 * assignment, category and product browsing, employee picking, ticket printing and opening other
 * screens. The manipulation-boundary handler marks its event handled, so the surrounding window
 * does not bounce when a touch scroll reaches the end of the product list.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SelectedEmployeeToButtonContentConverter = PRINEDEX.Helpers.Converters.SelectedEmployeeToButtonContentConverter;


namespace PRINEDEX.Views.Sales
{
    /// <summary>
    /// Interaction logic for SalesView.xaml
    /// </summary>
    public partial class SalesView : UserControl
    {
        public SalesView(SelectedEmployeeToButtonContentConverter converter)
        {
            // Must precede InitializeComponent, because a StaticResource lookup of this key made
            // while the markup loads would fail if the entry were added afterwards.
            Resources["SelectedEmployeeConverter"] = converter;
            InitializeComponent();
        }

        private void SaleMode_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void OrderMode_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void OpenCustomerPanel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RemoveFromCart_Click(object sender, RoutedEventArgs e)
        {
        }

        private void UnassignCustomer_Click(object sender, RoutedEventArgs e)
        {
        }

        private void DisableTgTgMode_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Summary_Click(object sender, RoutedEventArgs e)
        {
        }

        private void GetCategoriesByGroup_Click(object sender, RoutedEventArgs e)
        {
        }

        private void EnableTgTgMode_Click(object sender, RoutedEventArgs e)
        {
        }

        private void GetProductsByCategory_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AddToCart_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RunEmployeePicker_Click(object sender, RoutedEventArgs e)
        {
        }
        private void PrintLastTicket_Click(object sender, RoutedEventArgs e)
        {
        }
        private void OpenOrder_Click(object sender, RoutedEventArgs e)
        {
        }
        private void OpenPosManager_Click(object sender, RoutedEventArgs e)
        {
        }
        private void OpenProduction_Click(object sender, RoutedEventArgs e)
        {
        }
        private void OpenSettings_Click(object sender, RoutedEventArgs e)
        {
        }
        private void DecreaseItemQty_Click(object sender, RoutedEventArgs e)
        {
        }

        private void IncreaseItemQty_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Typed with RoutedEventArgs rather than MouseButtonEventArgs; delegate parameter
        /// contravariance still lets it attach to a MouseDown event, but button details need a
        /// cast.
        /// </summary>
        private void ItemQuantity_MouseDown(object sender, RoutedEventArgs e)
        {
        }

        // Hide top area when dragging product list with mouse scroll in case it reaches the top and more dragging occurs
        private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            // Just set Handled to true to prevent the panel from moving
            e.Handled = true;
        }

    }
}
