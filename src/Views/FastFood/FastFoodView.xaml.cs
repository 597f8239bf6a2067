/*
 * Code-behind for the fast-food sales screen. The constructor registers the injected employee
 * converter as a resource before the XAML loads. The event handlers are grouped by the screen
 * areas their names refer to: sale and order modes, customer, cart, products and categories,
 * employee picker, ticket printing, navigation and item quantity.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PRINEDEX.Helpers.Converters;

namespace PRINEDEX.Views.FastFood
{
    public partial class FastFoodView : UserControl
    {
        public FastFoodView(SelectedEmployeeToButtonContentConverter converter)
        {
            // This must come before InitializeComponent so that any StaticResource reference to
            // this key in the XAML resolves during loading. If the resource were set afterwards,
            // such a lookup would already have failed.
            this.Resources["SelectedEmployeeConverter"] = converter;
            InitializeComponent();
        }

        #region Sale & Order Mode change management

        private void SaleMode_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void OrderMode_Checked(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Client Actions

        private void OpenCustomerPanel_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Cart Actions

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

        #endregion

        #region Product & Category Selection

        private void GetCategoriesByGroup_Click(object sender, RoutedEventArgs e)
        {
        }

        private void GetProductsByCategory_Click(object sender, RoutedEventArgs e)
        {
        }

        private void AddToCart_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Employee Picker

        private void RunEmployeePicker_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region POS Ticket

        private void PrintLastTicket_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Navigation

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

        #endregion

        #region Quantity Change

        private void DecreaseItemQty_Click(object sender, RoutedEventArgs e)
        {
        }

        private void IncreaseItemQty_Click(object sender, RoutedEventArgs e)
        {
        }

        private void ItemQuantity_MouseDown(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// In WPF, touch panning past the end of a ScrollViewer raises boundary feedback, which
        /// shifts the whole window. Marking the event handled keeps the window still.
        /// </summary>
        private void ScrollViewer_ManipulationBoundaryFeedback(object sender, ManipulationBoundaryFeedbackEventArgs e)
        {
            e.Handled = true;
        }

        #endregion
    }
}
