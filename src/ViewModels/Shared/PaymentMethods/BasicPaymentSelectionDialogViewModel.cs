/*
 * Dialog view model that turns the command parameter of a payment-method button into an integer,
 * reports it through the callback given at construction and then closes the dialog. A numeric
 * parameter closes with true. A non-numeric parameter, or cancelling, reports null and closes with
 * false. In every path the callback runs before the close action.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
namespace PRINEDEX.ViewModels.Shared.PaymentMethods
{
    public partial class BasicPaymentSelectionDialogViewModel : ObservableObject, IClosableViewModel
    {
        public Action<bool?>? CloseDialogAction { get; set; }
        private readonly Action<int?>? _onPaymentSelected;

        public BasicPaymentSelectionDialogViewModel(Action<int?>? onPaymentSelected)
        {
            _onPaymentSelected = onPaymentSelected;
        }

        [RelayCommand]
        private void SelectPaymentMethod(string paymentMethod)
        {
            // For example, "2" reports 2 and closes with true, while "card" reports null and
            // closes with false.
            if (int.TryParse(paymentMethod, out int method))
            {
                _onPaymentSelected?.Invoke(method);
                CloseDialogAction?.Invoke(true);
            }
            else
            {
                _onPaymentSelected?.Invoke(null);
                CloseDialogAction?.Invoke(false);
            }
            
        }

        [RelayCommand]
        private void CancelPayment()
        {
            _onPaymentSelected?.Invoke(null);
            CloseDialogAction?.Invoke(false);
        }
    }
}
