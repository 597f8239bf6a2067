/*
 * Dialog view model for a cash payment. A keypad builds the received amount as text in Polish
 * number format, where the comma is the decimal separator. Each change to that text recomputes the
 * change due against the fixed total. Confirming reports the parsed amount through the callback
 * only when it covers the total. Cancelling reports null and closes with false.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PRINEDEX.Interfaces;
using PRINEDEX.Models;
namespace PRINEDEX.ViewModels.Shared.PaymentMethods
{
    public partial class CashPaymentDialogViewModel : ObservableObject, IClosableViewModel
    {
        public Action<bool?>? CloseDialogAction { get; set; }

        private readonly Action<decimal?>? _onPaymentConfirmed;

        [ObservableProperty]
        private decimal _totalAmount;

        [ObservableProperty]
        private string _receivedCash = "";

        [ObservableProperty]
        private decimal _changeDue;

        public CashPaymentDialogViewModel(decimal totalAmount, Action<decimal?>? onPaymentConfirmed)
        {
            _totalAmount = totalAmount;
            _onPaymentConfirmed = onPaymentConfirmed;
        }

        [RelayCommand]
        private void ConfirmCashPayment()
        {
            // Text that fails to parse, including empty text, counts as 0, so confirmation is
            // refused unless the total is zero or less.
            var cashReceived = decimal.TryParse(ReceivedCash, NumberStyles.Number, CultureInfo.GetCultureInfo("pl-PL"), out var result) ? result : 0;
            if (cashReceived < _totalAmount)
            {
                return; // Not enough cash received
            }
            _onPaymentConfirmed?.Invoke(cashReceived);
            CloseDialogAction?.Invoke(true);
        }

        [RelayCommand]
        private void CancelCashPayment()
        {
            _onPaymentConfirmed?.Invoke(null);
            CloseDialogAction?.Invoke(false);
        }

        [RelayCommand]
        private void InsertNumber(string inserted_number)
        {
            // Drops one leading zero before appending, so "0" followed by "5" becomes "5".
            if (ReceivedCash.Length > 0 && ReceivedCash.Substring(0, 1) == "0")
            {
                ReceivedCash = ReceivedCash.Remove(0, 1);
            }
            // Allows at most two digits after the comma: "12,34" ignores any further digit.
            if (ReceivedCash.Contains(',') && ReceivedCash.Split(',')[1].Length == 2)
            {
                return;
            }
            else
            {
                ReceivedCash += inserted_number;
            }
        }

        [RelayCommand]
        private void InsertComma()
        {
            if (!ReceivedCash.Contains(','))
            {
                ReceivedCash += ",";
            }
        }

        [RelayCommand]
        private void BackValue()
        {
            // Deleting the only character, or pressing back on empty text, leaves the text empty.
            if (ReceivedCash.Length > 1)
            {
                ReceivedCash = ReceivedCash.Substring(0, ReceivedCash.Length - 1);
            }
            else
            {
                ReceivedCash = "";
            }
        }

        /// <summary>
        /// Generated hook that runs on every ReceivedCash change, keeping ChangeDue in step. For
        /// example, a total of 12,50 and the text "20" give 7,50. A shortfall gives a negative
        /// value, and text that does not parse gives 0.
        /// </summary>
        partial void OnReceivedCashChanged(string oldValue, string newValue)
        {
            if (decimal.TryParse(newValue, NumberStyles.Number, CultureInfo.GetCultureInfo("pl-PL"), out decimal cash))
            {
                ChangeDue = cash - TotalAmount;
            }
            else
            {
                ChangeDue = decimal.Zero;
            }
        }
    }
}
