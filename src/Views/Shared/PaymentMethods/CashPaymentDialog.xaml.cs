/*
 * Code-behind for the cash payment dialog, a window whose constructor only loads the XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace PRINEDEX.Views.Shared.PaymentMethods
{
    /// <summary>
    /// Interaction logic for CashPaymentDialog.xaml
    /// </summary>
    public partial class CashPaymentDialog : Window
    {
        public CashPaymentDialog()
        {
            InitializeComponent();
        }
    }
}
