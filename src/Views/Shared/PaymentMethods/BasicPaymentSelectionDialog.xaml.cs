/*
 * Code-behind for the basic payment selection dialog window, adding nothing beyond loading its
 * XAML markup.
 */
using System.Windows;
using System.Windows.Controls;



namespace PRINEDEX.Views.Shared.PaymentMethods
{
    /// <summary>
    /// Interaction logic for BasicPaymentSelectionDialog.xaml
    /// </summary>
    public partial class BasicPaymentSelectionDialog : Window
    {
        public BasicPaymentSelectionDialog()
        {
            InitializeComponent();
        }
    }
}
